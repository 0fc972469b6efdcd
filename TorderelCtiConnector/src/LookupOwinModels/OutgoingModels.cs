using TorderelIntegration;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;

namespace LookupOwinModels
{
	#region Response models
	/// <summary>
	/// One lookup result per matched replicator; with NullValueHandling.Ignore, the members Make
	/// sets to null for "DefaultScripts" are left out of the JSON, while Scripts is always written.
	/// </summary>
	public class ResponseLookupItem
	{
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string IntegrationGuid { get; set; } = "";
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string Application { get; set; } = "";
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string ApplicationName { get; set; } = "";
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public List<string> Notification { get; set; } = new List<string>();
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string? NotificationTeams { get; set; } = null;
		public List<LookupOwinModels.ResponseLookupNumberItemScript> Scripts { get; set; } = new List<LookupOwinModels.ResponseLookupNumberItemScript>();
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public Dictionary<string, string> RecognitionFieldTypes { get; set; } = new Dictionary<string, string>();
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public Dictionary<string, string> RecognitionFields { get; set; } = new Dictionary<string, string>();

		public ResponseLookupItem()
		{
			this.ApplicationName = "";
			this.IntegrationGuid = "";
			this.Notification = new List<string>();
			this.NotificationTeams = null;
			this.Scripts = new List<LookupOwinModels.ResponseLookupNumberItemScript>();
			this.RecognitionFieldTypes = new Dictionary<string, string>();
			this.RecognitionFields = new Dictionary<string, string>();
		}

		/// <summary>
		/// Fills every member with sample values for documentation output; the three int arguments
		/// are never read.
		/// </summary>
		public ResponseLookupItem(int i1, int i2, int i3)
		{
			this.IntegrationGuid = "Integration_00000000-0000-0000-0000-000000000000";
			this.ApplicationName = "Zoho";
			this.Notification = new List<string>() { "Incoming call", "John Connor", "Cyberdyne Industries" };
			this.Scripts = new List<LookupOwinModels.ResponseLookupNumberItemScript>() { new LookupOwinModels.ResponseLookupNumberItemScript(0, 0, 0) };
			this.RecognitionFieldTypes = new Dictionary<string, string>() { { "Id", "Custom field" }, { "Name", "Name" }, { "Company", "Organization" }, { "Phone", "Phone number" } };
			this.RecognitionFields = new Dictionary<string, string>() { { "Id", "1052" }, { "Name", "John Connor" }, { "Company", "Cyberdyne Industries" } };
		}

		/// <summary>
		/// Builds a single-line notification from placeholder values alone. The header and body
		/// lines are scanned for $(...) and #(...) tokens, and any literal text between them is
		/// dropped. For example, header "Call from $(Name)" and body "#(Caller number) at
		/// $(Company)" give "CRM: &lt;Name&gt; &lt;Caller number&gt; &lt;Company&gt;". Tokens with
		/// no matching key are skipped.
		/// </summary>
		private static string? MakeTeamsNotification(NotificationTemplateRecord aNotificationTemplate, Dictionary<string, string> aRecognitionFields, Dictionary<string, string> aCallFields)
		{
			List<string> lTemplate = new List<string>(aNotificationTemplate.Body);
			lTemplate.Insert(0, aNotificationTemplate.Header);

			// Keys are stored with their full token syntax so a regex match can be looked up
			// directly; a recognition field and a call field with the same name do not collide
			// because their prefixes differ.
			Dictionary<string, string> CombinedFields = new Dictionary<string, string>();
			foreach (KeyValuePair<string, string> pair in aRecognitionFields)
			{
				CombinedFields["$(" + pair.Key + ")"] = pair.Value;
			}
			foreach (KeyValuePair<string, string> pair in aCallFields)
			{
				CombinedFields["#(" + pair.Key + ")"] = pair.Value;
			}

			// Matches '$' or '#', then '(' and everything up to the first ')', so a token cannot
			// contain ')'.
			var pattern = @"[\$#]\([^)]+\)";
			Regex regex = new Regex(pattern);
			var result = lTemplate.SelectMany(line => regex.Matches(line).Cast<Match>()).Select(m => m.Value).Where(key => CombinedFields.ContainsKey(key)).Select(key => CombinedFields[key]).ToList();

			return "CRM: " + string.Join(" ", result);
		}

