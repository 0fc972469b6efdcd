using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using Torderel.Framework.Diagnostics.RealTimeTracing.Properties;
using static System.StringComparison;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
	/// <summary>
	/// Names keyed by operation value and kept sorted by key. Add keeps at most one entry per
	/// covered area, so a broader or narrower name replaces or rejects the other.
	/// </summary>
	public sealed class OPCodeNameCollection : ICollection<OPCodeName>
	{
		static readonly IOPCodeLayout layout = CurrentVersion.OPCodeLayout;
		static readonly IOPCodeNameLayout nameLayout = CurrentVersion.OPCodeNameLayout;

		private static readonly int maxParts = OPCodeNameCollection.layout.MaxParts;
		/// <summary>
		/// This is the mask at index maxParts. The indexer getter strips key bits outside it before
		/// lookup.
		/// </summary>
		private static readonly uint mask = OPCodeNameCollection.layout.GetMasks()[OPCodeNameCollection.maxParts];

		/// <summary>
		///     Initializes a new instance of the class <see cref="OPCodeNameCollection"/> .
		///     This instance is empty.
		/// </summary>
		public OPCodeNameCollection()
			: this(null) { }

		/// <summary>
		/// The SortedList keeps keys ascending, so enumeration, CopyTo and the first-match searches
		/// in Create and ParseToScope visit lower keys first.
		/// </summary>
		readonly IDictionary<uint, OPCodeName> inner = new SortedList<uint, OPCodeName>();

		/// <summary>Initializes a new instance of the class <see cref="OPCodeNameCollection"/> .</summary>
		/// <param name="source">The source used to initialize the inner list.</param>
		/// <exception cref="DuplicateOPCodeNameException">
		///     <paramref name="source"/> provides a <see cref="OPCodeName"/> object already existing in inner list.
		/// </exception>
		public OPCodeNameCollection(IEnumerable<OPCodeName> source)
		{
			this.AddRange(source);
		}

		///<exception cref="DuplicateOPCodeNameException"><paramref name="source"/> provides a <see cref="OPCodeName"/> object already existing in inner list.</exception>
		public void AddRange(IEnumerable<OPCodeName> source)
		{
			// A null source counts as empty.
			if(source == null) return;
			// Adding self would change inner while its own enumerator is running, and that
			// enumerator throws on modification.
			if(source == this) return;

			foreach(OPCodeName codeName in source)
			{
				// Each item goes through the full Add checks. A duplicate throws partway and
				// leaves the earlier items added.
				this.Add(codeName);
			}
		}

		public void Add(uint key, string path, string exportingType, string exportingAssembly)
		{
			this.Add(key, new OPCodeName(key, path, exportingType, exportingAssembly));
		}

		public OPCodeName Create(uint value, OPCodeScope scope = OPCodeScope.Code)
		{
			return this.Create(new OPCodeFilter(value, scope));
		}

		/// <summary>
		/// Names come from the first stored entry matching the filter. If none matches, the scope
		/// widens one level at a time and the search retries. Levels still unnamed get their number
		/// as text.
		/// </summary>
		public OPCodeName Create(OPCodeFilter filter)
		{
			var tempValue = new OPCodeName(filter.Value, filter.Scope);
			var originalScope = filter.Scope;
			bool found = false;
			for( ; ; ) {
				foreach(KeyValuePair<uint, OPCodeName> item in inner.Where(item => filter.Match(item.Key))) {
					// The fall-through copies the name at this scope and at every broader one.
					switch(tempValue.Scope) {
						case OPCodeScope.Code:
							tempValue.CodeName = item.Value.CodeName;
							goto case OPCodeScope.Module;
						case OPCodeScope.Module:
							tempValue.ModuleName = item.Value.ModuleName;
							goto case OPCodeScope.Component;
						case OPCodeScope.Component:
							tempValue.ComponentName = item.Value.ComponentName;
							goto case OPCodeScope.Application;
						case OPCodeScope.Application:
							tempValue.ApplicationName = item.Value.ApplicationName;
							goto case OPCodeScope.Domain;
						case OPCodeScope.Domain:
							tempValue.DomainName = item.Value.DomainName;
							break;
						default:
							throw new InvalidOperationException(Resources.UnexpectedScopeValue);
					}

					found = true;
					break;
				}

				// Only the first match in key order is used.
				if(found) break;

				--tempValue.Scope;
				// The search stops once widening reaches None. An empty collection always ends
				// here with nothing found.
				if(tempValue.Scope == OPCodeScope.None) break;
				// The filter is rebuilt at the wider scope so it ignores the narrower levels.
				filter = new OPCodeFilter(tempValue.OperationValue, tempValue.Scope);
			}

			// The requested scope is restored, so the result keeps the requested levels even when
			// its names came from a broader entry.
			tempValue.Scope = originalScope;
			switch(originalScope) {
				case OPCodeScope.Code:
					// Format "#" renders zero as an empty string, so a zero level gets an empty
					// name.
					if(tempValue.CodeName == null)
						tempValue.CodeName = tempValue.Code.ToString("#");
					goto case OPCodeScope.Module;
				case OPCodeScope.Module:
					if(tempValue.ModuleName == null)
						tempValue.ModuleName = tempValue.Module.ToString("#");
					goto case OPCodeScope.Component;
				case OPCodeScope.Component:
					if(tempValue.ComponentName == null)
						tempValue.ComponentName = tempValue.Component.ToString("#");
					goto case OPCodeScope.Application;
				case OPCodeScope.Application:
					if(tempValue.ApplicationName == null)
						tempValue.ApplicationName = tempValue.Application.ToString("#");
					goto case OPCodeScope.Domain;
				case OPCodeScope.Domain:
					// The domain uses "D" instead, so domain 0 prints "0" rather than an empty
					// string.
					if(tempValue.DomainName == null)
						tempValue.DomainName = tempValue.Domain.ToString("D");
					break;
				default:
					throw new InvalidOperationException(Resources.UnexpectedScopeValue);
			}

			return tempValue;
		}

		public OPCode ParseOPCode(string tree)
		{
			// Throws ArgumentException unless the tree names a full code.
			OPCodeFilter filter = this.ParseFilter(tree);
			if(filter.Scope != OPCodeScope.Code) {
				throw new ArgumentException(Resources.InvalidScope);
			}

			return filter.ToOPCode();
		}

		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters",
			Justification = "This is a Try*-Method. Therefore the use of an outparameter is a best practice.")]
		public bool TryParseOPCode(string tree, out OPCode result)
		{
			result = default(OPCode);
			// Only OPCodeException and derived types give false. Any other exception propagates.
			try {
				OPCodeName codeName = this.ParseInternal(tree);
				if(codeName.Scope != OPCodeScope.Code) {
					return false;
				}

				result = codeName.ToOPCodeFilter().ToOPCode();
				return true;
			}
			catch(OPCodeException) {
				return false;
			}
		}

		public OPCodeFilter ParseFilter(string tree)
		{
			// The messages are rebuilt to include the whole tree alongside the failing part.
			try {
				return ParseInternal(tree).ToOPCodeFilter();
			}
			catch(OPCodeNotFoundException ex) {
				throw new OPCodeNotFoundException(String.Format(CultureInfo.InvariantCulture, Resources.OPCodeNotFound, tree, ex.Message));
			}
			catch(InvalidNumberFormatException ex) {
				throw new InvalidNumberFormatException(String.Format(CultureInfo.InvariantCulture, Resources.InvalidNumberFormat, tree, ex.Message));
			}
			catch(InvalidNumberRangeException ex) {
				throw new InvalidNumberRangeException(String.Format(CultureInfo.InvariantCulture, Resources.InvalidNumberRange, tree, ex.Message));
			}
			catch(Exception ex) {
				throw ex;
			}
		}

		public bool TryParseFilter(string tree, out OPCodeFilter result)
		{
			try {
				OPCodeName codeName = this.ParseInternal(tree);
				result = codeName.ToOPCodeFilter();
				return true;
			}
			catch(OPCodeException) {
				result = OPCodeFilter.None;
				return false;
			}
		}

		public OPCodeName ParseInternal(string tree)
		{
			// A single numeric part is read as a raw number. Otherwise the scope equals the number
			// of parts.
			OPCodeNameCollection.nameLayout.Validate(tree);
			var parts = OPCodeNameCollection.nameLayout.Decompose(tree);
			// A trailing "/" makes the last part "0", so that level is parsed as zero.
			if(tree.EndsWith("/", Ordinal)) {
				parts[parts.Length - 1] = "0";
			}

			if(parts.Length == 1 && OPCodeNameCollection.ParseObject.IsNumber(parts[0])) {
				return OPCodeNameCollection.ParseNumberCode(parts[0]);
			}

			// Two parts give scope value 2, which is Application.
			return new OPCodeName(this.ParseInternalSubTrees(parts), (OPCodeScope) parts.Length);
		}

		private uint ParseInternalSubTrees(string[] parts)
		{
			var obj = new ParseObject(parts, this.inner);
			bool pass;
			// This tries All, then Code, Module and so on down to None. A step fails when there
			// are too few parts or no stored name covers the prefix. None either succeeds or
			// throws, so the loop ends.
			var scope = OPCodeScope.All;
			do {
				pass = obj.ParseToScope(scope--);
			} while(!pass);

			return obj.Pass;
		}

		/// <summary>
		/// With a "0x" or "0X" prefix the rest is parsed as hex at Code scope. Decimal values above
		/// 0x3F are full codes. Values 0 to 63 are domain numbers shifted into place, so "5" gives
		/// domain 5 and "64" gives code 64.
		/// </summary>
		private static OPCodeName ParseNumberCode(string codeToParse)
		{
			uint value;
			if(codeToParse.Length >= 2 && codeToParse.Substring(0, 2).ToUpperInvariant() == "0X") {
				if(!uint.TryParse(codeToParse.Remove(0, 2), NumberStyles.HexNumber, null, out value)) {
					throw new InvalidNumberFormatException(codeToParse);
				}

				return new OPCodeName(value, OPCodeScope.Code);
			}

			if(!uint.TryParse(codeToParse, NumberStyles.Integer, null, out value)) {
				throw new InvalidNumberFormatException(codeToParse);
			}

			if(value > 0x3fu) {
				return new OPCodeName(value, OPCodeScope.Code);
			}

			return new OPCodeName(OPCodeNameCollection.layout.ShiftToScope((int) value, (int) OPCodeScope.Domain),
				OPCodeScope.Domain);
		}

		public string ToString(OPCodeFilter filter)
		{
			return this.Create(filter).ToString();
		}

		public string ToString(OPCode code)
		{
			return this.ToString(new OPCodeFilter((uint) code, OPCodeScope.Code));
		}

		///<param name="value">An instance of <see cref="OPCodeName"/>.</param>
		///<exception cref="ArgumentNullException">value was null.</exception>
		///<exception cref="ArgumentException">key does not match value.</exception>
		///<exception cref="DuplicateOPCodeNameException"><paramref name="value"/> can not be added in an unambiguous way.</exception>
		public void Add(uint key, OPCodeName value)
		{
			if(value == null) {
				throw new ArgumentNullException(nameof(value));
			}

			if(key != value.OperationValue) {
				throw new ArgumentException("key != value");
			}

			// For the same key, a value covering the stored one replaces it. A value the stored
			// one covers falls through to the checks below. Anything else is a conflict.
			if(inner.ContainsKey(key)) {
				OPCodeName oldValue = inner[key];
				if(value.Covers(oldValue)) {
					inner[key] = value;
					return;
				}

				if(!oldValue.Covers(value)) throw new DuplicateOPCodeNameException(key, value, key, oldValue);
			}

			foreach(KeyValuePair<uint, OPCodeName> item in inner) {
				OPCodeName item2 = item.Value;
				// The same full name under a different key is rejected.
				if(item2.FullName == value.FullName && item.Key != key) throw new DuplicateOPCodeNameException(key, value, item.Key, item2);

				bool itemValueCoverValue = item2.Covers(value);
				// An entry covering value at a key at or above this one already holds it, so value
				// is dropped without error.
				if(itemValueCoverValue && item.Key >= key) {
					// do not update key because it is more specific
					return;
				}

				if(itemValueCoverValue) throw new DuplicateOPCodeNameException(key, value, item.Key, item2);
			}

			// Entries that value covers are removed first. ToArray snapshots inner so removing
			// while iterating is allowed.
			foreach(KeyValuePair<uint, OPCodeName> item in this.inner.ToArray().Where(existing => existing.Value.IsCoveredBy(value))) {
				this.inner.Remove(item);
			}

			this.inner.Add(key, value);
		}

		public bool ContainsKey(uint key)
		{
			return this.inner.ContainsKey(key);
		}

		public bool Remove(uint key)
		{
			return this.inner.Remove(key);
		}

		public bool TryGetValue(uint key, out OPCodeName value)
		{
			return this.inner.TryGetValue(key, out value);
		}

		#region Implementation of ICollection<OPCodeName>

		public OPCodeName this[uint key]
		{
			// Lookups ignore bits outside mask. The setter passes key unchanged to Add, which
			// requires it to equal value.OperationValue.
			get => this.inner[key & OPCodeNameCollection.mask];
			set => this.Add(key, value);
		}

		///<exception cref="ArgumentNullException">item was null.</exception>
		///<exception cref="ArgumentException">key does not match item.</exception>
		///<exception cref="DuplicateOPCodeNameException">item can not be added in an unambiguous way.</exception>
		public void Add(OPCodeName item)
		{
			if(item == null) {
				throw new ArgumentNullException(nameof(item));
			}

			this.Add(item.OperationValue, item);
		}

		public bool Contains(OPCodeName item)
		{
			if(item == null) {
				throw new ArgumentNullException(nameof(item));
			}

			OPCodeName existingOPCode;
			return this.inner.TryGetValue(item.OperationValue, out existingOPCode) && existingOPCode == item;
		}

		public void Clear()
		{
			this.inner.Clear();
		}

		public void CopyTo(OPCodeName[] array, int arrayIndex)
		{
			this.inner.Values.CopyTo(array, arrayIndex);
		}

		public int Count => this.inner.Count;

		///<exception cref="ArgumentNullException">item is <see langword="null"/>.</exception>
		public bool Remove(OPCodeName item)
		{
			if(item == null) {
				throw new ArgumentNullException(nameof(item));
			}

			// Removal goes by key, so the entry at that key goes even if it is a different object.
			return this.Remove(item.OperationValue);
		}

		public bool IsReadOnly => false;

		#endregion

		#region Implementation of IEnumerable <OPCodeName>

		public IEnumerator<OPCodeName> GetEnumerator()
		{
			return this.inner.Values.GetEnumerator();
		}

		#endregion

		#region Implementation of IEnumerable

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		#endregion

		/// <summary>
		/// Resolves path parts into a pass value. Numeric parts are range-checked, and named
		/// prefixes are looked up in outer.
		/// </summary>
		sealed class ParseObject
		{
			private readonly int[] values;

			private readonly string[] parts;
			private readonly IDictionary<uint, OPCodeName> outer;
			public uint Pass;

			private static readonly uint[] masks = OPCodeNameCollection.layout.GetMasks();

			public ParseObject(string[] partsToParse, IDictionary<uint, OPCodeName> outer)
			{
				this.parts = partsToParse;
				this.values = new int[OPCodeNameCollection.maxParts];
				// Pass stays uint.MaxValue until a step succeeds.
				this.Pass = uint.MaxValue;
				this.outer = outer;
			}

			private void ReplaceUpperLevelEmptyByZero(int scope)
			{
				if(string.IsNullOrEmpty(this.parts[scope - 1])) {
					this.parts[scope - 1] = "0";
				}
			}

			private uint GetPass(uint key, int scope)
			{
				// The & binds tighter than ^, so this is (key & masks[scope]) combined with the
				// numeric values of the deeper levels.
				return key & ParseObject.masks[scope] ^ this.GetMaskedPass(scope);
			}

			private uint GetMaskedPass(int scope)
			{
				// values[i] is shifted to level i+1, from scope through the last level. Levels
				// with no numeric part contribute zero.
				uint pass = 0u;
				switch(scope) {
					case 0:
						pass ^= OPCodeNameCollection.layout.ShiftToScope(this.values[0], 1);
						goto case 1;
					case 1:
						pass ^= OPCodeNameCollection.layout.ShiftToScope(this.values[1], 2);
						goto case 2;
					case 2:
						pass ^= OPCodeNameCollection.layout.ShiftToScope(this.values[2], 3);
						goto case 3;
					case 3:
						pass ^= OPCodeNameCollection.layout.ShiftToScope(this.values[3], 4);
						goto case 4;
					case 4:
						pass ^= OPCodeNameCollection.layout.ShiftToScope(this.values[4], 5);
						goto case 5;
					case 5:
					case 6:
						break;
					default:
						throw new InvalidOperationException(Resources.UnexpectedScopeValue);
				}

				return pass;
			}

			private static bool IsValueInRange(uint value, int scope)
			{
				// The range check works by round trip: the value is written into a zeroed layout
				// and decomposed again. A value too wide for its field comes back different.
				var temp = OPCodeNameCollection.layout.Decompose(0);
				temp[scope] = unchecked((int) value);
				temp = OPCodeNameCollection.layout.Decompose(OPCodeNameCollection.layout.Compose(temp));
				return temp[scope] == unchecked((int) value);
			}

			private OPCodeName GetTestee(int scope)
			{
				// The name is built from the first scope parts, capped at the part count.
				return new OPCodeName(0, OPCodeNameCollection.nameLayout.Compose(this.parts, scope > this.parts.Length ? this.parts.Length : scope), null, null);
			}

			private bool IsPartValid(string part, int scope)
			{
				// A non-numeric part at this point matched no stored name, so it is reported as
				// not found.
				if(!IsNumber(part)) throw new OPCodeNotFoundException(part);

				uint value;

				if(!uint.TryParse(part, out value)) throw new InvalidNumberFormatException(part);

				if(!IsValueInRange(value, scope)) throw new InvalidNumberRangeException(part);

				this.values[scope] = unchecked((int) value);

				return true;
			}

			public bool ParseToScope(OPCodeScope scope)
			{
				if(scope != OPCodeScope.All) {
					if(this.parts.Length <= (int) scope) {
						return false;
					}

					string partToCheck = this.parts[(int) scope];

					// An empty part just above this level becomes "0".
					if((int) scope >= 1) {
						this.ReplaceUpperLevelEmptyByZero((int) scope);
					}

					if(!this.IsPartValid(partToCheck, (int) scope)) {
						return false;
					}
				}

				if(scope == OPCodeScope.None) {
					this.Pass = this.GetMaskedPass((int) scope);
					return true;
				}

				OPCodeName testee = this.GetTestee((int) scope);
				// The first covering entry in key order wins.
				foreach(KeyValuePair<uint, OPCodeName> item in outer.Where(item => item.Value.Covers(testee))) {
					this.Pass = this.GetPass(item.Key, (int) scope);
					return true;
				}

				return false;
			}

			/// <summary>
			/// Only the first character is tested against ParsingConstants.Digits. uint.TryParse
			/// checks the rest in IsPartValid.
			/// </summary>
			public static bool IsNumber(string testeee) { return testeee.IndexOfAny(ParsingConstants.Digits) == 0; }
		}
	}
}
