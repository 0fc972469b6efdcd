using System;

namespace Torderel.Framework.Licensing
{
    /// <summary>
    ///  Provides information about an Office.
    ///  Licensing API v1.2
    /// 
    /// </summary>
    public class OfficeInfo
    {
		/// <summary>
		/// Starts as empty rather than null, but the protected setter can still set null.
		/// </summary>
		private string officeAddress = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="OfficeInfo"/> class.
        /// </summary>
        protected OfficeInfo()
        {
        }

        /// <summary>
        /// Gets the SWM-Id of the office.
        /// </summary>
        /// <value>The SWM-Id.</value>
        public uint MasterSwmId { get; protected set; }


        /// <summary>
        /// Gets the Type of the Member.
        /// </summary>
        /// <value>The Member-Type of class <see cref="MemberType"/>.</value>
        public MemberType MemberType { get; protected set; }


        /// <summary>
        /// Gets the Id of the member.
        /// </summary>
        /// <value>The Member-Id.</value>
        public uint MemberId { get; protected set; }


        /// <summary>
        /// Gets the Id of an Office.
        /// </summary>
        /// <value>The Office-Id.</value>
        public uint OfficeId { get; protected set; }


        /// <summary>
        /// Gets the number of workstations for the office.
        /// </summary>
        /// <value>The number of workstations.</value>
        public uint PCCount { get; protected set; }

		/// <summary>
		/// Gets the address of the office administrator.
		/// </summary>
		public string OfficeAddress
		{
			get { return officeAddress; }
			protected set { officeAddress = value; }
		}

		/// <summary>
		/// Gets the errorinfo.
		/// </summary>
		public ErrorInfo ErrorInfo { get; protected set; }
	}
}
