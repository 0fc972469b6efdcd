using System;
using System.Diagnostics.CodeAnalysis;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// This attribute (and/or its inheritances) is used by some services to declare more or less explicit bindings on methods, properties or fields.
	/// </summary>
	/// <seealso cref="ActionStatusQueryAttribute"/>
	/// <seealso cref="ActionStatusAttribute"/>
	[MeansImplicitUse]
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
	public sealed class ActionTargetAttribute : Attribute
	{
		#region Fields
		/// <summary>
		/// See <see cref="ActionCategory"/>
		/// </summary>
		private readonly string actionCategory;
		/// <summary>
		/// See <see cref="ActionKey"/>
		/// </summary>
		private readonly string actionKey;
		/// <summary>
		/// See <see cref="Description"/>
		/// </summary>
		private string description;
		/// <summary>
		/// See <see cref="UndoMethodName"/>
		/// </summary>
		private string undoMethodName;
		/// <summary>
		/// See <see cref="ExecuteAsync"/>
		/// </summary>
		private bool executeAsync;
		/// <summary>
		/// See <see cref="LockWhileRunning"/>
		/// </summary>
		private bool lockWhileRunning;
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a new instance of the <see cref="ActionTargetAttribute"/> attribute.
		/// </summary>
		/// <param name="actionKey">The action key of the action to bind the status for.</param>
		public ActionTargetAttribute(string actionKey)
		{
			// The category stays null with this constructor; only the key identifies the action.
			this.actionKey = actionKey;
		}
		/// <summary>
		/// Creates a new instance of the <see cref="ActionTargetAttribute"/> attribute.
		/// </summary>
		/// <param name="actionKey">The action key of the action to bind the status for.</param>
		/// <param name="actionCategory">The action category of the action to bind the status for.</param>
		public ActionTargetAttribute(string actionKey, string actionCategory)
		{
			// The key and category are fixed at construction, while the named options below are
			// set through property syntax in the attribute usage.
			this.actionKey = actionKey;
			this.actionCategory = actionCategory;
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Gets the action category of the action.
		/// </summary>
		public string ActionCategory
		{
			get { return actionCategory; }
		}
		/// <summary>
		/// Gets the action key.
		/// </summary>
		public string ActionKey
		{
			get { return actionKey; }
		}
		/// <summary>
		/// Gets or sets the description text.
		/// </summary>
		public string Description
		{
			get { return description; }
			set { description = value; }
		}
		/// <summary>
		/// Gets or sets the name of a method which should be called to undo the action.
		/// </summary>
		public string UndoMethodName
		{
			// This is a method name given as a string, so renaming that method does not update it.
			get { return undoMethodName; }
			set { undoMethodName = value; }
		}
		/// <summary>
		/// Gets or sets if action should be executed asynchronously or not.
		/// </summary>
		public bool ExecuteAsync
		{
			// It defaults to false, so the target runs synchronously unless a usage sets it.
			get { return executeAsync; }
			set { executeAsync = value; }
		}
		/// <summary>
		/// Gets or sets if action should be locked during execution or not.
		/// </summary>
		public bool LockWhileRunning
		{
			// It defaults to false, so the target is not locked during execution unless a usage
			// sets it.
			get { return lockWhileRunning; }
			set { lockWhileRunning = value; }
		}
		#endregion
	}
}
