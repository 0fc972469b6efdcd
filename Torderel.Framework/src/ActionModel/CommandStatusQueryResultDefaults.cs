namespace Torderel.Framework.ActionModel
{
	/// <summary>
	/// Represents the defaults for command status query results
	/// </summary>
	public class CommandStatusQueryResultDefaults
	{
		/// <summary>
		/// Fields without an initializer start false, so access denied, checked, locked and running
		/// default to off.
		/// </summary>
		private bool accessDenied;
		private bool isChecked;
		private bool locked;
		private bool running;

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
		/// These initializers make an unset defaults object produce an empty name and a command
		/// that is executable and visible.
		/// </summary>
		private string commandName = string.Empty;
		private bool executable = true;
		private bool visible = true;

		#region Construction
		/// <summary>
		/// Creates a new instance of the <see cref="CommandStatusQueryResultDefaults"/> class.
		/// </summary>
		public CommandStatusQueryResultDefaults()
		{
		}
		#endregion
	}
}