		/// <summary>
		/// Replaces recognition placeholders first, then call placeholders, so a recognition value
		/// that itself contains "#(...)" text is also expanded in the call-field pass.
		/// </summary>
		private static string ReplaceCallFieldsAndRecognitionFields(string aSource, Dictionary<string, string>? aRecognitionFields, Dictionary<string, string> aCallFields, bool aUriEncodeParams = false, List<DatasourceFieldRecord>? aFields = null)
		{
			string lSource = aSource;
			if (aRecognitionFields != null)
			{
				foreach (var pair in aRecognitionFields)
				{
					if (aUriEncodeParams)
					{
						// With URI encoding on, a value is inserted unescaped when it starts with
						// "http" in any case, or when its field's declared FieldType is "uri".
						// Otherwise it goes through Uri.EscapeDataString, so "A&B" becomes
						// "A%26B".
						bool isUriParam = pair.Value.ToLower().StartsWith("http");
						if (!isUriParam)
						{
							foreach (var column in aFields)
							{
								if (column.FieldLabel == pair.Key)
								{
									isUriParam = column.FieldType.ToLower() == "uri"; break;
								}
							}
						}

						lSource = lSource.Replace("$(" + pair.Key + ")", isUriParam ? pair.Value : Uri.EscapeDataString(pair.Value));
						continue;
					}
					else
						lSource = lSource.Replace("$(" + pair.Key + ")", pair.Value);
				}
			}
			// Call values are never URI-escaped here, even when aUriEncodeParams is set.
			foreach (var pair in aCallFields)
			{
				lSource = lSource.Replace("#(" + pair.Key + ")", pair.Value);
				// A key with spaces is also matched in its %20 form, so both "#(Caller number)"
				// and "#(Caller%20number)" are replaced.
				if (pair.Key.Contains(" "))
					lSource = lSource.Replace("#(" + pair.Key.Replace(" ", "%20") + ")", pair.Value);
			}

			return lSource;
		}
		/// <summary>
		/// JsonConvert.ToString returns a quoted JSON string literal; stripping the first and last
		/// characters leaves only the escaped body. For example, a"b becomes "a\"b" and then a\"b.
		/// Such values can be spliced inside an existing JSON string without breaking it. A null
		/// input gives null.
		/// </summary>
		private static Dictionary<string, string>? JsonEscapeValues(Dictionary<string, string>? aFields)
		{
			return aFields?.ToDictionary(p => p.Key, p => { string s = JsonConvert.ToString(p.Value); return s.Substring(1, s.Length - 2); });
		}
		/// <summary>
		/// Evaluates a field-definition formula. Plain characters are copied one at a time, and
		/// each token runs up to the first ')' in the remaining text. $(F) inserts field F, or
		/// nothing if F is absent. $LEFT(F,n) keeps the first n characters, or drops the first -n
		/// when n is negative. $RIGHT(F,n) keeps the last n characters, or drops the last -n. With
		/// F = "0201234567": $LEFT(F,3) gives "020", $RIGHT(F,4) gives "4567", and $LEFT(F,-3)
		/// gives "1234567". A negative n whose size reaches the value's length adds nothing.
		/// </summary>
		private static string ReplaceVirtualFields(string aSource, Dictionary<string, string> aRecognitionFields)
		{
			string lSource = aSource;
			string lResult = "";
			try
			{
				string lLast = "";
				while (!string.IsNullOrEmpty(lSource))
				{
					// Aborts if an iteration left the remaining text unchanged; the catch below
					// then returns the formula unchanged.
					if (lSource == lLast)
						throw new Exception("Infinite loop");
					lLast = lSource;
					if (!(lSource.StartsWith("$(") || lSource.StartsWith("$LEFT(") || lSource.StartsWith("$RIGHT(")))
					{
						lResult += lSource[0];
						lSource = lSource.Remove(0, 1);
						continue;
					}

					// Searches from the start of the remaining text, so the first ')' ends the
					// token. No ')' at all fails the whole formula.
					int lEndPos = lSource.IndexOf(')');
					if (lEndPos <= -1)
						throw new Exception("Invalid format");

					if (lSource.StartsWith("$("))
					{
						string lField = lSource.Substring(2, lEndPos - 2);
						if (aRecognitionFields.ContainsKey(lField))
							lResult += aRecognitionFields[lField];
					}
					else if (lSource.StartsWith("$LEFT("))
					{
						string lParams = lSource.Substring(6, lEndPos - 6);
						int lParamsSep = lParams.IndexOf(',');
						// The comma must have at least one character on each side: "F," or ",3" is
						// rejected, and so is a missing comma.
						if (lParamsSep <= 0 || lParamsSep >= lParams.Length - 1)
							throw new Exception("Invalid format");
						string lField = lParams.Substring(0, lParamsSep);
						// A count that is not an integer makes int.Parse throw, which also makes
						// the method return the raw formula.
						int lNumChars = int.Parse(lParams.Substring(lParamsSep + 1));
						if (aRecognitionFields.ContainsKey(lField))
						{
							string lFieldValue = aRecognitionFields[lField];
							if (lNumChars == 0)
								lResult += "";
							else if (lNumChars > 0)
								lResult += lFieldValue.Remove(Math.Min(lNumChars, lFieldValue.Length));
							else if (lNumChars < 0 && lNumChars > (0 - lFieldValue.Length))
								lResult += lFieldValue.Remove(0, 0 - lNumChars);
						}
					}
					else if (lSource.StartsWith("$RIGHT("))
					{
						string lParams = lSource.Substring(7, lEndPos - 7);
						int lParamsSep = lParams.IndexOf(',');
						if (lParamsSep <= 0 || lParamsSep >= lParams.Length - 1)
							throw new Exception("Invalid format");
						string lField = lParams.Substring(0, lParamsSep);
						int lNumChars = int.Parse(lParams.Substring(lParamsSep + 1));
						if (aRecognitionFields.ContainsKey(lField))
						{
							string lFieldValue = aRecognitionFields[lField];
							if (lNumChars == 0)
								lResult += "";
							else if (lNumChars > 0)
								lResult += lFieldValue.Remove(0, Math.Max(0, lFieldValue.Length - lNumChars));
							else if (lNumChars < 0 && lNumChars > (0 - lFieldValue.Length))
								lResult += lFieldValue.Remove(lFieldValue.Length + lNumChars);
						}
					}
					// Drops the consumed token, including its ')', before the next iteration.
					lSource = lSource.Remove(0, lEndPos + 1);
				}
				return lResult;
			}
			catch (Exception e)
			{
				// Any failure returns the original aSource, not the partly built result.
				string lTest = e.Message;
				return aSource;
			}
		}

