using System;
using System.Security.Cryptography.X509Certificates;

namespace Torderel.SiPa.AuthTok.Shared.Contract;

/// <summary>
///     Authentication Result
/// </summary>
public class AuthenticateResult
{
    /// <summary>
    ///     Constructor
    /// </summary>
    /// <param name="errorStateEnum">Error Result</param>
    /// <exception cref="ArgumentOutOfRangeException"></exception>
    public AuthenticateResult(ErrorStateEnum errorStateEnum)
    {
        if (errorStateEnum == ErrorStateEnum.Exception)
        {
            // An Exception state must carry a message, so it may only be built through the string
            // constructor.
            throw new ArgumentOutOfRangeException(nameof(errorStateEnum), $"This constructor should be used only if the {nameof(ErrorState)} is not {ErrorStateEnum.Exception}");
        }

        ErrorState = errorStateEnum;
        Certificates = new X509Certificate2Collection();
        SmartCardExceptionMessage = string.Empty;
    }

    /// <summary>
    ///     Constructor
    /// </summary>
    /// <param name="errorStateEnum">Error Result</param>
    /// <param name="certificates">X509 List Certificates</param>
    public AuthenticateResult(ErrorStateEnum errorStateEnum, X509Certificate2Collection certificates)
    {
        if (errorStateEnum == ErrorStateEnum.Exception)
        {
            throw new ArgumentOutOfRangeException(nameof(errorStateEnum), $"This constructor should be used only if the {nameof(ErrorState)} is not {ErrorStateEnum.Exception}");
        }

        ErrorState = errorStateEnum;
        // The collection is stored as passed, with no copy and no null check, so the caller keeps
        // sharing it.
        Certificates = certificates;
        SmartCardExceptionMessage = string.Empty;
    }

    /// <summary>
    ///     Constructor
    /// </summary>
    /// <param name="errorStateEnum">Error Result</param>
    /// <param name="smartCardExceptionMessage">Message of the smartcard</param>
    public AuthenticateResult(ErrorStateEnum errorStateEnum, string smartCardExceptionMessage)
    {
        // This is the only constructor that accepts Exception, and it also refuses every other
        // state.
        if (errorStateEnum != ErrorStateEnum.Exception)
        {
            throw new ArgumentOutOfRangeException(nameof(errorStateEnum), $"This constructor should be used only if the {nameof(ErrorState)} is {ErrorStateEnum.Exception}");
        }

        ErrorState = errorStateEnum;
        Certificates = new X509Certificate2Collection();
        // A null message is rejected with ArgumentOutOfRangeException, not ArgumentNullException;
        // an empty string is accepted.
        SmartCardExceptionMessage = smartCardExceptionMessage ?? throw new ArgumentOutOfRangeException(nameof(smartCardExceptionMessage), $"The message should not be null.");
    }

    /// <summary>
    ///     Gets Error State Enum
    /// </summary>
    public ErrorStateEnum ErrorState { get; }

    /// <summary>
    ///     Gets X509 Certificates
    /// </summary>
    public X509Certificate2Collection Certificates { get; }

    /// <summary>
    /// Gets exception message of the individual smartcard.
    /// </summary>
    public string SmartCardExceptionMessage { get; }

    /// <summary>
    /// Enum for error types
    /// </summary>
    public enum ErrorStateEnum
    {
        /// <summary>
        ///     Unknown
        /// </summary>
        Unknown = 0,

        /// <summary>
        ///     Successful
        /// </summary>
        Successful = 1,

        /// <summary>
        ///     No Authentication certificate
        /// </summary>
        NoAuthenticationCertificate,

        /// <summary>
        ///     More than authentication certificates
        /// </summary>
        MultipleAuthenticationCertificates,

        /// <summary>
        ///     Wrong key container name.
        /// </summary>
        WrongKeyContainerName,

        /// <summary>
        ///     Signing Error
        /// </summary>
        SigningError,

        /// <summary>
        ///     Verification error
        /// </summary>
        VerificationError,

        /// <summary>
        ///     AuthenticateFailure
        /// </summary>
        AuthenticateFailure,

        /// <summary>
        ///     Username failure
        /// </summary>
        UserNameFailure,

        /// <summary>
        /// Exception happend
        /// </summary>
        Exception
    }
}
