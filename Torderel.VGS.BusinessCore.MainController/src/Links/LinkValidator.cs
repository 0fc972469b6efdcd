using Torderel.VGS.Data;
using System;
using Torderel.VGS.DataContracts;
using Torderel.Framework.WorkItemModel;

namespace Torderel.VGS.BusinessCore.MainController.Links
{


    /// <summary>
    /// This class provides a method to check the validity of a link by its function key.
    /// </summary>
    public class LinkValidator
    {
        private readonly WorkItem workItem;

        private TemplateLink template;
        private DocumentLink document;

        /// <summary>
        /// Each checker is created on first use and kept, so its availability cache lasts as long
        /// as this validator.
        /// </summary>
        private TemplateLink Template => this.template ?? (this.template = new TemplateLink(this.workItem));
        private DocumentLink Document => this.document ?? (this.document = new DocumentLink(this.workItem));

        /// <summary>
        /// Creates a new instance of <see cref="LinkValidator"/> class.
        /// </summary>
        /// <param name="workItem">
        /// The current workitem.
        /// </param>
        public LinkValidator(WorkItem workItem)
        {
            this.workItem = workItem;
        }

        /// <summary>
        /// Determines the availibility for the given function key.
        /// </summary>
        /// <param name="callingFunction">
        /// An instance of type <see cref="CallingFunction"/> whose function key needs to be determined.
        /// </param>
        /// <returns>
        /// The availability of the given link.
        /// </returns>
        public LinkAvailability GetAvailability(CallingFunction callingFunction)
        {
            // A null function makes the key null and falls to default, so it counts as Available,
            // like unknown keys.
            switch (callingFunction?.FunctionKey)
            {
                case "VGS00003":
                    return this.Document.GetAvailability(callingFunction);
                case "BOP00001":
                    return this.Template.GetAvailability(callingFunction);
                case "VGS00008":
                    // ProcessLink is static and keeps no cache, so it is evaluated on every call.
                    return ProcessLink.GetAvailability(callingFunction);
                default:
                    return LinkAvailability.Available;
            }
        }

        /// <summary>
        /// Undefined is dropped by AddAvailabilityToCache. NotSaved entries expire after 30 seconds
        /// and are then checked again.
        /// </summary>
        public void SetDocumentAvailability(Guid guid, LinkAvailability availability)
        {
            this.Document.AddAvailabilityToCache(guid, availability);
        }
    }
}