		/// <summary>
		/// Only the first replicator with a matching id is used, and the method returns null when
		/// none matches. Recognition fields must be complete before the notifications and scripts
		/// below are built, because both read r.RecognitionFields.
		/// </summary>
		public static ResponseLookupItem? Make(SearchNumberMatchRecord aMatch, List<ReplicatorInfoRecord> aReplicators, string aNumberNationalFormat, string aNumberName, string aDdi, string aDdiName, string aDeviceNumber, string aCallId, string aCallState, string aUserGuid, string aStartTime, string aCallRecordingId, string aLastContactDevice, string aLastContactDeviceName, DateTime? aLastContactTime, bool aReturnTeamsNotifications)
		{
			foreach (ReplicatorInfoRecord replica in aReplicators)
			{
				if (replica.ReplicatorId == aMatch.ReplicatorId)
				{
					ResponseLookupItem r = new ResponseLookupItem()
					{
						ApplicationName = replica.ReplicatorId == "DefaultScripts" ? null : replica.ApplicationName,
						IntegrationGuid = replica.ReplicatorId == "DefaultScripts" ? null : replica.ReplicatorId,
					};
					try
					{
						if (replica.WizardSettings != null)
						{
							// Application comes from the "application" setting. Failing that, it
							// is the file name of "xmlfile" with ".xml" removed and any folder
							// path cut at the last backslash, so "scripts\\Lookup.xml" gives
							// "Lookup". A backslash at index 0 is kept, because the check requires
							// a position above 0. Any exception while reading these settings
							// leaves Application as "".
							if (!string.IsNullOrEmpty((string)replica.WizardSettings["application"]))
								r.Application = (string)replica.WizardSettings["application"];
							else if (!string.IsNullOrEmpty((string)replica.WizardSettings["xmlfile"]))
							{
								string lApp = (string)replica.WizardSettings["xmlfile"];
								lApp = lApp.Replace(".xml", "");
								int lAppPos = lApp.LastIndexOf('\\');
								if (lAppPos > 0)
									lApp = lApp.Substring(lAppPos + 1);
								r.Application = lApp;
							}
						}
					}
					catch (Exception e) { }

					string lLastContactString = "";
					try
					{
						// Prefers the device name, falls back to the device number, and appends
						// the time as dd-MM-yyyy HH:mm. The result stays "" when there is no
						// last-contact time.
						if (aLastContactTime != null)
							lLastContactString = (String.IsNullOrWhiteSpace(aLastContactDeviceName) ? (aLastContactDevice ?? "") : aLastContactDeviceName) + ", " + aLastContactTime?.ToString("dd-MM-yyyy HH:mm");
					}
					catch { }

					// Arguments that can be used
					Dictionary<string, string> lCallFields = new Dictionary<string, string>
					{
						{ "Caller number", aNumberNationalFormat },
						{ "Caller name", aNumberName },
						{ "Device number", aDeviceNumber },
						{ "Ddi number", aDdi },
						{ "Ddi name", aDdiName },
						{ "Start time", aStartTime },
						{ "Application name", r.ApplicationName},
						{ "Last contact", lLastContactString},
						{ "IntegrationGuid", replica.ReplicatorId },
						{ "ScriptName", "" },
						{ "CallId", aCallId },
						{ "CallState", aCallState },
						{ "UserGuid", aUserGuid },
						{ "CallRecordingId", aCallRecordingId }
					};

					// For the default script set, null recognition fields and notifications are
					// omitted from the JSON. Scripts are still processed below with no recognition
					// substitution.
					if (replica.ReplicatorId == "DefaultScripts")
					{
						r.RecognitionFields = null;
						r.Notification = null;
					}
					else
					{
						// Every labelled datasource field is seeded with "" and given its type, so
						// it appears in the response even when the match carries no value for it.
						foreach (var column in replica.DatasourceFields)
						{
							if (!string.IsNullOrEmpty(column.FieldLabel))
							{
								r.RecognitionFields[column.FieldLabel] = "";
								r.RecognitionFieldTypes[column.FieldLabel] = column.FieldType;
							}
						}
						// Values from the match overwrite the seeded blanks and may add keys that
						// are not in DatasourceFields.
						foreach (var pair in aMatch.RecognitionFields)
						{
							r.RecognitionFields[pair.Key] = pair.Value.ToString();
						}
						// Formulas run in DatasourceFields order against the growing dictionary. A
						// virtual field can therefore use raw fields and earlier virtual fields,
						// but not later ones, which would still read "".
						foreach (var column in replica.DatasourceFields)
						{
							if (!string.IsNullOrEmpty(column.FieldDefinition))
							{
								r.RecognitionFields[column.FieldLabel] = ReplaceVirtualFields(column.FieldDefinition, r.RecognitionFields);
							}
						}
						// The first notification line is the rendered header, followed by one line
						// per body template, in order.
						r.Notification = new List<string>();
						r.Notification.Add(ReplaceCallFieldsAndRecognitionFields(replica.NotificationTemplate.Header, r.RecognitionFields, lCallFields));
						foreach (var template in replica.NotificationTemplate.Body)
						{
							r.Notification.Add(ReplaceCallFieldsAndRecognitionFields(template, r.RecognitionFields, lCallFields));
						}
						if (aReturnTeamsNotifications)
						{
							r.NotificationTeams = MakeTeamsNotification(replica.NotificationTemplate, r.RecognitionFields, lCallFields);
						}
					}
					foreach (var s in replica.Scripts)
					{
						// A JSON round trip yields a new ScriptRecord. The substitutions below
						// change that copy, not the entry in replica.Scripts, which later calls
						// reuse.
						var lScript = JsonConvert.DeserializeObject<ScriptRecord>(JsonConvert.SerializeObject(s));

						// Disabled scripts and "servercsd" scripts, in any letter case, produce no
						// entry.
						if (lScript.Enabled && lScript.ScriptType.ToLower() != "servercsd")
						{
							// Set before substitution so #(ScriptName) resolves to the current
							// script. The value stays in lCallFields for later scripts until they
							// overwrite it.
							lCallFields["ScriptName"] = lScript.Name;

							// The parameters are serialized to JSON text, placeholders are
							// replaced with JSON-escaped values, and the text is parsed back. A
							// value containing quotes or backslashes therefore cannot corrupt the
							// object.
							lScript.CSDParams = JsonConvert.DeserializeObject<JObject>(ReplaceCallFieldsAndRecognitionFields(JsonConvert.SerializeObject(lScript.CSDParams), JsonEscapeValues(r.RecognitionFields), JsonEscapeValues(lCallFields)!));
							lScript.ApplicationExePath = ReplaceCallFieldsAndRecognitionFields(lScript.ApplicationExePath, r.RecognitionFields, lCallFields);
							lScript.ApplicationArguments = ReplaceCallFieldsAndRecognitionFields(lScript.ApplicationArguments, r.RecognitionFields, lCallFields);
							// Only the web page uses URI encoding, driven by the replicator's
							// field types.
							lScript.WebPage = ReplaceCallFieldsAndRecognitionFields(lScript.WebPage, r.RecognitionFields, lCallFields, true, replica.DatasourceFields);
							foreach (var stroke in lScript.Keystrokes)
							{
								stroke.ExtraValue = ReplaceCallFieldsAndRecognitionFields(stroke.ExtraValue, r.RecognitionFields, lCallFields);
							}

							// Only non-empty values are copied into the script, so blank fields
							// add nothing to the screenpop payload.
							if (r.RecognitionFields != null)
							{
								foreach (var pair in r.RecognitionFields)
								{
									if (!String.IsNullOrEmpty(pair.Value))
										lScript.RecognitionFields[pair.Key] = pair.Value;
								}
							}
							foreach (var pair in lCallFields)
							{
								if (!String.IsNullOrEmpty(pair.Value))
									lScript.CallFields[pair.Key] = pair.Value;
							}

							lScript.WebPage = WebpageHash.AddHashForWebScript(lScript.WebPage);

							// ScreenpopUrl carries the whole substituted script as base64 UTF-8
							// JSON. Null members, and members equal to their [DefaultValue] or
							// their type default, are left out to keep it short.
							var lResult = new LookupOwinModels.ResponseLookupNumberItemScript
							{
								Name = lScript.Name,
								Type = lScript.ScriptType,
								ScreenpopUrl = "screenpop://" + Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(lScript, new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore })))
								,
								Primary = lScript.Primary,
								AutoExecute = lScript.AutoExecute
							};
							// Only the settings for the script's own type are filled; other types
							// keep null settings, which the serializer omits.
							switch (lResult.Type)
							{
								case "CSD":
									lResult.Settings.CSDFileName = lScript.CSDFileName;
									lResult.Settings.CSDParams = new Dictionary<string, string>();
									// Each top-level parameter is flattened to a string; a nested
									// object or array becomes its JSON text.
									foreach (var pair in lScript.CSDParams.Children())
									{
										var lParam = (JProperty)pair;
										lResult.Settings.CSDParams[lParam.Name] = lParam.Value.ToString();
									}
									break;
								case "FindApplication":
									lResult.Settings.ApplicationExePath = lScript.ApplicationExePath;
									lResult.Settings.ApplicationStartWhenNotActive = lScript.ApplicationStartWhenNotActive;
									break;
								case "OpenApplication":
									lResult.Settings.ApplicationExePath = lScript.ApplicationExePath;
									lResult.Settings.ApplicationArguments = lScript.ApplicationArguments;
									break;
								case "OpenWebPage":
									lResult.Settings.WebPage = lScript.WebPage;
									break;
							}
							// Keystrokes are attached only when present, so an empty list stays
							// null and is not serialized.
							if (lScript.Keystrokes.Count > 0)
								lResult.Settings.KeyStrokes = lScript.Keystrokes;
							r.Scripts.Add(lResult);
						}
					}
					return r;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// Every property ignores null and default values during serialization, so a script's JSON
	/// holds only the settings its type filled in.
	/// </summary>
	public class ResponseLookupNumberScriptSettings
	{
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
		public bool? ApplicationStartWhenNotActive { get; set; } = false;

