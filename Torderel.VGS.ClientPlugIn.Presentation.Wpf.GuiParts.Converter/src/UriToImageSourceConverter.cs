namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Converter
{
  using System;
  using System.Drawing;
  using System.Globalization;
  using System.IO;
  using System.Windows;
  using System.Windows.Data;
  using System.Windows.Media;
  using Size = System.Drawing.Size;

  /// <summary>
  /// Konvertiert einen Pfad in eine ImageSource.
  /// </summary>
  [ValueConversion(typeof(Uri), typeof(ImageSource))]
  public class UriToImageSourceConverter : IValueConverter
  {
    #region Methoden (4)

    // Öffentliche Methoden (2) 

    /// <summary>
    /// Konvertiert einen Uri in ein Image.
    /// </summary>
    /// <param name="value">Der Quellwert.</param>
    /// <param name="targetType">Der Zieltyp (ImageSource).</param>
    /// <param name="parameter">Die Größe des Bildes als String. (32x32) Falls der Parameter "allFrames" ist, wird die komplette Icon-Datei verwendet.</param>
    /// <param name="culture">Wird ignoriert.</param>
    /// <returns>Die erzeugte ImageSource.</returns>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (targetType != typeof(ImageSource))
      {
        throw new InvalidOperationException("Der Zieltyp muss ImageSource sein.");
      }

      // Only an exact Uri is accepted, and a null value throws as well.
      if (value?.GetType() != typeof(Uri))
      {
        throw new InvalidOperationException("Der Quelltyp muss Uri sein.");
      }

      Size size = ParseParameter(parameter != null
              ? parameter.ToString()
              : null);

      return Convert((Uri)value, size);
    }

    private static Size ParseParameter(string parameter)
    {
      // Without a parameter or with an unparsable part, each dimension falls back to 16. For
      // example, "32x" gives 32x16. Parameters that do not split into exactly two parts keep
      // 16x16.
      var size = new Size(16, 16);

      if (!string.IsNullOrEmpty(parameter))
      {
        if (string.Compare(parameter, "allFrames", StringComparison.OrdinalIgnoreCase) == 0)
        {
          // Size.Empty means no size is forced: the whole icon file is decoded as is, instead of
          // extracting one scaled frame.
          return Size.Empty; // wir signalisieren mit der leeren Size, dass wir kein festlegen der Größe wünschen
        }

        string[] parameters = parameter.Split('x', ',', ';');

        if (parameters.Length == 2)
        {

          if (int.TryParse(parameters[0], out int w))
          {
            size.Width = w;
          }

          if (int.TryParse(parameters[1], out int h))
          {
            size.Height = h;
          }
        }
      }

      return size;
    }

    /// <summary>
    /// Für diesen Konverter nicht benötigt.
    /// </summary>
    /// <param name="value">Der Quellwert.</param>
    /// <param name="targetType">Der Zieltyp(Uri).</param>
    /// <param name="parameter">Unbenutzt.</param>
    /// <param name="culture">Wird ignoriert.</param>
    /// <returns>Keine Rückgabe.</returns>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// Konvertiert einen Uri in eine ImageSource.
    /// </summary>
    /// <param name="uri">Der Uri.</param>
    /// <returns>Die erzeugte ImageSource.</returns>
    public static ImageSource Convert(Uri uri)
    {
      return Convert(uri, new Size(16, 16));
    }

    /// <summary>
    /// Konvertiert einen Uri in eine ImageSource.
    /// </summary>
    /// <param name="uri">Der Uri.</param>
    /// <param name="size">Bei Icons die Größe, die das gelieferte Image haben muss.</param>
    /// <returns>Die erzeugte ImageSource.</returns>
    public static ImageSource Convert(Uri uri, Size size)
    {
      // The stream is disposed when this block ends. This works only because every path either
      // copies the image out or decodes it with OnLoad caching before returning. A resource that
      // cannot be found yields null.
      using (Stream stream = Application.GetResourceStream(uri)?.Stream)
      {
        if (stream != null)
        {
          // The choice between icon and bitmap decoding rests only on the ".ico" extension, not on
          // the file content.
          if (uri.ToString()
                .EndsWith(".ico", StringComparison.InvariantCultureIgnoreCase))
            return size == Size.Empty
              ? ImagesConverter.ConvertStreamToImageSource(stream)
              : ImagesConverter.ConvertToImageSource(new Icon(stream), size);


          // For bitmaps, the size is ignored by ConvertToImage and the image keeps its native
          // dimensions.
          return ImagesConverter.ConvertToImageSource(new Bitmap(stream), size);
        }
      }

      return null;
    }

    #endregion Methoden
  }

  /// <summary>
  /// Konvertiert ein Bitmap bzw. ein Icon in ein Image bzw einer ImageSource.
  /// </summary>
  public sealed class ImagesConverter : IValueConverter
  {
    #region Methoden (6)

    // Öffentliche Methoden (4) 

    /// <summary>
    /// Konvertiert ein Bitmap oder Icon in ein Image oder ImageSource.
    /// </summary>
    /// <param name="value">Die Quellwert (Image).</param>
    /// <param name="targetType">Der Zieltyp (Image, ImageSource).</param>
    /// <param name="parameter">not used</param>
    /// <param name="culture">not used</param>
    /// <returns>Das erzeugte Bild.</returns>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (targetType == typeof(System.Drawing.Image))
      {
        return ConvertToImage(value);
      }

      if (targetType == typeof(ImageSource))
      {
        return ConvertToImageSource(value);
      }

      throw new InvalidOperationException("Der Zieltyp muss ImageSource oder Image sein.");
    }

    /// <summary>
    /// Für diesen Konverter nicht benötigt.
    /// </summary>
    /// <param name="value">Die Quellwert (Image).</param>
    /// <param name="targetType">Der Zieltyp (Image).</param>
    /// <param name="parameter">not used</param>
    /// <param name="culture">not used</param>
    /// <returns>Das erzeugte Bild.</returns>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// Konvertiert ein Bitmap oder Icon in ein Image.
    /// </summary>
    /// <param name="image">Das zu konvertierende Objekt.(Image, Icon)</param>
    /// <returns>Das erzeugte Bild.</returns>
    public static Image ConvertToImage(object image)
    {
      return ConvertToImage(image, new Size(16, 16));
    }

    /// <summary>
    /// Konvertiert ein Bitmap oder Icon in ein Image.
    /// </summary>
    /// <param name="image">Das zu konvertierende Objekt.(Image, Icon)</param>
    /// <param name="size">Bei Icons die Größe, die das gelieferte Image haben muss.</param>
    /// <returns>Das erzeugte Bild.</returns>
    public static Image ConvertToImage(object image, Size size)
    {
      switch (image)
      {
        case Bitmap bitmap:
          return bitmap;
        case Icon icon:
          // Only icon sources use the size. Bitmaps are returned unchanged.
          return Torderel.Framework.Windows.Forms.DpiDrawUtil.GetScaledImageFromIcon((Icon)image, size);
        default:
          if (image is Torderel.VGS.DataContracts.Data.ExtractedImage extractedImage)
          {
            // An ExtractedImage without an icon uses its bitmap. The size then has no effect.
            if (extractedImage.Icon == null)
              return extractedImage.Bitmap;

            return Torderel.Framework.Windows.Forms.DpiDrawUtil.GetScaledImageFromIcon(extractedImage.Icon, size);
          }

          throw new InvalidOperationException("Nicht unterstützter Quelltyp.");
      }
    }

    /// <summary>
    /// Konvertiert ein Bitmap oder Icon in eine ImageSource.
    /// </summary>
    /// <param name="image">Das zu konvertierende Objekt.(Image, Icon)</param>
    /// <returns>Die erzeugte ImageSource.</returns>
    public static ImageSource ConvertToImageSource(object image)
    {
      return ConvertImageToImageSource(ConvertToImage(image, new Size(16, 16)));
    }

    /// <summary>
    /// Konvertiert ein Bitmap oder Icon in eine ImageSource.
    /// </summary>
    /// <param name="image">Das zu konvertierende Objekt.(Image, Icon)</param>
    /// <param name="size">Bei Icons die Größe, die das gelieferte Image haben muss.</param>
    /// <returns>Die erzeugte ImageSource.</returns>
    public static ImageSource ConvertToImageSource(object image, Size size)
    {
      return ConvertImageToImageSource(ConvertToImage(image, size));
    }

    /// <summary>
    /// Konvertiert ein Bitmap Stream in eine ImageSource.
    /// </summary>
    /// <param name="stream">Das Bitmap als stream.</param>
    /// <returns>Die erzeugte ImageSource.</returns>
    public static ImageSource ConvertStreamToImageSource(Stream stream)
    {
      var result = new System.Windows.Media.Imaging.BitmapImage();
      result.BeginInit();
      // OnLoad decodes the whole stream during EndInit, so the caller may dispose the stream
      // afterwards. Freezing allows the image to be used on other threads.
      result.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
      result.StreamSource = stream;
      result.EndInit();
      result.Freeze();

      return result;
    }

    // Private Methoden (2) 

    private static ImageSource ConvertImageToImageSource(Image image)
    {
      using (var ms = new MemoryStream())
      {
        // The image is re-encoded as PNG so that transparency survives the move from
        // System.Drawing to WPF.
        image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
        // The stream is rewound after writing, otherwise the decoder would start reading at its
        // end.
        ms.Seek(0, SeekOrigin.Begin);
        return ConvertStreamToImageSource(ms);
      }
    }

    #endregion Methoden
  }
}
