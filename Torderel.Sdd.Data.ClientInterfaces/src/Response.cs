using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml;

namespace Torderel.Sdd.Data.ClientInterfaces
{
	/// <summary>
	/// Represents an answer of the data server to a <see cref="Request"/>. 
	/// </summary>
	/// <remarks>
	/// This base class does not distinguish between Xml and serialized response objects.
	/// Concrete implementations must therefore implement an error detection for the respective Response type in <see cref="HasError"/>.
	/// </remarks>
	[System.Serializable]
	public abstract class Response : IDisposable
	{
		/// <summary>
		/// Returns <c>true</c> if response contains data.
		/// </summary>
		public abstract bool HasData
		{
			// The base class does not detect errors. Each concrete response decides this, so
			// HasData says nothing about success.
			get;
		}

		/// <summary>
		/// Gets response data.
		/// </summary>
		[System.Obsolete("Use the Response.CreateReader() method to access XML data.")]
		public abstract string Data
		{
			// Kept only for old callers. New code reads through CreateReader, Get<T> or
			// ReadStream.
			get;
		}

		/// <summary>
		/// Returns an <see cref="System.Xml.XmlReader"/> representing the response data.
		/// </summary>
		/// <returns>An <see cref="System.Xml.XmlReader"/> over the response data.</returns>
		public abstract XmlReader CreateReader();

		/// <summary>
		/// Returns the first object of type T contained in the response payload.
		/// </summary>
		/// <typeparam name="T">Type of object to return.</typeparam>
		/// <returns>Object of type T contained in the response payload.</returns>
		public abstract T Get<T>();

		/// <summary>
		/// Gets response messages.
		/// </summary>
		public abstract ReadOnlyCollection<ResponseMessage> Messages
		{
			get;
		}
		
		/// <summary>
		/// Gets the hash value over the payload if available.
		/// </summary>
		/// <returns>A hash value or null.</returns>
		/// <remarks>
		/// <para>
		/// Note that the hash value is based a specific type of data, e.g. the JetCom Mapper V3 provides an MD5 checksum
		/// over the serialized XDAT structure (exluding <c>DATA_MODE</c> and version information).
		/// </para>
		/// <para>
		/// The calling component is responsible for knowing that protocol as well as the appropriate hashing algorithm.
		/// There is no magic way how the response instance determines which hash value is returned.
		/// </para>
		/// </remarks>
		public abstract string GetPayloadHash();

		/// <summary>
		/// Gets the stream over the response data.
		/// </summary>
		public abstract Stream ReadStream
		{
			// The stream belongs to the response. Read it fully before disposing, because Dispose
			// releases it.
			get;
		}

		/// <summary>
		/// Disposes the response and the underlying data stream.
		/// Call this method when you are sure that you don't need the data stream anymore, for example
		/// after having read binary data from the stream.
		/// </summary>
		public void Dispose()
		{
			// Dispose(true) releases managed and unmanaged resources. SuppressFinalize then stops
			// the finalizer, so Dispose(false) never runs after an explicit Dispose.
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Implements dispose by releasing resources and calling base dispose method. If disposing = false it must only release unmanaged resources.
		/// </summary>
		/// <param name="disposing">Determines whether the method call comes from a Dispose method (its value is true) or from the finalizer (in this case its value is false)</param>
		protected abstract void Dispose(bool disposing);

		/// <summary>
		/// The destructor calls the Dispose method to cleanup unmanaged resources.
		/// </summary>
		~Response()
		{
			// On the finalizer path, other managed objects may already be finalized. Overrides
			// must therefore touch only unmanaged resources when disposing is false.
			this.Dispose(false);
		}

	}
}
