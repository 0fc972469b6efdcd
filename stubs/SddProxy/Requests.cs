// Stand-in for the SDD data service's client plug-in (Torderel.Sdd.Data.ClientPlugIn): the concrete
// requests and responses of Torderel.Sdd.Data.ClientInterfaces and the request helper that builds them.
namespace Torderel.Sdd.Data.ClientPlugIn
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;
    using Torderel.Sdd.Data.ClientInterfaces;

    /// <summary>A request: contract, data environment, interface and method, parameters and data.</summary>
    [Serializable]
    public sealed class SddRequest : Request
    {
        private readonly Dictionary<string, string> parameters = new Dictionary<string, string>(StringComparer.Ordinal);
        private readonly string identifier = Guid.NewGuid().ToString();

        public override string Identifier
        {
            get { return this.identifier; }
        }

        public override string ContractIdentifier { get; set; }

        public override string DataEnvironmentIdentifier { get; set; }

        public override string InterfaceName { get; set; }

        public override string Method { get; set; }

        public override string Data { get; set; }

        public override void Set<T>(T payload, XmlSerializer serializerToUse)
        {
            XmlSerializer serializer = serializerToUse ?? new XmlSerializer(typeof(T));
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, payload);
                this.Data = writer.ToString();
            }
        }

        public override void SetParameter(string parameterName, string parameterValue)
        {
            this.parameters[parameterName] = parameterValue;
        }

        public override ReadOnlyCollection<string> GetParameterNames()
        {
            return new List<string>(this.parameters.Keys).AsReadOnly();
        }

        public override string GetParameter(string parameterName)
        {
            string value;
            return this.parameters.TryGetValue(parameterName, out value) ? value : null;
        }
    }

    /// <summary>A response holding an XML payload; no payload means no data.</summary>
    [Serializable]
    public sealed class SddResponse : Response
    {
        private readonly string payload;
        private readonly bool hasData;
        private readonly List<ResponseMessage> messages = new List<ResponseMessage>();
        private MemoryStream stream;

        public SddResponse(string payload, bool hasData)
        {
            this.payload = payload;
            this.hasData = hasData && payload != null;
        }

        public override bool HasData
        {
            get { return this.hasData; }
        }

        [Obsolete("Use the Response.CreateReader() method to access XML data.")]
        public override string Data
        {
            get { return this.payload; }
        }

        public override ReadOnlyCollection<ResponseMessage> Messages
        {
            get { return this.messages.AsReadOnly(); }
        }

        public override Stream ReadStream
        {
            get
            {
                if (this.stream == null)
                {
                    this.stream = new MemoryStream(Encoding.UTF8.GetBytes(this.payload ?? string.Empty), false);
                }

                return this.stream;
            }
        }

        public override XmlReader CreateReader()
        {
            return XmlReader.Create(new StringReader(this.payload ?? string.Empty));
        }

        public override T Get<T>()
        {
            if (this.payload == null)
            {
                return default(T);
            }

            // The serializer is generated here (the overrides constructor does not look for the
            // pre-generated serializers the contracts' [XmlSerializerAssembly] names, which are not
            // built from this source tree).
            using (XmlReader reader = this.CreateReader())
            {
                return (T)new XmlSerializer(typeof(T), new XmlAttributeOverrides()).Deserialize(reader);
            }
        }

        public override string GetPayloadHash()
        {
            using (var sha = System.Security.Cryptography.SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(this.payload ?? string.Empty)));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.stream != null)
            {
                this.stream.Dispose();
                this.stream = null;
            }
        }
    }

    /// <summary>Builds the requests of the standard interfaces.</summary>
    public sealed class RequestHelper : IRequestHelper
    {
        public const string DefaultDataEnvironment = "Torderel.DataEnvironment.Default";

        public Request CreateRequest()
        {
            return new SddRequest { DataEnvironmentIdentifier = DefaultDataEnvironment };
        }

        public Request CreateRequest(string contractIdentifier, string dataEnvironmentIdentifier)
        {
            return new SddRequest { ContractIdentifier = contractIdentifier, DataEnvironmentIdentifier = dataEnvironmentIdentifier };
        }

        public Request CreateRequest(string contractIdentifier, string dataEnvironmentIdentifier, string interfaceName, string method)
        {
            Request request = this.CreateRequest(contractIdentifier, dataEnvironmentIdentifier);
            request.InterfaceName = interfaceName;
            request.Method = method;
            return request;
        }

        public Request CreateDataObjectCollectionAccessReadRequest(string elementName, string contractIdentifier, string dataEnvironmentIdentifier, string filterExpression)
        {
            return this.Create(StandardInterfaces.ObjectCollectionAccess.InterfaceName, StandardInterfaces.ObjectCollectionAccess.Methods.Read, elementName, contractIdentifier, dataEnvironmentIdentifier, filterExpression);
        }

        public Request CreateDataObjectAccessReadRequest(string elementName, string contractIdentifier, string dataEnvironmentIdentifier, string filterExpression)
        {
            return this.Create(StandardInterfaces.ObjectAccess.InterfaceName, StandardInterfaces.ObjectAccess.Methods.Read, elementName, contractIdentifier, dataEnvironmentIdentifier, filterExpression);
        }

        public Request CreateDataObjectAccessWriteRequest(string elementName, string contractIdentifier, string dataEnvironmentIdentifier, string data)
        {
            return this.CreateDataObjectAccessWriteRequest(elementName, contractIdentifier, dataEnvironmentIdentifier, data, null);
        }

        public Request CreateDataObjectAccessWriteRequest(string elementName, string contractIdentifier, string dataEnvironmentIdentifier, string data, IDictionary<string, string> customData)
        {
            Request request = this.CreateRequest(contractIdentifier, dataEnvironmentIdentifier, StandardInterfaces.ObjectAccess.InterfaceName, StandardInterfaces.ObjectAccess.Methods.Write);
            request.SetParameter(StandardParameterNames.ElementName, elementName);
            request.Data = data;
            if (customData != null)
            {
                foreach (KeyValuePair<string, string> pair in customData)
                {
                    request.SetParameter(pair.Key, pair.Value);
                }
            }

            return request;
        }

        private Request Create(string interfaceName, string method, string elementName, string contractIdentifier, string dataEnvironmentIdentifier, string filterExpression)
        {
            Request request = this.CreateRequest(contractIdentifier, dataEnvironmentIdentifier, interfaceName, method);
            request.SetParameter(StandardParameterNames.ElementName, elementName);
            request.SetParameter(StandardParameterNames.FilterExpression, filterExpression ?? string.Empty);
            return request;
        }
    }
}
