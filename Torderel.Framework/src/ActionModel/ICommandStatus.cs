using System;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// An <see cref="ICommandStatus"/> wraps an executer, typically a <see cref="CommandStatusQueryExecuter"/>.
	/// It contains a result type object, the status query result. Each <see cref="ICommandStatus"/> can perform two types of status querying,
	/// firstly confirm or deny the usability of an <see cref="ICommand"/> by returning an enabled or disabled <see cref="ICommandStatus.QueryResult"/> to the client.
	/// And secondly an <see cref="ICommandStatus"/> can change its marked state by returning a checked or unchecked state respectively.
	/// Both status query results can be set independent from each other. <see cref="ICommandStatus"/> instances that are logically grouped
	/// together by means of an <see cref="IActionStatus"/> do not depend on each other.
	/// An <see cref="ICommandStatus"/> though, always belongs to its enclosing <see cref="IActionStatus"/>.
	/// </summary>
	public interface ICommandStatus : IKeyedObject
	{
		/// <summary>
		/// Gets the <see cref="IActionStatus"/> instance to which this <see cref="ICommandStatus"/> belongs to.
		/// </summary>
		IActionStatus ActionStatus { get; }

		/// <summary>
		/// Gets the underlying command or state executer typically a <see cref="CommandStatusQueryExecuter"/>.
		/// </summary>
		Delegate Executer { get;}

		/// <summary>
		/// Gets a <see cref="CommandStatusQueryResult"/> instance of this <see cref="ICommandStatus"/>.
		/// </summary>
		[NotNull]
		CommandStatusQueryResult QueryResult { get;}

		/// <summary>
		/// Queries the command status using the
		/// underlying <see cref="Executer"/> and
		/// stores the result into the
		/// <see cref="QueryResult"/>.
		/// </summary>
		void Query();

		/// <summary>
		/// Queries the command status using the given
		/// underlying <see cref="Executer"/>
		/// and stores the result into the
		/// <paramref name="queryResultToFill"/>.
		/// </summary>
		/// <param name="queryResultToFill">
		/// The <see cref="CommandStatusQueryResult"/> instance
		/// to be filled with the query result.
		/// </param>
		[ContractAnnotation("queryResultToFill:null => halt")]
		void Query( [NotNull] CommandStatusQueryResult queryResultToFill );
	}
}
