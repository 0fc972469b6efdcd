/*
 * Converts the message manager's configuration between its live form and its XML-serializable
 * shape. The live form is a list of provider setups with parameter dictionaries. The constructor
 * taking an object reads a MessageManagerSetupXml and treats missing provider or parameter arrays
 * as empty. GetConfigurationData builds the XML shape back and turns every parameter value into a
 * string. After a round trip through XML, every parameter value is therefore a string, whatever
 * type it had before.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Messages
{
    /// <summary>
    /// The message manager's configuration (section <c>Torderel.Framework.Messages.MessageManagerSetup</c>): the message
    /// providers it builds at its start, each by its key, the type catalog key of its type and its custom parameters
    /// (<see cref="MessageProviderCustomParameterKeys"/>):
    /// <code>
    /// &lt;messageManager&gt;&lt;messageProviders&gt;
    ///   &lt;messageProvider key=".." typeKeyRef="Torderel.Framework.Messages.XmlMessageProvider"&gt;
    ///     &lt;customParameters&gt;&lt;customParameter key="fileNameBase" value=".."/&gt;&lt;/customParameters&gt;
    ///   &lt;/messageProvider&gt;
    /// &lt;/messageProviders&gt;&lt;/messageManager&gt;
    /// </code>
    /// </summary>
    [ConfigurationSerializable(typeof(MessageManagerSetupXml))]
    public sealed class MessageManagerSetup : IConfigurationSerializable
    {
        /// <summary>
        /// MessageProviders exposes this list itself, so callers add and remove providers on it
        /// directly. GetConfigurationData writes out exactly what it holds.
        /// </summary>
        private readonly List<MessageProviderSetup> providers = new List<MessageProviderSetup>();

        public MessageManagerSetup()
        {
        }

        /// <summary>
        /// A null argument is rejected by the guard first. Any object other than a
        /// MessageManagerSetupXml raises a ConfigurationException that names its type.
        /// </summary>
        public MessageManagerSetup([NotNull] object data)
        {
            Guard.ArgumentNotNull(data, "data");
            var setupXml = data as MessageManagerSetupXml;
            if (setupXml == null)
            {
                throw new ConfigurationException("Not supported serialization type: " + data.GetType());
            }

            // A document without a messageProviders element leaves the list empty instead of
            // failing.
            foreach (MessageProviderSetupXml provider in setupXml.MessageProviders ?? new MessageProviderSetupXml[0])
            {
                // ToDictionary throws on two custom parameters with the same key or on one whose
                // key is null, so such an entry makes the whole setup fail to load.
                this.providers.Add(new MessageProviderSetup
                {
                    Key = provider.Key,
                    TypeKeyRef = provider.TypeKeyRef,
                    CustomParameters = (provider.CustomParameters ?? new ConfigurationModel.CustomParameterXml[0]).ToDictionary(p => p.Key, p => (object)p.Value)
                });
            }
        }

        public IList<MessageProviderSetup> MessageProviders
        {
            get { return this.providers; }
        }

        /// <summary>
        /// Every provider must have a non-null CustomParameters dictionary here. Convert.ToString
        /// turns each value into text, and a null value becomes an empty string.
        /// </summary>
        object IConfigurationSerializable.GetConfigurationData()
        {
            return new MessageManagerSetupXml
            {
                MessageProviders = this.providers.Select(p => new MessageProviderSetupXml
                {
                    Key = p.Key,
                    TypeKeyRef = p.TypeKeyRef,
                    CustomParameters = p.CustomParameters.Select(c => new ConfigurationModel.CustomParameterXml { Key = c.Key, Value = Convert.ToString(c.Value) }).ToArray()
                }).ToArray()
            };
        }
    }

    /// <summary>A configured message provider.</summary>
    public sealed class MessageProviderSetup
    {
        public MessageProviderSetup()
        {
            // Starts with an empty dictionary, so a setup built in code can add parameters without
            // creating one first.
            CustomParameters = new Dictionary<string, object>();
        }

        public string Key { get; set; }

        public string TypeKeyRef { get; set; }

        public IDictionary<string, object> CustomParameters { get; set; }
    }

    [Serializable]
    [XmlRoot("messageManager")]
    public class MessageManagerSetupXml
    {
        [XmlArray("messageProviders")]
        [XmlArrayItem("messageProvider")]
        public MessageProviderSetupXml[] MessageProviders { get; set; }
    }

    [Serializable]
    public class MessageProviderSetupXml
    {
        [XmlAttribute("key")]
        public string Key { get; set; }

        [XmlAttribute("typeKeyRef")]
        public string TypeKeyRef { get; set; }

        [XmlArray("customParameters")]
        [XmlArrayItem("customParameter")]
        public ConfigurationModel.CustomParameterXml[] CustomParameters { get; set; }
    }
}
