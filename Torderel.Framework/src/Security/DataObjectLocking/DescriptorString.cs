using System;
using System.Globalization;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Properties;

namespace Torderel.Framework.Security.DataObjectLocking
{
    /// <summary>
    /// This class encapsulates access to a segmented NUKO authorization data string. The data
    /// is segmented as defined by the type of the data which can be retrieved with the DataType
    /// property. Please note that because the underlying data can contains e.g. the segmented
    /// data for multiple clients the ItemCount property contains a one based number indicating
    /// how often a pattern defined by DataType is contained within the data. This number is
    /// built into the data and not really calculated. 
    /// </summary>
    public sealed class DescriptorString
    {
        /// <summary>
        /// The zero based position at which the optional subsystem value is stored.
        /// </summary>
        const int SubsystemPosition = 0;
        /// <summary>
        /// The length of the optional subsystem value.
        /// </summary>
        const int SubsystemLength = 2;
        /// <summary>
        /// The fixed length of the component number value.
        /// </summary>
        const int IndexLength = 2;
        /// <summary>
        /// The zero based position at which the obligatory type value is stored.
        /// </summary>
        const int TypePosition = SubsystemPosition + SubsystemLength + IndexLength;
        /// <summary>
        /// The length of the obligatory type value.
        /// </summary>
        
        const int TypeLength = 2;
        /// <summary>
        /// The zero based position at which the obligatory count value is stored.
        /// </summary>
        const int ItemCountPosition = TypePosition + TypeLength;
        /// <summary>
        /// The length of the obligatory count value.
        /// </summary>
        const int ItemCountLength = 2;
        /// <summary>
        /// The overall number of characters at the beginning of the NUKO block that
        /// provide meta information.
        /// </summary>
        internal const int PrefixLength = ItemCountPosition + ItemCountLength;
        /// <summary>
        ///  The length of the segment length data.
        /// </summary>
        const int LengthLength = 2;

        /// <summary>
        /// Used to cut off blanks from the end of a string.
        /// </summary>
        static readonly char[] Blanks = new[] { ' ' };

        string role;
        string data;
        readonly AuthorizationEntryDataType dataType;
        readonly int itemCount;

        /// <summary>
        /// Provides access to the NUKO developer component ID.
        /// </summary>
        public string Role
        {
            get
            {
                return role;
            }
        }

        /// <summary>
        /// Provides the overall length of the segmented data.
        /// </summary>
        public int Length
        {
            get
            {
                return data.Length;
            }
        }

        /// <summary>
        /// Provides access to the NUKO data type. The NUKO data type defines how the data
        /// may be segmented. This property provides access to the data type of the underlying
        /// authorization data string.
        /// </summary>
        public AuthorizationEntryDataType DataType
        {
            get
            {
                return dataType;
            }
        }