		//CSD
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
		public string? CSDFileName { get; set; } = null;
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
		public Dictionary<string, string>? CSDParams { get; set; } = null;

		//Application
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
		public string? ApplicationCaption { get; set; } = null;
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
		public string? ApplicationExePath { get; set; } = null;
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
		public string? ApplicationArguments { get; set; } = null;

		//Webpage
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
		public string? WebPage { get; set; } = null;

		//Self
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
		public List<ScriptKeystrokeRecord>? KeyStrokes { get; set; } = null;

		public ResponseLookupNumberScriptSettings()
		{
			this.CSDFileName = null;
			this.CSDParams = null;
			this.ApplicationCaption = null;
			this.ApplicationExePath = null;
			this.ApplicationStartWhenNotActive = false;
			this.ApplicationArguments = null;
			this.WebPage = null;
			this.KeyStrokes = null;
		}

		/// <summary>
		/// Sample settings with only WebPage set; the int arguments are ignored.
		/// </summary>
		public ResponseLookupNumberScriptSettings(int i1, int i2, int i3)
		{
			this.CSDFileName = null;
			this.CSDParams = null;
			this.ApplicationCaption = null;
			this.ApplicationExePath = null;
			this.ApplicationStartWhenNotActive = false;
			this.ApplicationArguments = null;
			this.WebPage = "https://www.zoho.com/contact?id=1052";
			this.KeyStrokes = null;

		}
	}

