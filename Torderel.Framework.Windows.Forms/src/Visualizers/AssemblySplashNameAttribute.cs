using System;

namespace Torderel.Framework.Windows.Forms.Visualizers
{
	/// <summary>
	/// Names the application on the splash screen (set on the entry assembly); without it the product name is shown.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
	public sealed class AssemblySplashNameAttribute : Attribute
	{
		public AssemblySplashNameAttribute(string splashName)
		{
			SplashName = splashName;
		}

		/// <summary>The name shown as the splash screen's title.</summary>
		public string SplashName { get; private set; }
	}
}
