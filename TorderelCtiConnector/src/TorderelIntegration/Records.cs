using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace TorderelIntegration
{
    /// <summary>
    /// One contact found for a number in one replicated data source.
    /// </summary>
    public class SearchNumberMatchRecord
    {
        public string ReplicatorId { get; set; } = "";
        public Dictionary<string, object> RecognitionFields { get; set; } = new Dictionary<string, object>();
    }

    /// <summary>
    /// A replicated data source (integration) with its field layout, notification template and
    /// scripts.
    /// </summary>
    public class ReplicatorInfoRecord
    {
        public string ReplicatorId { get; set; } = "";
        public string ApplicationName { get; set; } = "";
        public JObject? WizardSettings { get; set; }
        public List<DatasourceFieldRecord> DatasourceFields { get; set; } = new List<DatasourceFieldRecord>();
        public NotificationTemplateRecord NotificationTemplate { get; set; } = new NotificationTemplateRecord();
        public List<JObject> Scripts { get; set; } = new List<JObject>();
    }

    /// <summary>
    /// A field of a data source; FieldDefinition, when set, computes the value from other fields
    /// ("$(Field)", "$LEFT(Field,n)", "$RIGHT(Field,n)").
    /// </summary>
    public class DatasourceFieldRecord
    {
        public string FieldLabel { get; set; } = "";
        public string FieldType { get; set; } = "";
        public string FieldDefinition { get; set; } = "";
    }

    public class NotificationTemplateRecord
    {
        public string Header { get; set; } = "";
        public List<string> Body { get; set; } = new List<string>();
    }

    /// <summary>
    /// Web page scripts carry a hash of their address so the receiver can tell the address was
    /// not changed on the way.
    /// </summary>
    public static class WebpageHash
    {
        public static string AddHashForWebScript(string aWebPage)
        {
            if (string.IsNullOrEmpty(aWebPage))
                return aWebPage;
            using (SHA256 sha = SHA256.Create())
            {
                string hash = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(aWebPage))).Replace("-", "").ToLowerInvariant();
                return aWebPage + (aWebPage.Contains("?") ? "&" : "?") + "hash=" + hash;
            }
        }
    }
}
