using System.Globalization;
using System.Security;
using Torderel.Framework.ApplicationModel;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.Properties;

// ReSharper disable once CheckNamespace

namespace Torderel.Framework.Diagnostics.Exceptions
{
    internal sealed class PlugInExceptionWrapper : IExceptionWrapper
    {
        public IFrameworkException WrapException(System.Exception highestException,
            System.Exception originalToUseforInnerException)
        {
            var pluginException = highestException as PlugInException;

            // Only the plug-in exception with id SOLVERIA00012 is wrapped; others return null so
            // another wrapper can try.
            if (pluginException == null || pluginException.Id != MessageIds.SOLVERIA00012)
            {
                return null;
            }

            var exceptionMessage = string.Format(
                CultureInfo.CurrentUICulture,
                LocalizableResources.Diagnostics_PlugInExceptionWrapperText,
                pluginException.PlugInName ?? string.Empty);

            // The original exception, not the highest one, becomes the inner exception.
            return new PlugInException(MessageIds.SOLVERIA00002, exceptionMessage, ExceptionMessagePriority.High, originalToUseforInnerException);
        }
    }
}
