namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print.Data
{
    public class PrintFieldItem
    {
        /// <summary>
        /// This is a single flag of PrintFields, shown with Text as a selectable option.
        /// </summary>
        public PrintFields PrintField { get; set; }

        public string Text { get; set; }

        public bool Checked { get; set; }
    }
}
