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
	public sealed class ActionStatusAttribute : Attribute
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
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a new instance of the <see cref="ActionStatusAttribute"/> attribute.
		/// </summary>
		/// <param name="actionKey">The action key of the action to bind the status for.</param>
		public ActionStatusAttribute(string actionKey)
		{
			// The category stays null with this constructor, so the binding names only the action
			// key.
			this.actionKey = actionKey;
		}
		/// <summary>
		/// Creates a new instance of the <see cref="ActionStatusAttribute"/> attribute.
		/// </summary>
		/// <param name="actionKey">The action key of the action to bind the status for.</param>
		/// <param name="actionCategory">The action category of the action to bind the status for.</param>
		public ActionStatusAttribute(string actionKey, string actionCategory)
		{
			// The category narrows the binding when the same key may exist in more than one
			// category.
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
			// Description is optional and never read by this attribute itself.
			get { return description; }
			set { description = value; }
		}
		#endregion
	}
}
