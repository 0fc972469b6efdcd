namespace Torderel.VGS.BusinessCore.MainController.Business
{
    using System;
    using System.Drawing;
    using System.IO;

    using Torderel.Framework.WorkItemModel;
    using Torderel.VGS.Core;
    using Torderel.VGS.Data;
    using Torderel.VGS.DataContracts;

    /// <summary>
    /// Gets the picture of a calling function for the landscape tiles: the icon file named in the
    /// function (VGS_FUNCTION_ICONPATH), or the icon of the file or program it opens.
    /// </summary>
    public class ImageExtractor
    {
        private readonly WorkItem workItem;

        public ImageExtractor(WorkItem workItem)
        {
            this.workItem = workItem;
        }

        /// <summary>
        /// The picture of the function; IsBroken when the named file does not exist or holds no
        /// picture. With fallbackToTarget the icon of the opened file or program is used when no
        /// icon file is named.
        /// </summary>
        public ExtractedImage ExtractImagesForFunction(ICallingFunction callingFunction, bool fallbackToTarget)
        {
            var result = new ExtractedImage();
            if (callingFunction == null)
            {
                return result;
            }

            var path = callingFunction.GetFunctionParameterValue(VGSParameterKeys.VGS_FUNCTION_ICONPATH);
            if (string.IsNullOrEmpty(path) && fallbackToTarget)
            {
                path = callingFunction.GetFunctionParameterValue(VGSParameterKeys.FileName)
                       ?? callingFunction.GetFunctionParameterValue(VGSParameterKeys.LINK)
                       ?? callingFunction.GetFunctionParameterValue(VGSParameterKeys.DocumentTemplatePath);
            }

            if (string.IsNullOrEmpty(path))
            {
                return result;
            }

            try
            {
                if (!File.Exists(path))
                {
                    result.IsBroken = true;
                }
                else if (string.Equals(Path.GetExtension(path), ".ico", StringComparison.OrdinalIgnoreCase))
                {
                    using (var icon = new Icon(path))
                    {
                        result.Image = icon.ToBitmap();
                    }
                }
                else
                {
                    using (var icon = Icon.ExtractAssociatedIcon(path))
                    {
                        result.Image = icon?.ToBitmap();
                    }
                }
            }
            catch (Exception ex) when (ex is ArgumentException || ex is IOException || ex is UnauthorizedAccessException)
            {
                result.IsBroken = true;
            }

            return result;
        }
    }
}
