using System;

namespace Torderel.ProCheckViewer.Environment
{
    /// <summary>
    /// FileName has no switch in CommandLineArg.
    /// </summary>
    public enum CommandLineParameter
    {
        FileName,
        TileView,
        SearchString,
        SearchType,
        RegisterFileAssociation,
        UnregisterFileAssociation,
        NoAutoregisterFileAssociation,
        NoRedirect,
        NoSplashScreen
    }

    /// <summary>
    /// Switches start with a dash, except the splash switches, which use a slash. NoSplashScreen2
    /// has the same value as NoSplashScreen.
    /// </summary>
    public static class CommandLineArg
    {
        public const string TileView = "-prozessansicht";
        public const string SearchString = "-suchbegriff";
        public const string SearchType = "-suchart";
        public const string RegisterFileAssociation = "-register";
        public const string UnregisterFileAssociation = "-unregister";
        public const string NoAutoregisterFileAssociation = "-noautoregister";
        /// <summary>
        /// InstalledViewer appends this to the arguments of the copy it starts.
        /// </summary>
        public const string NoRedirect = "-noredirect";
        public const string NoSplashScreen = "/nosplash";
        public const string NoSplashScreen2 = "/nosplash";
    }
}
