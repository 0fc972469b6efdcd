using System.Security;
using System.Security.Cryptography.X509Certificates;
using Torderel.SiPa.AuthTok.SmartCard.Contract;
using Torderel.SiPa.AuthTok.Shared.Contract;
using Microsoft.Extensions.Logging;

namespace Torderel.SiPa.AuthTok.Shared.Services;

/// <summary>
/// Wraps ISmartCardService, mirrors card, reader and login state as properties, and raises a
/// Changed event only when a value actually flips.
/// </summary>
public class SmartCardServiceAdapter : ISmartCardServiceAdapter
{
    private readonly ILogger<SmartCardServiceAdapter> logger;
    private readonly ISmartCardService smartCardService;
    private bool isAuthenticated;
    private bool isKeyPadReader;
    private bool isSmartCardInserted;
    private bool isDisposed;

    public SmartCardServiceAdapter(ILogger<SmartCardServiceAdapter> logger, ISmartCardService smartCardService)
    {
        this.logger = logger;
        this.smartCardService = smartCardService;

        this.logger.LogInformation("Constructor");

        // Subscribed before InitProperties and removed again in Dispose; without the unsubscribe
        // the service would keep this adapter alive and keep calling it.
        this.smartCardService.SmartCardStateChanged += OnSmartCardServiceSmartCardStateChanged;
        this.smartCardService.KeyboardModeChanged += OnSmartCardServiceKeyboardModeChanged;

        InitProperties();
    }

    public bool IsAvailable { get; private set; }

    public bool IsAuthenticated
    {
        get => isAuthenticated;
        private set
        {
            if (!Equals(isAuthenticated, value))
            {
                isAuthenticated = value;
                IsAuthenticatedChanged?.Invoke(this, isAuthenticated);
            }
        }
    }

    public bool IsKeyPadReader
    {
        get => isKeyPadReader;
        private set
        {
            if (!Equals(isKeyPadReader, value))
            {
                isKeyPadReader = value;
                IsKeyPadReaderChanged?.Invoke(this, isKeyPadReader);
            }
        }
    }

    public bool IsSmartCardInserted
    {
        get => isSmartCardInserted;
        private set
        {
            if (!Equals(isSmartCardInserted, value))
            {
                isSmartCardInserted = value;
                IsSmartCardInsertedChanged?.Invoke(this, isSmartCardInserted);
            }
        }
    }

    public string UserName { get; private set; }

    public string SerialNumber { get; private set; }

    public X509Certificate2 Certificate { get; private set; }

    public event EventHandler<bool> IsAuthenticatedChanged;
    public event EventHandler<bool> IsSmartCardInsertedChanged;
    public event EventHandler<bool> IsKeyPadReaderChanged;

    public async Task<AuthenticateResult> AuthenticateAsync(SecureString pin, X509Certificate2 certificate)
    {
        logger.LogInformation("{0}", nameof(AuthenticateAsync));
        AuthenticateResult returnValue;

        try
        {
            // The card calls are blocking, so they run on the thread pool; ConfigureAwait(true)
            // resumes on the caller's context, so the property setters and their events fire on
            // the UI thread when called from there.
            AuthenticateResponse response = await Task.Run(() => smartCardService.Authenticate(pin, certificate))
                                                      .ConfigureAwait(true);

            

            if (response.IsAuthenticated)
            {
                logger.LogInformation("Authenticated with PIN successful.");

                UserNameResponse userName = await Task.Run(() => smartCardService.GetUserName())
                                                      .ConfigureAwait(true);

                switch (userName.ErrorState)
                {
                    case UserNameResponse.ErrorStateEnum.Successful:
                        logger.LogInformation("Received certificate username successfully.");

                        // The certificate, user name and serial number are set before
                        // IsAuthenticated, so IsAuthenticatedChanged handlers already see them
                        // filled in.
                        Certificate = response.Certificate;
                        UserName = userName.UserName;
                        SerialNumber = Certificate.SerialNumber;


                        returnValue =
                            new AuthenticateResult(AuthenticateResult.ErrorStateEnum.Successful);
                        IsAuthenticated = true;
                        break;

                    default:
                        // Only the Exception state carries an exception; the other failures have none.
                        logger.LogError("Error (Exception) - {0} - Can't receive the certificate username. ErrorStateEnum: {1}",userName.Exception?.Message,  userName.ErrorState);

                        returnValue =
                            new AuthenticateResult(AuthenticateResult.ErrorStateEnum.UserNameFailure);
                        break;
                }
            }
            else
            {
                logger.LogWarning("Can't authenticate with PIN. ErrorStateEnum: {0}", response.ErrorState);
                // A failed PIN check leaves the previous state untouched; IsAuthenticated is not
                // reset here.
                returnValue = CreateMappedErrorResponse(response);

            }
        }
        catch (Exception e)
        {
            logger.LogError("Error (Exception) - {0} - Can't receive the certificate username", e.Message);
            returnValue = new AuthenticateResult(AuthenticateResult.ErrorStateEnum.Exception, e.Message);
        }

        logger.LogInformation("End {0}", nameof(AuthenticateAsync));
        return returnValue;
    }
    

