namespace Torderel.Framework.RemoteServiceModel
{
	using System;
	using System.Runtime.Serialization;
	using System.ServiceModel;
	using Torderel.Framework.Collections;
	using Torderel.Framework.Diagnostics;
	using Torderel.Framework.RemoteServices.Logging;
	using Torderel.Framework.WorkItemModel;
	using Guard = Torderel.Framework.Diagnostics.Guard;

	/// <summary>
	/// RemoteServiceExceptionDetail is a common object for exception transfer over WCF services.
	/// </summary>
	[DataContract(Name = "RemoteServiceFaultDetail", Namespace = "http://xml.torderel.example/Framework/RemoteServiceModel/FaultDetail/v01")]
	[Serializable]
	public class RemoteServiceExceptionDetail : IExtensibleDataObject
	{
		/// <summary>
		/// System.Runtime.Serialization.ExtensionDataObject wrapper.
		/// </summary>
		[NonSerialized]
		private ExtensionDataObject extensionDataObject;

		/// <summary>
		/// Every constructor ends with an empty-string id and Middle priority unless told
		/// otherwise.
		/// </summary>
		public RemoteServiceExceptionDetail()
			: this(string.Empty, 0L, null, (Uri)null)
		{
		}

		public RemoteServiceExceptionDetail(string id)
		: this(id, 0L, null, (Uri)null)
		{
		}

		public RemoteServiceExceptionDetail(
			[CanBeNull] string id,
			long reasonId,
			string requestId,
			Uri helpLink)
		{
			// Null id is stored as an empty string, so Id is never null after construction.
			this.Id = id ?? string.Empty;
			this.ReasonId = reasonId;
			this.RequestId = requestId;
			this.HelpLink = helpLink;
			// Stored as an int so the enum's type is not part of the data contract.
			this.ExceptionMessagePriority = (int)Torderel.Framework.Diagnostics.ExceptionMessagePriority.Middle;
		}

		/// <summary>
		/// Null or empty help link becomes null; any other text must be an absolute URI or the Uri
		/// constructor throws.
		/// </summary>
		public RemoteServiceExceptionDetail(
			string id,
			long reasonId,
			string requestId,
			[CanBeNull] string helpLink)
			: this(id, reasonId, requestId, string.IsNullOrEmpty(helpLink) ? null : new Uri(helpLink))
		{
		}

		/// <summary>
		/// Gets or sets the Id which has caused the Exception.
		/// </summary>
		[DataMember(IsRequired = true, EmitDefaultValue = false)]
		public string Id { get; set; }

		/// <summary>
		/// Gets or sets the ReasonId which has caused the Exception.
		/// </summary>
		[DataMember(IsRequired = true)]
		public long ReasonId { get; set; }

		/// <summary>
		/// Used to look up the server-side log entries for this fault.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public string RequestId { get; set; }

		[DataMember(EmitDefaultValue = false, Order = 3)]
		public Uri HelpLink { get; set; }

		/// <summary>
		/// Server to read the log from; empty means the local machine.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public string ServerName { get; set; }

		/// <summary>
		/// Zero is not emitted, so a missing value reads back as 0.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public int ExceptionMessagePriority { get; set; }

		/// <summary>
		/// Gets or sets the ExtensionData.
		/// </summary>
		/// <value><see cref="System.Runtime.Serialization.ExtensionDataObject"/>.</value>
		public ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataObject;
			}

			set
			{
				this.extensionDataObject = value;
			}
		}
	}
}