	/// <summary>
	/// The per-script entry in a lookup response; Type holds the script's ScriptType string, which
	/// Make switches on to fill Settings.
	/// </summary>
	public class ResponseLookupNumberItemScript
	{
		public string Name { get; set; } = "";
		public string Type { get; set; } = "";
		public string ScreenpopUrl { get; set; } = "";
		public LookupOwinModels.ResponseLookupNumberScriptSettings Settings { get; set; } = new LookupOwinModels.ResponseLookupNumberScriptSettings();
		public bool Primary { get; set; } = false;
		public bool AutoExecute { get; set; } = false;

		public ResponseLookupNumberItemScript()
		{
			this.Name = "";
			this.Type = "";
			this.ScreenpopUrl = "";
			this.Settings = new LookupOwinModels.ResponseLookupNumberScriptSettings();
			this.AutoExecute = false;
		}

		/// <summary>
		/// Builds a sample entry for Example; the int arguments are ignored.
		/// </summary>
		public ResponseLookupNumberItemScript(int i1, int i2, int i3)
		{
			this.Name = "Show contact";
			this.Type = "Open webpage";
			this.ScreenpopUrl = "screenpop://<base64string>";
			this.Settings = new ResponseLookupNumberScriptSettings(0, 0, 0);
			this.AutoExecute = false;
		}

