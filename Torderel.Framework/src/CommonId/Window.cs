namespace Torderel.Framework.CommonId {
    /// <summary>
    /// Definition of common actions for the Window group.
    /// </summary>
    public static class Window {
        /// <summary>
        /// Gets the action description.
        /// </summary>
        public const string AutoHide = "Window.AutoHide";
        /// <summary>
        /// Gets the action description.
        /// </summary>
        public const string CloseAllButThisSheet = "Window.CloseAllButThisSheet";
        /// <summary>
        /// Gets the action description.
        /// </summary>
        public const string CloseAllSheets = "Window.CloseAllSheets";
        /// <summary>
        /// Gets the action description.
        /// </summary>
        public const string CloseSheet = "Window.CloseSheet";
        /// <summary>
        /// Gets the action description.
        /// </summary>
        public const string Dockable = "Window.Dockable";
        /// <summary>
        /// Gets the action description.
        /// </summary>
        public const string Floating = "Window.Floating";
        /// <summary>
        /// Gets the action description.
        /// </summary>
        public const string Group = "Window.Group";
        /// <summary>
        /// Gets the action description.
        /// </summary>
        public const string Hide = "Window.Hide";
        /// <summary>
        /// Gets the action description.
        /// </summary>
        public const string HidePanel = "Window.HidePanel";
        /// <summary>
        /// Gets the action description.
        /// </summary>
        public const string MdiWindowList = "Window.MdiWindowList";
        /// <summary>
        /// Gets the action description.
        /// </summary>
        public const string MoveToNextSheetGroup = "Window.MoveToNextSheetGroup";
        /// <summary>
        /// Gets the action description.
        /// </summary>
        public const string MoveToPrevSheetGroup = "Window.MoveToPrevSheetGroup";
        /// <summary>
        /// Gets the action description.
        /// </summary>
        public const string New = "Window.New";
        /// <summary>
        /// Gets the action description.
        /// </summary>
        public const string NewHorizontalSheetGroup = "Window.NewHorizontalSheetGroup";
        /// <summary>
        /// Gets the action description.
        /// </summary>
        public const string NewVerticalSheetGroup = "Window.NewVerticalSheetGroup";
        /// <summary>
        /// Gets the action description.
        /// </summary>
        public const string Windows = "Window.Windows";
        /// <summary>
        /// Gets the action description.
        /// </summary>
        public const string GoToNextSheet = "Window.GoToNextSheet";
        /// <summary>
        /// Gets the image name.
        /// </summary>
        public const string CloseImage = "SLI_Schliessen_background_light";
        /// <summary>
        /// Gets the image name.
        /// </summary>
        public const string TabListDownIcon = "SLI_Klappsymbol_unten_background_dark";
        /// <summary>
        /// Gets the image name.
        /// </summary>
        public const string TabListLeftIcon = "SLI_Klappsymbol_links_background_dark";
        /// <summary>
        /// Gets the image name.
        /// </summary>
        public const string TabListRightIcon = "SLI_Klappsymbol_rechts_background_dark";
        /// <summary>
        /// Gets the image name.
        /// </summary>
        public const string TabListMinIcon = "SLI_Klappsymbol_links_background_light";
        /// <summary>
        /// Gets the image name.
        /// </summary>
        public const string TabListMaxIcon = "SLI_Klappsymbol_rechts_background_light";
        /// <summary>
        /// Gets the image name.
        /// </summary>
        public const string CloseImageDark = "SLI_Schliessen_background_dark";
        /// <summary>
        /// Gets the image name.
        /// </summary>
        public const string CloseImageDarkLarge = "SLI_Schliessen_gross_background_dark";
        /// <summary>
        /// Gets the image name.
        /// </summary>
        public const string MinimizeImageDark = "SLI_Fenster_minimieren_background_dark";
        /// <summary>
        /// Gets the image name.
        /// </summary>
        public const string MaximizeImageDark = "SLI_Fenster_vergroessern_background_dark";
        /// <summary>
        /// Gets the image name.
        /// </summary>
        public const string NormalSizeImageDark = "SLI_Fenster_verkleinern_background_dark";
        /// <summary>
        /// Gets the image name.
        /// </summary>
        public const string CheckBoxMark = "SLI_Checkbox_Haken";
        /// <summary>
        /// Gets the image name.
        /// </summary>
        public const string Unpinned = "SLI_Pinnnadel_fixieren_background_light";
        /// <summary>
        /// Gets the image name.
        /// </summary>
        public const string Pinned = "SLI_Pinnnadel_loesen_background_light";
    }
}
