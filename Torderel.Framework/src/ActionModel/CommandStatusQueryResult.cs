using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// Represents the status query result of a command status query
	/// </summary>
	public class CommandStatusQueryResult
	{
		/// <summary>
		/// The dictionary is created once and only cleared, never replaced, so references handed
		/// out through Parameters stay valid after Reset.
		/// </summary>
		private readonly IDictionary<string, object> parameters = new Dictionary<string, object>();
		/// <summary>
		/// This private object is exposed as SyncRoot. Reset locks on it only around the dictionary
		/// clear; the flag fields are written without it.
		/// </summary>
		private readonly object lockObject = new object();
		private bool accessDenied;
		private string commandName;
		private bool executable;
		private bool isChecked;
		private bool locked;
		private bool running;
		private bool visible;
		/// <summary>
		/// A fresh result starts from the built-in defaults: executable and visible true, the other
		/// flags false, and an empty command name.
		/// </summary>
		private CommandStatusQueryResultDefaults commandStatusQueryResultDefaults = new CommandStatusQueryResultDefaults();

		#region Properties

		/// <summary>
		/// True if access to command is denied
		/// </summary>
		public bool AccessDenied
		{
			get
			{
				return accessDenied;
			}
			set
			{
				accessDenied = value;
			}
		}
		/// <summary>
		/// Internal name of command
		/// </summary>
		public string CommandName
		{
			get
			{
				return commandName;
			}
			set
			{
				commandName = value;
			}
		}

		/// <summary>
		/// True if command is executable
		/// </summary>
		public bool Executable
		{
			get
			{
				return executable;
			}
			set
			{
				executable = value;
			}
		}

		/// <summary>
		/// True if command is checked
		/// </summary>
		public bool IsChecked
		{
			get
			{
				return isChecked;
			}
			set
			{
				isChecked = value;
			}
		}

		/// <summary>
		/// True if command is locked (means its just not executable at the moment, e.g. because it is using real time informations like clipboard content  
		/// which has changed since last query)
		/// </summary>
		public bool Locked
		{
			get
			{
				return locked;
			}
			set
			{
				locked = value;
			}
		}

		/// <summary>
		/// Contains parameters for the command (like the command location), may not be null.
		/// </summary>
		[System.Obsolete("Use IActionManager.GetActionParameter instead.")]
		public IDictionary<string, object> Parameters
		{
			get
			{
				return parameters;
			}
		}

		/// <summary>
		/// True if command is still running
		/// </summary>
		public bool Running
		{
			get
			{
				return running;
			}
			set
			{
				running = value;
			}
		}

		/// <summary>
		/// True if command is visible
		/// </summary>
		public bool Visible
		{
			get
			{
				return visible;
			}
			set
			{
				visible = value;
			}
		}
		/// <summary>
		/// Object to use for synchronisation
		/// </summary>
		[NotNull]
		public object SyncRoot
		{
			get
			{
				return lockObject;
			}
		}
		#endregion

		/// <summary>
		/// Creates a new instance of the <see cref="CommandStatusQueryResult"/> class.
		/// </summary>
		public CommandStatusQueryResult()
		{
			// The constructor applies the defaults so a new result never holds plain field
			// defaults; for example, Visible starts true, not false.
			Reset();
		}


		/// <summary>
		/// Resets all values to their default values
		/// </summary>
		public void Reset()
		{
			// The values come from whichever defaults object is current, so calling SetDefaults
			// and then Reset applies the new values.
			accessDenied = commandStatusQueryResultDefaults.AccessDenied;
			commandName = commandStatusQueryResultDefaults.CommandName;
			executable = commandStatusQueryResultDefaults.Executable;
			isChecked = commandStatusQueryResultDefaults.IsChecked;
			locked = commandStatusQueryResultDefaults.Locked;
			running = commandStatusQueryResultDefaults.Running;
			visible = commandStatusQueryResultDefaults.Visible;

			lock(lockObject)
			{
				parameters.Clear();
			}
		}

		/// <summary>
		/// Sets the defaults for a command status query result
		/// </summary>
		/// <param name="defaults"></param>
		public void SetDefaults(CommandStatusQueryResultDefaults defaults)
		{
			// A null argument is ignored and the previous defaults stay in effect. SetDefaults
			// does not reset the current values by itself.
			if (defaults != null)
			{
				// The object is stored by reference, so later changes to it affect every later
				// Reset.
				commandStatusQueryResultDefaults = defaults;
			}
		}
	}
}