		public static LookupOwinModels.ResponseLookupNumberItemScript ExampleObject()
		{
			return new ResponseLookupNumberItemScript(0, 0, 0);
		}

		/// <summary>
		/// Returns the sample entry as indented JSON.
		/// </summary>
		public static string Example()
		{
			return JsonConvert.SerializeObject(LookupOwinModels.ResponseLookupNumberItemScript.ExampleObject(), Formatting.Indented);
		}
	}

	/// <summary>
	/// A single keystroke for a script. Modifiers and ExtraValue are omitted from JSON when they
	/// equal 0 and "", while VirtualKey is always written. ExtraValue has placeholders substituted
	/// in Make.
	/// </summary>
	public class ScriptKeystrokeRecord
	{
		[DefaultValue(0)]
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public int Modifiers { get; set; } = 0;
		public int VirtualKey { get; set; } = 0;
		[DefaultValue("")]
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public string ExtraValue { get; set; } = "";

		public ScriptKeystrokeRecord()
		{
			this.Modifiers = 0;
			this.VirtualKey = 0;
			this.ExtraValue = "";
		}

		/// <summary>
		/// Sample keystroke using the Windows Forms key code for W; the int arguments are ignored.
		/// </summary>
		public ScriptKeystrokeRecord(int i1, int i2, int i3)
		{
			this.Modifiers = 0;
			this.VirtualKey = (int)System.Windows.Forms.Keys.W;
			this.ExtraValue = "";
		}

		public static ScriptKeystrokeRecord ExampleObject()
		{
			return new ScriptKeystrokeRecord(0, 0, 0);
		}

		public static string Example()
		{
			return JsonConvert.SerializeObject(ExampleObject(), Formatting.Indented);
		}
	}

