using System.Collections.Generic;

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Utility
{
    internal class ShortKeyToTextMapper
    {
        [ContractAnnotation( "textIndexedByShortKey:null => halt; listOfTexts:null => halt" )]
        internal static int MapToInt(
            string text,
            bool addNonExisting,
            [NotNull] Dictionary<string, int> textIndexedByShortKey,
            [NotNull] List<string> listOfTexts )
        {
            int result;
            // The lock on the dictionary also guards the list, so every writer of either must lock
            // this same dictionary.
            lock ( textIndexedByShortKey )
            {
                if ( !textIndexedByShortKey.TryGetValue( text, out result ) )
                {
                    if ( addNonExisting )
                    {
                        listOfTexts.Add( text );
                        // Keys start at 1: the first text added gets 1, the second gets 2.
                        result = listOfTexts.Count;
                        textIndexedByShortKey.Add( text, result );
                    }
                }
            }

            // Unknown text that is not added leaves result at 0.
            return result;
        }

        [ContractAnnotation( "listOfTexts:null => halt" )]
        internal static string MapToString(
            int shortKey,
            [NotNull] List<string> listOfTexts )
        {
            return listOfTexts[ shortKey - 1 ];
        }
    }
}
