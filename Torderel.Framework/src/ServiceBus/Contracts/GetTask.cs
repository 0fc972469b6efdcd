namespace Torderel.Framework.ServiceBus.Contracts
{
	using System.Runtime.Serialization;
	using System;
	using System.Collections.Generic;


	/// <summary>
	/// Represents a task.
	/// </summary>
	[DataContract( Namespace = "http://xml.servicebus.example/Framework/ServiceBus/Contracts/V01" )]
	[DsbKnownType]
	public class GetTask : BusinessObject, ITaskBusinessObject
	{

		private IList<TaskLink> _links;
		private IList<int> _employees;

		/// <summary>
		/// Gets or sets an ID for Tasks.
		/// </summary>
		[DataMember]
		public string TaskId { get; set; }

		/// <summary>
		/// Gets or sets an Body for Tasks.
		/// </summary>
		[DataMember]
		public string Body { get; set; }

		/// <summary>
		/// Gets or sets an Subject for Tasks.
		/// </summary>
		[DataMember]
		public string Subject { get; set; }

		/// <summary>
		/// Gets or sets an schedule due for Tasks.
		/// </summary>
		[DataMember]
		public DateTime? Due { get; set; }

		/// <summary>
		/// Gets or sets an schedule start for Tasks.
		/// </summary>
		[DataMember]
		public DateTime? ScheduleStart { get; set; }

		/// <summary>
		/// Gets or sets an schedule finish for Tasks.
		/// </summary>
		[DataMember]
		public DateTime? ScheduleFinish { get; set; }

		/// <summary>
		/// Gets or sets whether a reminder is set for Tasks.
		/// </summary>
		[DataMember]
		public bool Reminder { get; set; }

		/// <summary>
		/// Erinnerung wann.
		/// </summary>
		[DataMember]
		public DateTime? ReminderDate { get; set; }

		/// <summary>
		/// Gets or sets erstellungsdatum.
		/// </summary>
		[DataMember]
		public DateTime? CreatedDate { get; set; }

		/// <summary>
		/// Gets or sets Verantwortlicher der Erstellung.
		/// </summary>
		[DataMember]
		public long? CreatedBy { get; set; }

		/// <summary>
		/// Gets or sets schedulewoek.
		/// </summary>
		[DataMember]
		public int ScheduledWorkComplete { get; set; }

		/// <summary>
		/// Employees .
		/// </summary>
		[DataMember]
		public IList<int> Employees
		{
			// Read-only and created lazily, so callers never see null and must add to the list
			// rather than replace it.
			get { return this._employees ?? ( this._employees = new List<int>() ); }
		}

		/// <summary>
		/// Gets or sets clientid
		/// </summary>
		[DataMember]
		public long? ClientId
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets Priority
		/// </summary>
		[DataMember]
		public string Priority
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets State
		/// </summary>
		[DataMember]
		public string State
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets Type
		/// </summary>
		[DataMember]
		public string Type
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets links
		/// </summary>
		[DataMember]
		public IList<TaskLink> Links
		{
			// Created lazily on first read and never null; entries are added to the returned list.
			get { return this._links ?? ( this._links = new List<TaskLink>() ); }
		}

		/// <summary>
		/// Gets or sets the task id of the request.
		/// </summary>
		[DataMember]
		public long RequestTaskId { get; set; }

		/// <summary>
		/// Gets or sets the client id of the request.
		/// </summary>
		[DataMember]
		public long RequestClientId { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the request was executed.
		/// </summary>
		[DataMember]
		public bool IsRequestExecuted { get; set; }

		/// <summary>
		/// Gets or sets client guid
		/// </summary>
		[DataMember]
		public string ClientGuid
		{
			get;
			set;
		}
	}
}
