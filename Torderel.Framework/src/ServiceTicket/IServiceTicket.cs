using Torderel.Framework.PresentationModel;
using System.Collections.Generic;
using Torderel.Framework.ServiceBus.Contracts;
using System.Diagnostics.CodeAnalysis;
using Torderel.Framework.Diagnostics;
using System;
using System.Globalization;

namespace Torderel.Framework.ServiceTicket
{
    /// <summary>
    /// Define keys values for ServiceTicket
    /// </summary>
    public static class ServiceTicketKeys
    {
        /// <summary>
        /// Routing info for the servicepool db
        /// </summary>
        public const string ServiceTicketRoutingInfo = "ServiceTicketRoutingInfo";

        /// <summary>
        /// Define the key of the product name
        /// </summary>
        public const string ProductName = "ProductName";

        /// <summary>
        /// Define the key of the service contact name
        /// </summary>
        public const string ServiceContactName = "ServiceContactName";

        /// <summary>
        /// Provide key for component name
        /// </summary>
        public const string ComponentName = "ComponentName";

        /// <summary>
        /// Specifies version of the product, that creates the service ticket.
        /// </summary>
        public const string ProductVersion = "ProductVersion";

        /// <summary>
        /// Specifies version of a component of the product, that creates the service ticket.
        /// </summary>
        public const string ComponentVersion = "ComponentVersion";

        /// <summary>
        /// Composition of product name and component name in the form: ProductName/ComponentName
        /// </summary>
        public const string CompProdName = "CompProdName";
       
        /// <summary>
        /// Composition of product name and component version in the form ProductVersion/ComponentVersion.
        /// </summary>
        public const string CompProdVersion = "CompProdVersion";
    }

    /// <summary>
    /// Provides the ability to send tickets to the service center including a presentation of the
    /// underlying exceptions and user information.
    /// </summary>
    public interface IServiceTicket
    {
        /// <summary>
        /// Presents the contacts and community monitor page
        /// </summary>
        /// <param name="uiCulture">the ui-culture</param>
        /// <returns>the presetation</returns>
        IPresentation GetPresentation(CultureInfo uiCulture);

        /// <summary>
        /// Creates an exception ticket.
        /// </summary>
        /// <param name="infoText">Additional info about the ticket.</param>
        /// <param name="exception">The exception, its information should be part of the ticket</param>
        /// <param name="values">additional key values for the ticket</param>
        void CreateExceptionTicket(string infoText, Exception exception, IDictionary<string, string> values);

        /// <summary>
        /// Creates a ticket with the given paramter.
        /// </summary>
        /// <param name="infoText">Additional info about the ticket.</param>
        /// <param name="values">additional key values for the ticket</param>
        void CreateTicket(string infoText, IDictionary<string, string> values);
    }
}
