using System;
using System.Text;
using System.Security.Cryptography.X509Certificates;

namespace Torderel.SiPa.AuthTok.SmartCard.Contract;
/// <summary>
/// Result of a sign-in. Certificates holds the signed-in certificate on success, all candidates
/// when there are several, and is empty otherwise.
/// </summary>
public class AuthenticateResponse
{
	/// <summary>
	/// Use this ctor for a successful operation
	/// </summary>
	/// <param name="certificate">null, or a certificate</param>
	public AuthenticateResponse(ErrorStateEnum errorStateEnum, bool isAuthenticated, Exception? exception,
		X509Certificate2? certificate)
	{
		ErrorState = errorStateEnum;
		IsAuthenticated = isAuthenticated;
		Exception = exception;
		if (certificate == null)
		{
			// Always gives an empty collection rather than null, so callers can read Count without
			// a null check.
			Certificates = new X509Certificate2Collection();
		}
		else
		{
			Certificates = new X509Certificate2Collection(certificate);
		}
	}

	/// <summary>
	/// Use this ctor for a error-operation
	/// </summary>
	public AuthenticateResponse(ErrorStateEnum errorStateEnum, Exception? exception,
		X509Certificate2Collection certificates)
	{
		ErrorState = errorStateEnum;
		IsAuthenticated = false;
		Exception = exception;
		Certificates = certificates;
	}

	/// <summary>
	/// Gets authenticated state.
	/// </summary>
	public bool IsAuthenticated { get; }

	/// <summary>
	/// Gets error state.
	/// </summary>
	public ErrorStateEnum ErrorState { get; }

	public Exception? Exception { get; }

	/// <summary>
	/// Gets the certificate.
	/// </summary>
	public X509Certificate2? Certificate =>
		Certificates != null && Certificates.Count == 1 ? Certificates[0] : null;

	public X509Certificate2Collection Certificates { get; }

	public override string ToString()
	{
		StringBuilder sb = new();
		sb.Append("\n\n");
		sb.Append("AuthenticateResponse:" + "\n");
		sb.Append("\t" + "ErrorState = " + ErrorState + "\n");
		sb.Append("\t" + "IsAuthenticated = " + IsAuthenticated + "\n");
		if (Exception != null)
		{
			sb.Append("\t" + "Exception = " + Exception?.ToString() + "\n");
		}
		else
		{
			sb.Append("\t" + "Exception = null " + "\n");
		}

		if (Certificates is { Count: > 0 })
		{
			foreach (X509Certificate2 certificate in Certificates)
			{
				sb.Append("\t" + "Certificate Thumbprint = " + certificate.Thumbprint + "\n");
			}
		}
		else
		{
			// Reached when the collection is empty, even though it is not null.
			sb.Append("\t" + "Certificates = null " + "\n");
		}

		return sb.ToString();
	}

	public enum ErrorStateEnum
	{
		// No error occured
		Successful,

		NoAuthenticationCertificate,

		MultipleAuthenticationCertificates,

		WrongKeyContainerName,
		
		SigningError,

		VerificationError,

		AuthenticateFailure,

		Exception
	}
}
