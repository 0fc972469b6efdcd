namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.Print.Data
{
    using System.Windows;

    /// <summary>
    /// The CLU-Classes PrintableAreaWidth und PrintableAreaHeight are sealed, so held the properties in this class
    /// </summary>
    public class PrintableArea
    {

        public double MediaSizeWidth { get; set; }

        public double MediaSizeHeight { get; set; }

        public Thickness Margin { get; set; }
    }
}
