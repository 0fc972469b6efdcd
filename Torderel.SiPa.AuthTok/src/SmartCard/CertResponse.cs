namespace Torderel.SiPa.AuthTok.SmartCard;

using System.Security.Cryptography.X509Certificates;
using System.Text;

public class CertResponse
{
    /// <summary>
    /// A single certificate always means success; Certificate then returns it.
    /// </summary>
    public CertResponse( X509Certificate2 certificate )
    {
        this.ErrorState = ErrorStateEnum.Successful;

        this.Certificates = new X509Certificate2Collection { certificate };
    }

    /// <summary>
    ///     Constructs a certificate response object.
    /// </summary>
    /// <param name="errorStateEnum">An error state.</param>
    /// <param name="certificates">Multiple certificates.</param>
    public CertResponse( ErrorStateEnum errorStateEnum, X509Certificate2Collection certificates )
    {
        this.ErrorState   = errorStateEnum;
        this.Certificates = certificates;
    }

    public ErrorStateEnum ErrorState { get; }

    /// <summary>
    /// Certificate is non-null only when the collection holds exactly one entry, so it is null for
    /// the MultipleCertificates state.
    /// </summary>
    public X509Certificate2 Certificate => this.Certificates is { Count: 1 } ? this.Certificates[0] : null;

    public X509Certificate2Collection Certificates { get; }

    /// <summary>
    /// Logs only the thumbprint, never any key material.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();

        sb.Append( "\n\n" );
        sb.Append( $"{nameof( CertResponse )}:\n" );
        sb.Append( $"\tErrorState = {this.ErrorState}\n" );

        if ( this.Certificate != null )
        {
            sb.Append( $"\tCertificate Thumbprint = {this.Certificate.Thumbprint}\n" );
        }
        else
        {
            sb.Append( "\tCertificate = null \n" );
        }

        return sb.ToString();
    }

    public enum ErrorStateEnum
    {
        Successful,
        NoCertificate,
        MultipleCertificates
    }
}