    /// <summary>
    /// Disposes the certificate before InitProperties clears the reference, otherwise the handle
    /// would only be released by the finalizer.
    /// </summary>
    public void DeAuthenticate()
    {
        logger.LogInformation("DeAuthenticate");

        TryDisposeCertificate();
        InitProperties();

        logger.LogInformation("End: {0}", nameof(DeAuthenticate));
    }

    public void Dispose()
    {
        logger.LogInformation("Dispose");

        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (!isDisposed)
            {
                smartCardService.SmartCardStateChanged -= OnSmartCardServiceSmartCardStateChanged;
                smartCardService.KeyboardModeChanged -= OnSmartCardServiceKeyboardModeChanged;

                TryDisposeCertificate();

                isDisposed = true;
            }
        }
    }

    private void TryDisposeCertificate()
    {
        Certificate?.Dispose();
        Certificate = null;
    }

    private void InitProperties()
    {
        // IsAvailable is re-read on every reset, so card and reader events also refresh it.
        IsAvailable = smartCardService.IsSiPaAvailable;
        Certificate = null;
        SerialNumber = string.Empty;
        IsAuthenticated = false;
        UserName = string.Empty;
    }

    private void OnSmartCardServiceSmartCardStateChanged(object sender, SmartCardState state)
    {
        logger.LogInformation("SmartCardState changed to: {0}", state);

        // Every card state change, including insertion, drops the current login, so a new or
        // re-inserted card always needs the PIN again.
        switch (state)
        {
            case SmartCardState.StateUnknown:
            case SmartCardState.Removed:
            case SmartCardState.Terminated:
                // DeAuthenticate runs before the inserted flag changes, so
                // IsSmartCardInsertedChanged handlers see a logged-out adapter.
                DeAuthenticate();
                IsSmartCardInserted = false;
                break;

            case SmartCardState.Inserted:
            case SmartCardState.Changed:
                DeAuthenticate();
                IsSmartCardInserted = true;
                break;

            default:
                logger.LogError("Error - Unknown SmartCardState: {0}", state);

                // Thrown inside an event handler, so it propagates into whatever code raised the
                // event in the smart card service.
                throw new ArgumentOutOfRangeException(nameof(state), state, null);
        }
    }

    private void OnSmartCardServiceKeyboardModeChanged(object sender, KeyboardMode keyboardMode)
    {
        logger.LogInformation("KeyboardMode changed to: {0}", keyboardMode);

        // Any reader mode change also logs out, since the PIN entry path changes with it.
        switch (keyboardMode)
        {
            case KeyboardMode.NoKeyPad:
            case KeyboardMode.InternalPin:
                DeAuthenticate();
                IsKeyPadReader = false;
                break;

            case KeyboardMode.ExternalPin:
                DeAuthenticate();
                IsKeyPadReader = true;
                break;

            default:

                logger.LogError("Error - Unknown KeyboardMode: {0}", keyboardMode);
                throw new ArgumentOutOfRangeException(nameof(keyboardMode), keyboardMode, null);
        }
    }

    private static AuthenticateResult CreateMappedErrorResponse(AuthenticateResponse authenticateResponse)
    {
        AuthenticateResult authenticateResult;
        switch (authenticateResponse.ErrorState)
        {
            case AuthenticateResponse.ErrorStateEnum.NoAuthenticationCertificate:
                authenticateResult = new AuthenticateResult(AuthenticateResult.ErrorStateEnum.NoAuthenticationCertificate);
                break;
            case AuthenticateResponse.ErrorStateEnum.MultipleAuthenticationCertificates:
                authenticateResult =
                    new AuthenticateResult(AuthenticateResult.ErrorStateEnum.MultipleAuthenticationCertificates, authenticateResponse.Certificates);
                break;

            case AuthenticateResponse.ErrorStateEnum.WrongKeyContainerName:
                authenticateResult =
                    new AuthenticateResult(AuthenticateResult.ErrorStateEnum.WrongKeyContainerName);
                break;
            case AuthenticateResponse.ErrorStateEnum.SigningError:
                authenticateResult =
                    new AuthenticateResult(AuthenticateResult.ErrorStateEnum.SigningError);
                break;

            case AuthenticateResponse.ErrorStateEnum.VerificationError:
                authenticateResult =
                    new AuthenticateResult(AuthenticateResult.ErrorStateEnum.VerificationError);
                break;
            case AuthenticateResponse.ErrorStateEnum.AuthenticateFailure:
                authenticateResult =
                    new AuthenticateResult(AuthenticateResult.ErrorStateEnum.AuthenticateFailure);
                break;

            case AuthenticateResponse.ErrorStateEnum.Exception:
                // Only the exception message is passed on, despite the variable name; a null
                // exception gives an empty string.
                var exceptionStackTrace = authenticateResponse.Exception != null ? authenticateResponse.Exception.Message : string.Empty;
                authenticateResult = new AuthenticateResult(AuthenticateResult.ErrorStateEnum.Exception, exceptionStackTrace); 
                break;
            
            default:
                throw new ArgumentOutOfRangeException(
                    nameof(authenticateResponse.ErrorState),
                    authenticateResponse.ErrorState,
                    "Error enum value unsupported.");
        }

        return authenticateResult;
    }
}
