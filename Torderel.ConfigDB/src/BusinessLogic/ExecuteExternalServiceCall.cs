using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Torderel.ConfigDB.ServiceCallSystem;

namespace Torderel.ConfigDB.BusinessLogic
{
    internal class ExecuteExternalServiceCall
    {
        /// <summary>
        /// Any failure, including parse or conversion errors, comes back as the exception message,
        /// not a thrown exception.
        /// </summary>
        public string ExecuteServiceCall(string serviceCallDeclarartion)
        {
            try
            {
                return CreateServiceCallAndExecute(serviceCallDeclarartion);
            }
            catch (Exception exception)
            {
                return exception.Message;
            }
        }

        private static string CreateServiceCallAndExecute(string serviceCallDeclarartion)
        {
            string outputString = string.Empty;

            ServiceCallDeclaration serviceCallDeclaration = new ServiceCallDeclaration(serviceCallDeclarartion);
            // Text without a semicolon is not parsed and yields an empty result.
            if (serviceCallDeclaration.ParseServiceCallDeclaration())
            {
                // An unknown or abstract type, or one not derived from ServiceCallBase, gives null
                // and the next step then throws, returning that exception message.
                object serviceCallAsObject = CreateServiceCall(serviceCallDeclaration);

                SetPropertyValues(serviceCallAsObject, serviceCallDeclaration);

                ServiceCallBase serviceCall = (ServiceCallBase)serviceCallAsObject;
                ServiceCallRouter serverCallRouter = new ServiceCallRouter();
                outputString = serverCallRouter.BroadcastWithOutput(serviceCall);
            }

            return outputString;
        }

        private static object CreateServiceCall(ServiceCallDeclaration serviceCallDeclaration)
        {
            // Only types in the ServiceCalls namespace of this assembly can be created; the name
            // is case-sensitive.
            Type serviceCallType = Assembly.GetExecutingAssembly()
                .GetType("Torderel.ConfigDB.ServiceCalls." + serviceCallDeclaration.ServiceCallName);

            if (serviceCallType == null
                || serviceCallType.IsAbstract
                || !typeof(ServiceCallBase).IsAssignableFrom(serviceCallType))
            {
                return null;
            }

            return Activator.CreateInstance(serviceCallType);
        }

        private static void SetPropertyValues(object serviceCallAsObject, ServiceCallDeclaration serviceCallDeclaration)
        {
            Type serviceCallType = serviceCallAsObject.GetType();

            foreach (KeyValuePair<string, string> keyValuePair in serviceCallDeclaration.PropertyValuePairs)
            {
                string propertyName = keyValuePair.Key;
                string propertyValue = keyValuePair.Value;

                // An unknown property name returns null here and throws on the next line.
                PropertyInfo propInfo = serviceCallType.GetProperty(propertyName);

                Type propertyType = propInfo.PropertyType;
                string propertyTypeString = propertyType.ToString();

                // Values are converted with the invariant culture, so "1.5" parses as a decimal
                // number on every machine.
                object convertedValue = Convert.ChangeType(propertyValue, Type.GetType(propertyTypeString), CultureInfo.InvariantCulture);

                propInfo.SetValue(serviceCallAsObject, convertedValue, null);
            }
        }

        private class ServiceCallDeclaration
        {
            private readonly string serviceCallDeclarartion;

            public ServiceCallDeclaration(string serviceCallDeclarartion)
            {
                this.PropertyValuePairs = new Dictionary<string, string>();
                this.serviceCallDeclarartion = serviceCallDeclarartion;
            }

            public string ServiceCallName { get; private set; }

            public Dictionary<string, string> PropertyValuePairs { get; private set; }

            public bool ParseServiceCallDeclaration()
            {
                bool result = false;
                int indexOfColon = this.serviceCallDeclarartion.IndexOf(";", StringComparison.Ordinal);
                if(indexOfColon >= 0)
                {
                    var separatorsColons = new[] { ';' };
                    string[] splittedServiceCallDeclaration = serviceCallDeclarartion.Split(separatorsColons);
                    // Format is "Name;Prop=Value,Prop=Value"; text after a second semicolon is
                    // ignored.
                    this.ServiceCallName = splittedServiceCallDeclaration[0];

                    var separatorsComma = new[] { ',' };
                    splittedServiceCallDeclaration = splittedServiceCallDeclaration[1].Split(separatorsComma);
                    foreach (string propertyValuePair in splittedServiceCallDeclaration)
                    {
                        var separatorsEqual = new[] { '=' };
                        string[] splittedKeyValuePair = propertyValuePair.Split(separatorsEqual);
                        // Pairs without exactly one '=' are skipped silently; a repeated key
                        // throws from Add.
                        if(splittedKeyValuePair.GetLength(0) == 2)
                        {
                            string key = splittedKeyValuePair[0];
                            string value = splittedKeyValuePair[1];
                            this.PropertyValuePairs.Add(key, value);
                        }
                    }
                    result = true;
                }

                return result;
            }
        }
    }
}
