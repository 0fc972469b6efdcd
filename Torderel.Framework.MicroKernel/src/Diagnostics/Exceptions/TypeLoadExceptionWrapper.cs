using Torderel.Framework.Properties;

// ReSharper disable once CheckNamespace

namespace Torderel.Framework.Diagnostics.Exceptions
{
    internal sealed class TypeLoadExceptionWrapper : IExceptionWrapper
    {
        public IFrameworkException WrapException(System.Exception highestException, System.Exception originalToUseforInnerException)
        {
            // Exact type match, so types derived from TypeLoadException are not wrapped.
            if (highestException == null || highestException.GetType() != typeof(System.TypeLoadException))
            {
                return null;
            }

            return new TypeResolutionException(MessageIds.SOLVERIA00001, LocalizableResources.Diagnostics_TypeLoadExceptionWrapperText, ExceptionMessagePriority.High, originalToUseforInnerException);
        }
    }
}
