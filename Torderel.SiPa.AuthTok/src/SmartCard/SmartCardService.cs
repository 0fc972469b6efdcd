using Torderel.SiPa.AuthTok.SmartCard.Contract;
using Microsoft.Extensions.Logging;
using System;

using System.Security;
using System.Security.Cryptography.X509Certificates;

namespace Torderel.SiPa.AuthTok.SmartCard
{
	/// <summary>
	/// Holds the certificate of the last successful sign-in, so later calls reuse it until the card
	/// is removed or changed.
	/// </summary>
	public class SmartCardService : ISmartCardService, IDisposable
	{
		#region [ Locks]

		/// <summary>
		/// Static, so every instance shares one lock and card access is serialised across all of
		/// them, not only within one service.
		/// </summary>
		private static readonly object Globallock = new();

		#endregion [ Locks]

		#region [ Fields]

		private readonly ILogger<SmartCardService> logger;

		private readonly ISiPaHostApi siPaHostApi;

		private bool isDisposed = false;

		#endregion

		public SmartCardService(ILogger<SmartCardService> logger, ISiPaHostApi siPaHostApi)
		{
			this.logger = logger;
			this.siPaHostApi = siPaHostApi;
			logger.LogInformation("Constructor");
			// These subscriptions are never removed; the host keeps this service alive and calling
			// its handlers after Dispose.
			this.siPaHostApi.SmartCardStateChanged += SmartcardStateEventHandler;
			this.siPaHostApi.KeyboardModeChanged += KeyboardModeEventHandler;
			IsSiPaAvailable = true;
		}

		/// <inheritdoc cref="ISmartCardService.IsSiPaAvailable"/>
		public bool IsSiPaAvailable { get; }

		public event EventHandler<SmartCardState>? SmartCardStateChanged;

		public event EventHandler<KeyboardMode>? KeyboardModeChanged;

		/// <summary>
		/// Set only by a successful Authenticate and cleared by the card state handler; while set,
		/// GetUserName skips certificate selection.
		/// </summary>
		private X509Certificate2? actualAuthCert2Use = null;

		/// <summary>
		/// Never throws: every failure, including exceptions, comes back as a response with an
		/// error state and an empty user name.
		/// </summary>
		public UserNameResponse GetUserName()
		{
			lock (Globallock)
			{
				// 2AUTHTOK-59 Logging
				logger.LogInformation($"GetUserName: Start ");

				UserNameResponse userNameResponse;
				try
				{
					using CertificateSelector certificateSelector = new(logger);
					string userName;
					// No cached certificate yet, so one is searched for on the card; any result
					// other than a single match ends the call early.
					if (actualAuthCert2Use == null)
					{
						CertResponse authCert = certificateSelector.SelectAuthCert();

						logger.LogInformation($"GetUserName: authCert CertResponse {authCert}", authCert);

						if (authCert.ErrorState == CertResponse.ErrorStateEnum.Successful)
						{
							using CertificateApi certificateApi = new(logger);
							// Certificate is non-null here because the selector reported success.
							if (certificateApi.CheckKeyContainerName(authCert.Certificate!))
							{
								userName = certificateSelector.GetCommonName(authCert.Certificate!);
								userNameResponse =
									new UserNameResponse(UserNameResponse.ErrorStateEnum.Successful,
										userName, null);
								logger.LogInformation($"GetUserName: {userNameResponse}", userNameResponse);
							}
							else
							{
								userNameResponse =
									new UserNameResponse(UserNameResponse.ErrorStateEnum.WrongKeyContainerName,
										string.Empty,
										null);
								logger.LogInformation($"GetUserName: {userNameResponse}", userNameResponse);
								return userNameResponse;
							}
						}
						else if (authCert.ErrorState == CertResponse.ErrorStateEnum.MultipleCertificates)
						{
							userNameResponse =
								new UserNameResponse(
									UserNameResponse.ErrorStateEnum.MultipleAuthenticationCertificates,
									string.Empty, null);
							logger.LogInformation($"GetUserName: {userNameResponse}", userNameResponse);
							return userNameResponse;
						}
						else if (authCert.ErrorState == CertResponse.ErrorStateEnum.NoCertificate)
						{
							userNameResponse =
								new UserNameResponse(UserNameResponse.ErrorStateEnum.NoAuthenticationCertificate,
									string.Empty, null);
							logger.LogInformation($"GetUserName: {userNameResponse}", userNameResponse);
							return userNameResponse;
						}
						else
						{
							userNameResponse =
								new UserNameResponse(UserNameResponse.ErrorStateEnum.NoAuthenticationCertificate,
									string.Empty, null);
							logger.LogInformation($"GetUserName: {userNameResponse}", userNameResponse);
							return userNameResponse;
						}
					}
					else
					{
						using CertificateApi certificateApi = new(logger);
						if (certificateApi.CheckKeyContainerName(actualAuthCert2Use))
						{
							userName = certificateSelector.GetCommonName(actualAuthCert2Use);
							userNameResponse =
								new UserNameResponse(UserNameResponse.ErrorStateEnum.Successful, userName, null);
							logger.LogInformation($"GetUserName: {userNameResponse}", userNameResponse);
						}
						else
						{
							userNameResponse =
								new UserNameResponse(UserNameResponse.ErrorStateEnum.WrongKeyContainerName,
									string.Empty, null);
							logger.LogInformation($"GetUserName: {userNameResponse}", userNameResponse);
							return userNameResponse;
						}
					}
				}
				catch (Exception ex)
				{
					userNameResponse = new UserNameResponse(UserNameResponse.ErrorStateEnum.Exception, string.Empty, ex);
					logger.LogInformation($"GetUserName: {userNameResponse}", userNameResponse);
					return userNameResponse;
				}

				// Reached only on success; every failure path returns earlier and skips this line.
				logger.LogInformation($"GetUserName: End ");

				return userNameResponse;
			}
		}