        /// <summary>
        /// Provides the number of how often a pattern defined by DataType is contained within the data.
        /// </summary>
        public int ItemCount
        {
            get
            {
                return itemCount;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:DescriptorString"/> class.
        /// </summary>
        /// <param name="data">The data to be stored.</param>
        /// <remarks>
        /// This constructor rebuilds the NUKO data string from the given characters. Segments
        /// whose data ends before their declared length are shortened to the data actually present.
        /// </remarks>
        public DescriptorString([NotNull] char[] data)
        {
            if (data == null || data.Length == 0)
            {
                throw new ArgumentNullException("data");
            }

            // The buffer starts at the input length because segments are only ever kept whole or
            // shortened, never grown.
            var buf = new StringBuilder(data.Length);
            var tmp = new string(data);
            
            // Init variables
            var pos = 0;
            
            // Get the role
            role = tmp.Substring(pos, SubsystemLength+IndexLength);
            // The role is the subsystem plus component number, four characters, so the type field
            // starts at offset 4 as TypePosition says.
            pos += SubsystemLength+IndexLength;

            // Get the dataType of the segment
            dataType = (AuthorizationEntryDataType)Convert.ToInt32(tmp.Substring(pos, TypeLength), 16);
            pos += TypeLength;   
     
            // Get the number of segment[itemCount]
            var itemCountStr = tmp.Substring(pos, ItemCountLength);
            itemCount = Convert.ToInt32(itemCountStr, 16);
            // With pos now at PrefixLength (8), the header copied next is exactly the first eight
            // characters.
            pos += ItemCountLength;

            // Add header to NUKO string
            buf.Append(tmp.Substring(0, pos));

            // Write Datasegments for new Nuko string
            for (var i = 0; i < itemCount; ++i)
            {
                buf.Append(ModifySegmentData(ref pos, tmp, data));
            }

            // Segments of a type other than 2 are copied unchanged, so every segment keeps its
            // place.
            this.data = buf.ToString();
        }

        /// <summary>
        /// Creates an instance of the DescriptorString class from the data contained within
        /// the given string.
        /// </summary>
        public DescriptorString([NotNull] string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                throw new ArgumentNullException("data");
            }

            // This constructor keeps the string as given and does not shorten segments, unlike the
            // char array constructor.
            this.data = data;
            role = this.data.Substring(SubsystemPosition, SubsystemLength + IndexLength);
            dataType = (AuthorizationEntryDataType)Convert.ToInt32(this.data.Substring(TypePosition, TypeLength), 16);
            itemCount = Convert.ToInt32(this.data.Substring(ItemCountPosition, ItemCountLength), 16);
        }

        /// <summary>
        /// Converts a range within the NUKO string to from and to segments. The generated
        /// from and to segments will be cleaned from any blanks padded by NUKO.
        /// </summary>
        /// <param name="offset">The current offset within the NUKO string.</param>
        /// <param name="from">The string segment set at the current position in the NUKO string.</param>
        /// <param name="to">The string segment set after of the current position in the NUKO string.</param>
        /// <param name="minLength">The minimum length of the data segment value (e.g. to define size exceeding checks).</param>
        /// <exception cref="SecurityException">Thrown if the data is shorter than required or not well formed.</exception>
        /// <remarks>Please note that the parameter offset must be changed before another data manipulation access is being executed.</remarks>
        internal void GetFromToValues(ref int offset, out string from, out string to, int minLength)
        {
            GetFromToValues(ref offset, out from, out to, minLength, true);
        }

        /// <summary>
        /// Converts a range within the NUKO string to from and to segments. The generated
        /// from and to segments will be cleaned from any blanks padded by NUKO.
        /// </summary>
        /// <param name="offset">The current offset within the NUKO string.</param>
        /// <param name="from">The string segment set at the current position in the NUKO string.</param>
        /// <param name="to">The string segment set after of the current position in the NUKO string.</param>
        /// <param name="minLength">The minimum length of the data segment value (e.g. to define size exceeding checks).</param>
        /// <param name="numeric"><code>True</code> if the data range contains numeric values, <code>false</code> if it contains alphanumeric values.</param>
        /// <exception cref="SecurityException">Thrown if the data is shorter than required or not well formed.</exception>
        /// <remarks>Please note that the parameter offset must be changed before another data manipulation access is being executed.</remarks>
        internal void GetFromToValues(ref int offset, out string from, out string to, int minLength, bool numeric)
        {
            // An offset exactly at the end means no further segment exists; this is reported as
            // the wildcard "*" with an empty upper value.
            if (data.Length == offset)
            {
                from = "*";
                to = string.Empty;
                return;
            }

            // Only the first two characters past the offset are checked here; the length field at
            // offset + 2 can still run past the end and throw ArgumentOutOfRangeException.
            if (data.Length < offset + 2)
            {
                throw new SecurityException(string.Format(CultureInfo.CurrentCulture, LocalizableResources.NukoIllegalData));
            }

            // The stored hex length counts the four header characters, which are subtracted. For
            // example, a length field of "0E" (14) leaves 10 characters, split into a 5 character
            // from value and a 5 character to value.
            var dataLength = Convert.ToInt32(data.Substring(offset + SubsystemLength, LengthLength), 16) - (SubsystemLength + IndexLength);
            offset += SubsystemLength + IndexLength;
            // From and to share the payload equally, so the length must be even; minLength applies
            // to each half.
            if (dataLength % 2 != 0 || dataLength < minLength * 2)
            {
                throw new SecurityException(string.Format(CultureInfo.CurrentCulture, LocalizableResources.NukoIllegalData));
            }

            from = data.Substring(offset, dataLength / 2).TrimEnd(Blanks);
            if (numeric)
            {
                EnsureNumeric(from);
            }

            // On .NET, Substring throws ArgumentOutOfRangeException when the data is short instead
            // of returning a shorter string, so the length check below does not cover that case.
            to = data.Substring(offset + dataLength / 2, dataLength / 2);
            if (to.Length != dataLength / 2)
            {
                throw new SecurityException(string.Format(CultureInfo.CurrentCulture, LocalizableResources.NukoIllegalData));
            }
            // Trailing blanks are trimmed only after the length check, so padded values still
            // count toward the declared length.
            to = to.TrimEnd(Blanks);
            if (numeric)
            {
                EnsureNumeric(to);
            }

            offset += dataLength;
        }

        internal string GetString(ref int offset)
        {
            if (data.Length == offset)
            {
                return "*";
            }

            // The layout is the same as in GetFromToValues, but the payload is a single value that
            // is not split or trimmed.
            var dataLength = Convert.ToInt32(data.Substring(offset + SubsystemLength, LengthLength), 16) - (SubsystemLength + IndexLength);
            offset += SubsystemLength + IndexLength;
            var ret = data.Substring(offset, dataLength);
            if (dataLength > ret.Length)
            {
                throw new SecurityException(string.Format(CultureInfo.CurrentCulture, LocalizableResources.NukoIllegalData));
            }
            // Moves the offset past this segment so the next call reads the following one.
            offset += ret.Length;
            return ret;
        }

        private static void EnsureNumeric(string numberString)
        {
            // A lone "*" is the wildcard and is allowed; any other non-digit character rejects the
            // data.
            if (!"*".Equals(numberString) && new Regex(@"\D", RegexOptions.Singleline | RegexOptions.CultureInvariant).IsMatch(numberString))
            {
                throw new SecurityException(string.Format(CultureInfo.CurrentCulture, LocalizableResources.NukoIllegalData));
            }
        }

        /// <summary>
        /// Changes NUKO string-data and, for example, is used to shorten segments whose data
        /// ends before their declared length. The method returns the modified segment.
        /// </summary>
        /// <param name="offset">The current offset within the NUKO string.</param>
        /// <param name="inputDescriptorData">The NUKO string data.</param>
        /// <param name="orgFromNuko">The original character data to be searched for terminating indices.</param>
        /// <returns>The modified segment (see name, dataType, length of dataType).</returns>
        /// <remarks>Please note that the parameter offset must be changed before another data manipulation access is being executed.</remarks>
        private static string ModifySegmentData(ref int offset, string inputDescriptorData, char[] orgFromNuko)
        {
            var modifiedSegment = string.Empty;
            var currentPosition = offset;

            // Calculate the NUKO dataType
            var dataType = Convert.ToInt32(inputDescriptorData.Substring(currentPosition, 2), 16);
            currentPosition += 2;

            // Get the length of a corresponding dataType
            var actDataLength = Convert.ToInt32(inputDescriptorData.Substring(currentPosition, 2), 16);

            switch (dataType)
            {
                case 1:
                default:
                    // Type 1 and other segments are copied unchanged using their declared length.
                    modifiedSegment = inputDescriptorData.Substring(offset, actDataLength);
                    offset += actDataLength;
                    break;

                case 2:
                    //Get position of the terminating character.
                    var terminationIndex = FindTerminatingIndex(offset, orgFromNuko);
                    // Measured from the segment start, the segment is complete when its declared
                    // length is reached before the first NUL character.
                    if (terminationIndex - offset >= actDataLength)
                    {
                        //The segment is complete.
                        modifiedSegment += inputDescriptorData.Substring(offset, actDataLength);
                        offset += actDataLength;
                    }
                    else
                    {
                        //The segment is terminated early. Shorten it to the present data.
                        const int originalOffset = 4;

                        //Insert the dataType.
                        modifiedSegment += inputDescriptorData.Substring(offset, 2);
                        //Insert new terminating  index into the datasegment.
                        var newTermIndex = terminationIndex - offset;
                        // The new length is written back as two uppercase hex digits and still
                        // includes the four header characters, matching the declared-length rule.
                        // For example, a NUL at 9 characters from the start gives "09".
                        modifiedSegment += $"{newTermIndex:X2}";

                        // Skips the old type and length, so only the payload up to the NUL is
                        // copied next.
                        offset += originalOffset;
                        modifiedSegment += inputDescriptorData.Substring(offset, (terminationIndex - offset));
                        // Ends at the segment start plus the declared length, so the next segment
                        // is read at its original position even though this one became shorter.
                        offset += actDataLength - originalOffset;
                    }
                    break;
            }

            return modifiedSegment;
        }

        /// <summary>
        /// Searches through the original NUKO characters, starting at the offset, for the
        /// first terminating character.
        /// </summary>
        /// <param name="offset">The current offset within the NUKO string.</param>
        /// <param name="orgFromNuko">The input data to be searched for terminating indices.</param>
        /// <returns><b>terminationIndex</b>, the first occurrence indice of '0x00'-chars.</returns>
        static int FindTerminatingIndex(int offset, char[] orgFromNuko)
        {
            // When no NUL character is found, the array length is returned, which leaves the
            // segment treated as complete.
            for (; offset < orgFromNuko.Length; ++offset)
            {
                if (orgFromNuko[offset] == '\0')
                {
                    return offset;
                }
            }
            return offset;
        }
    }
}
