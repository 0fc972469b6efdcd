using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Messages
{
	/// <summary>
	/// DisplayItem class contains information about the content. 
	/// It consists of the key to identify the content and its name to display in the Framework content bar.
	/// </summary>
	public class DisplayItem
	{
		/// <summary>
		/// Both values are fixed at construction; the item is immutable.
		/// </summary>
		private readonly string key;
		private readonly string contentName;

		/// <summary>
		/// Initializes a new instance of the <see cref="DisplayItem"/> class.
		/// </summary>
		/// <param name="key">The key to identify the bunch of messages.</param>
		/// <param name="contentName">The contentName will be displayed in the Framework content bar to choose from.</param>
		public DisplayItem(string key, string contentName)
		{
			this.key = key;
			// A null content name falls back to the key, so the content bar always has a label;
			// only a null key leaves it empty.
			this.contentName = contentName ?? key;
		}

		/// <summary>
		/// Gets the name of the content.
		/// It will be displayed in the Framework content bar drop-down item to select.
		/// </summary>
		/// <value>A <see cref="string"/> that contains the content name.</value>
		public string ContentName
		{
			get { return contentName; }
		}

		/// <summary>
		/// Gets the key.
		/// </summary>
		/// <value>A <see cref="string"/> that contains the key.</value>
		public string Key
		{
			// The key is returned as given, even when null.
			get { return key; }
		}
	}
}
