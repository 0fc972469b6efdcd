using System;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// Provides a parameter for an <see cref="IAction"/>
	/// </summary>
	public class ActionParameter : IKeyedObject
	{
		private readonly object source;
		private readonly object target;
		private readonly object data;
		private readonly string key;

		/// <summary>
		/// Initializes a new instance of the <see cref="ActionParameter"/> class.
		/// </summary>
		/// <param name="actionParameterKey">key of the action parameter</param>
		/// <param name="source">source object of the action status</param>
		/// <param name="target">target object of the action status</param>
		/// <param name="data">data object of the action status</param>
		public ActionParameter([NotNull]string actionParameterKey, object source, object target, object data)
		{
			// The key must not be null or empty; the guard rejects such keys before any field is
			// set.
			Guard.ArgumentNotNullOrEmptyString(actionParameterKey, "actionParameterKey");

			this.key = actionParameterKey;
			// The source, target and data may each be null; only the key is checked.
			this.source = source;
			this.target = target;
			this.data = data;
		}

		/// <summary>
		/// Gets the Source object of the Action parameter.
		/// </summary>
		public object Source
		{
			get { return source; }
		}

		/// <summary>
		/// Gets the Target object of the Action parameter.
		/// </summary>
		public object Target
		{
			get { return target; }
		}

		/// <summary>
		/// Gets the Data object of the Action parameter.
		/// </summary>
		public object Data
		{
			get { return data; }
		}

		/// <summary>
		/// Gets the key.
		/// </summary>
		public string Key
		{
			get { return key; }
		}

	}
}
