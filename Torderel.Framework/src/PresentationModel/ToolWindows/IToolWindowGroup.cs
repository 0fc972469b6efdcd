using System;
using System.Collections.ObjectModel;
using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PresentationModel.ToolWindows
{
	/// <summary>Object for managing the layout of a number of toolwindows</summary>
	public interface IToolWindowGroup : IKeyedObject
	{
		#region Constants, Elements, Enums, Properties
		/// <summary>Define or retrieve the enabled state of the group, if set to false then all windows belonging to the group will be disabled</summary>
		bool Enabled
		{
			get;
			// Setting false disables every window in the group; each window's own Enabled remains
			// a separate setting.
			set;
		}

		/// <summary>Define or retrieve the visibility of the header region of the group</summary>
		bool HeaderVisible
		{
			get;
			set;
		}

		/// <summary>Holds the height of the docked group rectangular, this applies to group docked on the top or bottom of a container</summary>
		int Height
		{
			// Height applies only when the group is docked at the top or bottom, Width only when
			// it is docked at the left or right; the other value is not used by that layout.
			get;
			set;
		}

		/// <summary>Holds the width of the docked group rectangle, this applies to group docked on the left or right side of a container</summary>
		int Width
		{
			get;
			set;
		}

		/// <summary>Holds the name of the group which is a private key used to identify a group within a container</summary>
		string Name
		{
			// Serves as the private key for the group within its container, so it must be unique
			// there.
			get;
		}

		/// <summary>Holds the platform-object that is hosting the HostingRenderer</summary>
		object PlatformObject
		{
			get;
		}

		/// <summary>The style of the matching layout-engine used to lay out all the tool-windows within the group</summary>
		ToolWindowGroupStyle Style
		{
			// Fixed when the group is created by IToolWindowZone.AddNewGroup; it cannot be changed
			// afterwards.
			get;
		}

		/// <summary>Gets all tool windows in the group</summary>
		[NotNull]
		ReadOnlyCollection<IToolWindow> Windows
		{
			// A read-only view, so windows are added and removed only through AddNewWindow and
			// RemoveWindow.
			get;
		}

		/// <summary>Access to the host-zone that contains the group</summary>
		IToolWindowZone Zone
		{
			get;
		}
		#endregion

		#region Methods
		/// <summary>Will create a new windows within the group using the internal collection of types to determine the type created</summary>
		/// <param name="windowName"> Name of the windows within the group</param>
		/// <returns>reference to the new windows</returns>
		[NotNull]
		[ContractAnnotation("windowName:null => halt")]
		IToolWindow AddNewWindow([NotNull]string windowName);

		/// <summary>Will create a new windows within the group using the internal collection of types to determine the type created</summary>
		/// <param name="windowKey"> Name of the windows within the group</param>
		/// <param name="windowName"> Name of the windows within the group</param>
		/// <returns>reference to the new windows</returns>
		[NotNull]
		[ContractAnnotation("windowKey:null => halt; windowName:null => halt")]
		IToolWindow AddNewWindow([NotNull]string windowKey, [NotNull]string windowName);

		/// <summary>Will find all tool windows within the TypedObjectDictionary using a delegate to match the tool window object</summary>
		/// <param name="match">Predicate delegate to use to compare the tool windows</param>
		/// <returns>Reference to the ToolWindow that the delegate matched</returns>
		[NotNull]
		[ContractAnnotation("match:null => halt")]
		ReadOnlyCollection<IToolWindow> FindAllToolWindows([NotNull]Predicate<IToolWindow> match);

		/// <summary>Will find a tool window within the group using a delegate to match the tool window object</summary>
		/// <param name="match">Predicate delegate to use to compare the tool windows</param>
		/// <returns>Reference to the ToolWindow that the delegate matched</returns>
		[CanBeNull]
		[ContractAnnotation("match:null => halt")]
		IToolWindow FindToolWindow([NotNull]Predicate<IToolWindow> match);

		/// <summary>Gets the window with the specified key that is contained within the group</summary>
		/// <param name="windowKey">The key that identifies the window</param>
		/// <returns>Reference to the matching window</returns>
		[CanBeNull]
		[ContractAnnotation("windowKey:null => halt")]
		IToolWindow GetWindow([NotNull]string windowKey);

		/// <summary>Removes all child windows from the group</summary>
		void RemoveAllWindows();

		/// <summary>Will remove the windows with the specified window key</summary>
		/// <param name="windowKey">Key used to identify the relevant windows</param>
		[ContractAnnotation("windowKey:null => halt")]
		void RemoveWindow ([NotNull] string windowKey);

		/// <summary>Removes the supplied window from the group</summary>
		/// <param name="windowToRemove">Reference to the windows to remove</param>
		[ContractAnnotation("windowToRemove:null => halt")]
		void RemoveWindow([NotNull]IToolWindow windowToRemove);
		#endregion
	}
}
