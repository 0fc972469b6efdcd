namespace Torderel.Framework.Windows.Forms.Visualizers
{
	using Torderel.Framework.Diagnostics;
	using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// Sends formatted trace output to the splash screen's log box, using the SplashScreen_Line
	/// resource as the line template.
	/// </summary>
	internal sealed class SplashScreenTraceListener : FormattedTraceListenerBase
	{
		private readonly SplashScreen splashScreen;
		#region Constructors and Destructor

		public SplashScreenTraceListener(SplashScreen form, string listenerName, string formatterName)
			: base(listenerName, new TextTraceFormatter(formatterName, Framework.Windows.Forms.Properties.Resources.SplashScreen_Line))
		{
			this.splashScreen = form;
		}

		#endregion

		#region Public Methods and Operators

		public override void Write(string message)
		{
			this.splashScreen.AddTraceLine(message);
		}

		[SuppressMessage(
			"Microsoft.Design",
			"CA1062:Validate arguments of public methods",
			MessageId = "0",
			Justification = "Casting-Methods fangen den Fall eines 'null'-Verweises ab."
		)]
		public override void WriteLine(string message)
		{
			// AddTraceLine already appends a newline, so Write and WriteLine both give exactly one
			// line per call.
			this.Write(message);
		}

		#endregion
	}
}