		/// <inheritdoc cref="ISmartCardService.Authenticate()"/>
		public AuthenticateResponse Authenticate(SecureString pin, X509Certificate2 certificate)
		{
			lock (Globallock)
			{
				// 2AUTHTOK-59 Logging
				logger.LogInformation($"Authenticate: Start");

				// pin can be null, is ok.

				AuthenticateResponse authenticateResponse;
				X509Certificate2 authCert;
				if (certificate == null)
				{
					try
					{
						// 2AUTHTOK-59 Logging
						if (pin != null)
						{
							if (pin.Length > 1)
							{
								logger.LogInformation("Authenticate: Parameter pin.length > 1");
							}
							else
							{
								logger.LogInformation("Authenticate: Parameter pin.length =< 1");
							}
						}
						else
						{
							logger.LogInformation("pin is null");
						}

						using CertificateSelector certificateSelector = new(logger);
						CertResponse certResponse =
							certificateSelector.SelectAuthCert();
						logger.LogInformation($"Authenticate: authCert CertResponse = {certResponse}",
							certResponse);
						
						if (certResponse.ErrorState == CertResponse.ErrorStateEnum.Successful)
						{
							using CertificateApi certificateApi = new(logger);
							if (certificateApi.CheckKeyContainerName(certResponse.Certificate!))
							{
								authCert = certResponse.Certificate!;
							}
							else
							{
								authenticateResponse =
									new AuthenticateResponse(
										AuthenticateResponse.ErrorStateEnum.WrongKeyContainerName, false, null, null);
								logger.LogInformation($"Authenticate: {authenticateResponse}", authenticateResponse);
								return authenticateResponse;
							}
						}

						else if (certResponse.ErrorState == CertResponse.ErrorStateEnum.NoCertificate)
						{
							authenticateResponse =
								new AuthenticateResponse(
									AuthenticateResponse.ErrorStateEnum.NoAuthenticationCertificate, false, null,
									null);
							logger.LogInformation($"Authenticate: {authenticateResponse}", authenticateResponse);
							return authenticateResponse;
						}
						else if (certResponse.ErrorState == CertResponse.ErrorStateEnum.MultipleCertificates)
						{
							// Uses the collection constructor so the caller gets every candidate
							// and can retry with one of them.
							authenticateResponse =
								new AuthenticateResponse(
									AuthenticateResponse.ErrorStateEnum.MultipleAuthenticationCertificates, null,
									certResponse.Certificates);
							logger.LogInformation($"Authenticate: {authenticateResponse}", authenticateResponse);
							return authenticateResponse;
						}
						else
						{
							authenticateResponse =
								new AuthenticateResponse(
									AuthenticateResponse.ErrorStateEnum.NoAuthenticationCertificate, false, null,
									null);
							logger.LogInformation($"Authenticate: {authenticateResponse}", authenticateResponse);
							return authenticateResponse;
						}
					}
					catch (Exception ex)
					{
						authenticateResponse =
							new AuthenticateResponse(AuthenticateResponse.ErrorStateEnum.Exception, false, ex, null);
						logger.LogInformation($"Authenticate: {authenticateResponse}", authenticateResponse);
						return authenticateResponse;
					}
				}
				else
				{
					// Should be "big" cetrificate from CertificatApi
					authCert = certificate;
				}

				try
				{
					using SmartCardOperations smartCardOperations = new(logger);
					bool isAuthenticated = smartCardOperations.Authentication(authCert, pin);
					if (isAuthenticated)
					{
						// Cached only on success, so a failed sign-in keeps any earlier
						// certificate in place.
						actualAuthCert2Use = authCert;
						authenticateResponse =
							new AuthenticateResponse(AuthenticateResponse.ErrorStateEnum.Successful, isAuthenticated,
								null, authCert);
					}
					else
					{
						authenticateResponse =
							new AuthenticateResponse(AuthenticateResponse.ErrorStateEnum.AuthenticateFailure,
								isAuthenticated, null, null);
					}

					logger.LogInformation($"Authenticate: {authenticateResponse}", authenticateResponse);
				}
				catch (Exception ex)
				{
					authenticateResponse =
						new AuthenticateResponse(AuthenticateResponse.ErrorStateEnum.Exception, false, ex, null);
					logger.LogInformation($"Authenticate: {authenticateResponse}", authenticateResponse);
					return authenticateResponse;
				}

				logger.LogInformation($"Authenticate: End ");

				return authenticateResponse;
			}
		}

		/// <inheritdoc cref="IDisposable.Dispose"/>
		public void Dispose()
		{
			logger.LogInformation(nameof(Dispose));
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <inheritdoc cref="IDisposable.Dispose"/>
		protected virtual void Dispose(bool disposing)
		{
			if (isDisposed)
			{
				return;
			}

			isDisposed = true;
		}

		/// <summary>
		/// Destructor
		/// </summary>
		~SmartCardService() => Dispose(false);


		/// <summary>
		/// Removal or change of the card drops the cached certificate, so the next call selects and
		/// checks again before the event is passed on.
		/// </summary>
		private void SmartcardStateEventHandler(object? sender, SmartCardState scState)
		{
			if (scState == SmartCardState.Removed || scState == SmartCardState.Changed)
			{
				actualAuthCert2Use = null;
			}

			SmartCardStateChanged?.Invoke(this, scState);
		}

		private void KeyboardModeEventHandler(object? sender, KeyboardMode kbMode)
		{
			KeyboardModeChanged?.Invoke(this, kbMode);
		}
	}
}
