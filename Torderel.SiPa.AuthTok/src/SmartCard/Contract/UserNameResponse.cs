using System;
using System.Text;
using Torderel.SiPa.AuthTok.Utilities;

namespace Torderel.SiPa.AuthTok.SmartCard.Contract;
/// <summary>
/// Result of a user name request; UserName is empty on every error state.
/// </summary>
public class UserNameResponse
{
	/// <summary>
	/// Use this ctor for a successful operation
	/// </summary>
	/// <param name="userName">name in alphanumeric form</param>
	public UserNameResponse(ErrorStateEnum errorState, string userName, Exception? exception)
	{
		ErrorState = errorState;
		UserName = userName;
		Exception = exception;
	}

	/// <summary>
	/// Gets the common name (commonName) from the Subject of the certificate.
	/// </summary>
	public string UserName { get; }

	/// <summary>
	/// Gets error state.
	/// </summary>
	public ErrorStateEnum ErrorState { get; }

	public Exception? Exception { get; }

	public override string ToString()
	{
		StringBuilder sb = new();
		sb.Append("\n\n");
		sb.Append("UserNameResponse:" + "\n");
		sb.Append("\t" + "ErrorState = " + ErrorState.ToString() + "\n");
		// Logs a SHA-512 hash of the name instead of the name itself, so logs can match users
		// without holding their names.
		string tumbPrint = ByteArrayExtensions.ToHexString(ByteArrayExtensions.ComputeSha512Hash(StringExtensions.ToBytesUtf8Decoded(UserName)));
		sb.Append("\t" + "UserName as Sha512 Hash = " + tumbPrint + "\n");
		if (Exception != null)
		{
			sb.Append("\t" + "Exception = " + Exception?.ToString() + "\n");
		}
		else
		{
			sb.Append("\t" + "Exception = null " + "\n");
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

		Exception
	}
}
