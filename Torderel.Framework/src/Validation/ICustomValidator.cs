namespace Torderel.Framework.Validation
{
    #region ICustomValidator
    /// <summary>
    /// Valdiator which allows invocation of user defined methods.
    /// </summary>
    /// <remarks>This is allowed for defining cross object or cross module validation.
    /// If used the method MethodName has to have one parameter:
    /// The IValidatablteElement or IValidatableCollection to validate.</remarks>
    public interface ICustomValidator : IValidator
    {
        /// <summary>
        /// The name of the method to invoke.
        /// </summary>
        string MethodName { get; set;}

        /// <summary>
        /// The name of the type containing the method to invoke.
        /// </summary>
        string TypeName {get; set;}
    }
    #endregion
}
