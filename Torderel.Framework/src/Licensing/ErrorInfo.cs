using System;
using System.Globalization;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Messages;

namespace Torderel.Framework.Licensing
{
    /// <summary>
    /// Wraps the original ErrorInfo.
    /// Licensing API v1.2
    /// 
    /// </summary>
    public class ErrorInfo
    {
		private uint number;
		private uint subNumber;
		private string message;
		private ErrorGroup group;
		private IMessageObject mo;

		/// <summary>
		/// Initializes a Class instance of type <see cref="T: Torderel.Framework.Licensing.ErrorInfo" />
		/// </summary>
		/// <param name="number">Error number as written on the TORDEREL SWITCH SERVER and the Licensce Server</param>
		/// <param name="subNumber">Sub number of the error if error has been occured more than one from the same kind.</param>
	    /// <param name="message">Running message of the error.</param>
		/// <param name="group">Error group of type ErrorGroup.</param>
	    public ErrorInfo(uint number, uint subNumber, string message, ErrorGroup group)
	    {
		    this.number = number;
			this.subNumber = subNumber;
		    this.message = message;
			this.group = group;
	    }

		/// <summary>
		/// Initializes a Class instance of type <see cref="T: Torderel.Framework.Licensing.ErrorInfo" />
		/// </summary>
		protected ErrorInfo()
		{
		}

		/// <summary>
		/// Gets the Number of the ErrorInfo.
		/// </summary>
		/// <value>The number.</value>
		public uint Number
		{
			get { return number; }
			protected set { number = value; }
		}


		/// <summary>
		/// Gets the SubNumber of ErrorInfo.
		/// </summary>
		/// <value>The SubNumber.</value>
		public uint SubNumber
		{
			get { return subNumber; }
			protected set { subNumber = value; }
		}


		/// <summary>
		/// Gets the Message of ErrorInfo.
		/// </summary>
		/// <value>The Message.</value>
		public string Message
		{
			get { return message; }
			protected set { message = value; }
		}


		/// <summary>
		/// Gets the Group of ErrorInfo.
		/// </summary>
		public ErrorGroup Group
		{
			get { return group; }
			protected set { group = value; }
		}

		/// <summary>
		/// Creates message object from error info.
		/// </summary>
		/// <param name="msgManager">The message manager used to create the message object.</param>
		/// <returns>The message object describing the error.</returns>
		public IMessageObject ToMessageObject([NotNull] IMessageManager msgManager)
		{
			Guard.ArgumentNotNull(msgManager, "msgManager");

			// Each call creates a new message object and overwrites the cached field; earlier
			// results are not reused.
			mo = msgManager.CreateMessageObject("CreateMsgObj");
			// For number 12 and sub number 3 this yields "LK012/3"; a sub number of 0 yields just
			// "LK012".
			mo.Identification = "LK0" + Number.ToString(CultureInfo.CurrentCulture);
			if (SubNumber != 0)
			{
				mo.Identification += "/" + SubNumber.ToString(CultureInfo.CurrentCulture);
			}
			mo.Title = "Torderel.Framework.Licensing";
			bool whiteSpaceFound = false;
			// This counts the characters of the first word. A null message throws here.
			int posStart = 0;
			foreach (char ch in this.message)
			{
				if(Char.IsWhiteSpace(ch))
				{
					whiteSpaceFound = true;
					break;
				}
				posStart += 1;
			}
			if(whiteSpaceFound)
			{			
				bool charFound = false;
				int posEnd = posStart;
				// This skips the whitespace run after the first word, so "E42   Licence missing"
				// becomes "Licence missing".
				foreach (char ch in this.message.Substring(posStart, this.message.Length - posStart))
				{
					if(!Char.IsWhiteSpace(ch))
					{
						charFound = true;
						break;
					}				
					posEnd += 1;
				}

				// A message that is only the first word plus trailing spaces has nothing after it,
				// so the full text is kept.
				if (charFound)
				{
					mo.Text = this.message.Substring(posEnd, this.message.Length - posEnd);
				}
				else
				{
					mo.Text = this.message;
				}
			}
			else
			{
				// A message with no whitespace is one word and is shown whole.
				mo.Text = this.message;
			}

			mo.Severity = "Error";
			mo.Category = "Torderel.Framework.Licensing.Error";

			return mo;
		}
    }
}