	/// <summary>
	/// The script definition that Make copies, fills in and serializes into the screenpop URL.
	/// Under the Ignore settings used there, any member equal to its [DefaultValue] is dropped. For
	/// example, Enabled = true is dropped, but XmlSkipKeys = true is kept, since it has no
	/// attribute and its type default is false.
	/// </summary>
	public class ScriptRecord 
	{
		[DefaultValue("")]
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string Name { get; set; } = "";
		[DefaultValue("")]
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string SubHeader { get; set; } = "";
		[DefaultValue("")]
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string ScriptType { get; set; } = "";
		[DefaultValue("")]
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string XmlFile { get; set; } = "";
		[DefaultValue(true)]
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public bool Enabled { get; set; } = true;
		[DefaultValue(false)]
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public bool Primary { get; set; } = false;
		[DefaultValue("")]
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string CSDFileName { get; set; } = "";
		/// <summary>
		/// Kept as a JObject so Make can serialize it, substitute placeholders and parse it back,
		/// then read each top-level property as a string.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public JObject CSDParams { get; set; } = new JObject();
		[DefaultValue("")]
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string ApplicationCaption { get; set; } = "";
		[DefaultValue("")]
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string ApplicationExePath { get; set; } = "";
		[DefaultValue(false)]
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public bool ApplicationStartWhenNotActive { get; set; } = false;
		[DefaultValue("")]
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string ApplicationArguments { get; set; } = "";
		[DefaultValue("")]
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string WebPage { get; set; } = "";
		public List<ScriptKeystrokeRecord> Keystrokes { get; set; } = new List<ScriptKeystrokeRecord>();
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public bool XmlSkipKeys { get; set; } = true;
		[DefaultValue(false)]
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public bool IncludeRecognitionFields { get; set; } = false;
		[DefaultValue(false)]
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public bool IncludeCallFields { get; set; } = false;
		/// <summary>
		/// Filled by Make with the non-empty recognition values; CallFields below gets the
		/// non-empty call values in the same way.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public JObject RecognitionFields { get; set; } = new JObject();
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public JObject CallFields { get; set; } = new JObject();
		[DefaultValue(false)]
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public bool AutoExecute { get; set; } = false;
		[DefaultValue(0)]
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public double LastModified { get; set; } = 0;
		public ScriptRecord()
		{
			this.Name = "";
			this.SubHeader = "";
			this.ScriptType = "";
			this.XmlFile = "";
			this.Enabled = true;
			this.CSDFileName = "";
			this.CSDParams = new JObject();
			this.ApplicationCaption = "";
			this.ApplicationExePath = "";
			this.ApplicationStartWhenNotActive = false;
			this.ApplicationArguments = "";
			this.WebPage = "";
			this.Keystrokes = new List<ScriptKeystrokeRecord>();
			this.XmlSkipKeys = true;
			this.IncludeRecognitionFields = false;
			this.IncludeCallFields = false;
			this.RecognitionFields = new JObject();
			this.CallFields = new JObject();
			this.AutoExecute = false;
			this.LastModified = 0;
		}
		/// <summary>
		/// Sample script whose ApplicationArguments shows a recognition placeholder; the int
		/// arguments are ignored.
		/// </summary>
		public ScriptRecord(int i1, int i2, int i3)
		{
			this.Name = "Show Patient";
			this.SubHeader = "Show the caller's Exquise page using the patientnr. field.";
			this.ScriptType = "OpenApplication";
			this.XmlFile = "Show Patient - Exquise.xml";
			this.Enabled = true;
			this.CSDFileName = "";
			this.CSDParams = new JObject();
			this.ApplicationCaption = "";
			this.ApplicationExePath = @".\Exquise.exe";
			this.ApplicationStartWhenNotActive = false;
			this.ApplicationArguments = @"$(patientnr)";
			this.WebPage = "";
			this.Keystrokes = new List<ScriptKeystrokeRecord>();
			this.XmlSkipKeys = true;
			this.IncludeRecognitionFields = false;
			this.IncludeCallFields = false;
			this.RecognitionFields = new JObject();
			this.CallFields = new JObject();
			this.AutoExecute = false;
			this.LastModified = 0;
		}
		public static ScriptRecord ExampleObject()
		{
			return new ScriptRecord(0, 0, 0);
		}

		/// <summary>
		/// Returns the sample script as indented JSON.
		/// </summary>
		public static string Example()
		{
			return JsonConvert.SerializeObject(ScriptRecord.ExampleObject(), Formatting.Indented);
		}
	}
	#endregion
}
