using System;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// This attribute marks an property to be a source property for an action status.
	/// </summary>
	/// <remarks>
	/// If there are any attributes defined the corresponding adapter will be created using them, else the default adapter will be used.
	/// </remarks>
	[AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
	public sealed class ActionSourceAttribute : Attribute
	{
		/// <summary>
		/// see <see cref="ActionKey"/>.
		/// </summary>
		private readonly string actionKey;
		/// <summary>
		/// see <see cref="BindingTargetEventName"/>.
		/// </summary>
		private readonly string bindingTargetEventName;
		/// <summary>
		/// see <see cref="AccessDenied"/>.
		/// </summary>
		private string accessDeniedPropertyName;
		/// <summary>
		/// see <see cref="Executable"/>.
		/// </summary>
		private string executablePropertyName;
		/// <summary>
		/// see <see cref="IsChecked"/>.
		/// </summary>
		private string isCheckedPropertyName;
		/// <summary>
		/// see <see cref="Locked"/>.
		/// </summary>
		private string lockedPropertyName;
		/// <summary>
		/// see <see cref="Running"/>.
		/// </summary>
		private string runningPropertyName;
		/// <summary>
		/// see <see cref="Visible"/>.
		/// </summary>
		private string visiblePropertyName;

		/// <summary>
		/// Creates an instance of <see cref="ActionSourceAttribute"/>.
		/// </summary>
		/// <param name="actionKey">action key</param>
		public ActionSourceAttribute(string actionKey)
		{
			// Without an event name, the status adapter is attached to the action itself.
			this.actionKey = actionKey;
		}

		/// <summary>
		/// Creates an instance of <see cref="ActionSourceAttribute"/>.
		/// </summary>
		/// <param name="actionKey">action key</param>
		/// <param name="bindingTargetEventName">event name</param>
		public ActionSourceAttribute(string actionKey, string bindingTargetEventName)
		{
			this.actionKey = actionKey;
			// A null or empty event name also means the adapter is attached to the action.
			this.bindingTargetEventName = bindingTargetEventName;
		}

		/// <summary>
		/// Gets the action key of the action to bind to.
		/// </summary>
		public string ActionKey
		{
			get { return actionKey; }
		}

		/// <summary>
		/// Gets the name of the event, the status adapter will be attached to.
		/// </summary>
		/// <remarks>
		/// If null or empty the status adapter will be attached to the action.
		/// </remarks>
		public string BindingTargetEventName
		{
			get { return bindingTargetEventName; }
		}

		/// <summary>
		/// Gets or Sets the Name of the AccessDenied-Property
		/// </summary>
		public string AccessDenied
		{
			// Each of these properties holds the name of a property on the bound element, not a
			// state value. When none is set, the default adapter is used.
			get { return accessDeniedPropertyName; }
			set { accessDeniedPropertyName = value; }
		}

		/// <summary>
		/// Gets or Sets the Name of the Executable-Property
		/// </summary>
		public string Executable
		{
			get { return executablePropertyName; }
			set { executablePropertyName = value; }
		}

		/// <summary>
		/// Gets or Sets the Name of the IsChecked-Property
		/// </summary>
		public string IsChecked
		{
			get { return isCheckedPropertyName; }
			set { isCheckedPropertyName = value; }
		}

		/// <summary>
		/// Gets or Sets the Name of the Locked-Property
		/// </summary>
		public string Locked
		{
			get { return lockedPropertyName; }
			set { lockedPropertyName = value; }
		}

		/// <summary>
		/// Gets or Sets the Name of the Running-Property
		/// </summary>
		public string Running
		{
			get { return runningPropertyName; }
			set { runningPropertyName = value; }
		}

		/// <summary>
		/// Gets or Sets the Name of the Visible-Property
		/// </summary>
		public string Visible
		{
			get { return visiblePropertyName; }
			set { visiblePropertyName = value; }
		}
	}
}
