using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PresentationModel.Help
{
	/// <summary>
	/// Holds help settings; the five well-known string settings can be stored as indexes into a
	/// shared static string table so repeated values are kept once.
	/// </summary>
	public class HelpCustomParameters
	{
		/// <summary>
		/// Shared by all instances and never shrinks; every distinct value interned here stays for
		/// the process lifetime.
		/// </summary>
		private static readonly Dictionary<string, int> ShortKeysIndexedByoriginalString = new Dictionary<string, int>();
		private static readonly List<string> ListOforiginalStrings = new List<string>();

		/// <summary>
		/// Created lazily so instances that only hold interned settings allocate no dictionary.
		/// </summary>
		private IDictionary<string, object> _internDictionary = null;
		private IDictionary<string, object> CustomDictionary {
			get {
				if (_internDictionary == null) {
					_internDictionary = new Dictionary<string, object>();
				}
				return _internDictionary;
			}
		}
		
		/// <summary>
		/// -1 means the setting is not held as an index, either never set or already moved into the
		/// dictionary.
		/// </summary>
		private int helpKeyIndex = -1;
		private int helpNamespaceIndex = -1;
		private int helpCommandIndex = -1;
		private int helpWindowIndex = -1;
		private int helpStringIndex = -1;
		
		private const string helpNamespaceKey = "helpNamespace";
		private const string helpCommandKey = "helpCommand";
		private const string helpWindowKey = "helpWindow";
		private const string helpStringKey = "helpString";
		private const string helpKeyKey = "helpKey";

		public HelpCustomParameters()
		{
		}

		/// <summary>
		/// With optimize false the caller's dictionary is used as is, not copied, so later changes
		/// on either side are shared.
		/// </summary>
		public HelpCustomParameters(IDictionary<string, object> customParameters, bool optimize)
		{
			if (optimize) {
				FillInternalDictionary(customParameters);
				return;
			}
			
			_internDictionary = customParameters;
		}

		[NotNull]
		public IDictionary<string, object> CustomParameterDictionary { get { return GetCustomParameterDictionary(); } }

		/// <summary>
		/// Moves each pending index into the dictionary once and resets it to -1, so a second read
		/// does not Add the same key twice and throw.
		/// </summary>
		private IDictionary<string, object> GetCustomParameterDictionary()
		{
			IDictionary<string, object> paramDict = CustomDictionary;
			if (helpNamespaceIndex >= 0) {
				paramDict.Add(helpNamespaceKey, ConvertToString(helpNamespaceIndex));
				helpNamespaceIndex = -1;
			}
			if (helpCommandIndex >= 0) {
				paramDict.Add(helpCommandKey, ConvertToString(helpCommandIndex));
				helpCommandIndex = -1;
			}
			if (helpWindowIndex >= 0) {
				paramDict.Add(helpWindowKey, ConvertToString(helpWindowIndex));
				helpWindowIndex = -1;
			}
			if (helpStringIndex >= 0) {
				paramDict.Add(helpStringKey, ConvertToString(helpStringIndex));
				helpStringIndex = -1;
			}
			if (helpKeyIndex >= 0) {
				paramDict.Add(helpKeyKey, ConvertToString(helpKeyIndex));
				helpKeyIndex = -1;
			}

			return paramDict;
		}

		#region string + int
		internal static int ConvertFromString(string originalString, bool addNonExisting)
		{
			return ShortKeyToTextMapper.MapToInt(originalString, addNonExisting, ShortKeysIndexedByoriginalString, ListOforiginalStrings);
		}

		internal static string ConvertToString(int internValue)
		{
			return ShortKeyToTextMapper.MapToString(internValue, ListOforiginalStrings);
		}
		
		/// <summary>
		/// Only string values of the five known keys are interned; any other key, or a known key
		/// with a non-string value, goes to the dictionary unchanged.
		/// </summary>
		private void FillInternalDictionary(IDictionary<string, object> customParameters)
		{
			foreach (KeyValuePair<string, object> kvp in customParameters) {
				string value = kvp.Value as string;
				if (value != null) {
					switch (kvp.Key) {
						case helpNamespaceKey:
							helpNamespaceIndex = ConvertFromString(value, true);
							break;
						case helpCommandKey:
							helpCommandIndex = ConvertFromString(value, true);
							break;
						case helpWindowKey:
							helpWindowIndex = ConvertFromString(value, true);
							break;
						case helpStringKey:
							helpStringIndex = ConvertFromString(value, true);
							break;
						case helpKeyKey:
							helpKeyIndex = ConvertFromString(value, true);
							break;
						default:
							CustomDictionary.Add(kvp.Key, kvp.Value);
							break;
					}
				} else {
					CustomDictionary.Add(kvp.Key, kvp.Value);						
				}
			}
		}

		#endregion string + int
	}

	/// <summary>
	/// Access to the dictionary and list is locked on the dictionary, so both must always be passed
	/// together.
	/// </summary>
	internal static class ShortKeyToTextMapper
	{
		public static int MapToInt(string text, bool addNonExisting, Dictionary<string, int> textIndexedByShortKey, List<string> listOfTexts)
		{
			int index;

			lock (textIndexedByShortKey) {
				if (!textIndexedByShortKey.TryGetValue(text, out index)) {
					if (addNonExisting) {
						// Index equals the list position, e.g. the third new text gets index 2,
						// keeping both collections in step.
						listOfTexts.Add(text);
						index = listOfTexts.Count - 1;
						textIndexedByShortKey.Add(text, index);
					}
				}
			}

			// When the text is missing and addNonExisting is false, index stays 0 from
			// TryGetValue, which is also a valid index.
			return index;
		}

		/// <summary>
		/// Not locked; shortKey must come from MapToInt on the same list or the indexer throws.
		/// </summary>
		public static string MapToString(int shortKey, List<string> listOfTexts)
		{
			return listOfTexts[shortKey];
		}
    }
}
