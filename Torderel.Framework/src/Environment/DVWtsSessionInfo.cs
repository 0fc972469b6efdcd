using System;
using System.Text;

namespace Torderel.Framework.Environment
{
	/// <summary>
	/// Describes a terminal session.
	/// </summary>
	public class DVWtsSessionInfo : IDVWtsSessionInfo
	{
		/// <summary>
		/// Identifier for the session.
		/// </summary>
		uint sessionId;

		/// <summary>
		/// Name of the window station associated with the session.
		/// </summary>
		string winStationName;

		/// <summary>
		/// State of the session.
		/// </summary>
		DVWtsConnectstate state;		// Muss nicht 'DVWtsConnectstate', sondern kann auch direkt 'int' sein, 
										// aber ermöglicht die saubere Anzeige von Enumerations im Debugger
		/// <summary>
		/// Identifier for the session.
		/// </summary>
		public uint SessionId
		{
			get
			{
				return sessionId;
			}
			set
			{
				this.sessionId = value;
			}
		}

		/// <summary>
		/// Name of the window station associated with the session.
		/// </summary>
		public string WinStationName
		{
			get
			{
				return winStationName;
			}
			set
			{
				winStationName = value;
			}
		}

		/// <summary>
		/// State of the session.
		/// </summary>
		public DVWtsConnectstate State
		{
			get
			{
				return state;
			}
			set
			{
				state = value;
			}
		}

		#region Extension
		/// <summary>
		/// Stringdarstellung.
		/// </summary>
		/// <returns>String.</returns>
		public override string ToString()
		{
			var strRet = new StringBuilder("", 100);

			// The XML-like text holds all three fields that Equals compares, so GetHashCode can be
			// based on it.
			strRet.AppendFormat("{0}{1}{2}", "<sessionId>", sessionId.ToString(), "</sessionId>");
			strRet.AppendFormat("{0}{1}{2}", "<winStationName>", winStationName, "</winStationName>");
			strRet.AppendFormat("{0}{1}{2}", "<state>", state.ToString(), "</state>");

			return strRet.ToString();
		}

		/// <summary>
		/// Hash darstellung.
		/// </summary>
		/// <returns>int.</returns>
		public override int GetHashCode()
		{
			// Equal instances produce the same text and so the same hash; a null winStationName
			// appends nothing.
			return this.ToString().GetHashCode();
		}

		/// <summary>
		/// This instance and other object equals.
		/// </summary>
		/// <param name="obj">The object to compare with.</param>
		/// <returns>bool</returns>
		public override bool Equals(object obj)
		{
			// The same reference is equal at once.
			if (obj == this)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			var rightObj = obj as DVWtsSessionInfo;
			if (rightObj == null)
			{
				return false;
			}
			// The string == operator compares values, so two names with the same text count as
			// equal.
			if (rightObj.sessionId == this.sessionId
				&& rightObj.winStationName == this.winStationName
				&& rightObj.state == this.state)
			{
				return true;
			}

			return false;
		}
		#endregion
	}
}
