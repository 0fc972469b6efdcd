using System;
using System.Collections.Generic;
using System.Globalization;

namespace Torderel.ConfigDB.Datatypes
{
    /// <summary>
    /// The target stream name is a string value that supports a token containing decimal values. 
    /// 
    /// This class parses the string and finds and stores the positions of the tokens within the string.
    /// 
    /// Later on the string can be transformed with actual values related to a target stream that is under 
    /// workload change at the moment. So the string value can be formed to an actual name of a stream which entry
    /// was just changed.
    /// 
    /// </summary>
    internal class DatatypeTargetStreamName
    {

        #region Time Data Members

        // Flags, that TargetStream name contains tokens
        private bool ContainsWildCards { get; set; }

        public string Value { get; private set; }

        // Tokens, which are looked for the in string
        private List<string> WildCards { get; set; }

        // Decimal values within the tokens. Thats the position within the key path
        private List<Int32> WildCardValues { get; set; }

        #endregion Time Data Members

        #region -- Construktion/Destruktion/Initialisation

        /// <summary>
        /// Parsing happens once here, so GetTransformedValue only has to replace tokens. A null or
        /// empty name leaves ContainsWildCards false and the lists null.
        /// </summary>
        public DatatypeTargetStreamName(string name)
        {
            Value = name;
            LookIfTargetStreamNameContainsWildCards();
        }

        /// <summary>
        /// Loop through the string value to find any tokens (constituted of wild card sign: "%" followed by decimal value)
        /// and store those tokens (wild cards), plus the position given as decimal value at the position following the wild card sign
        /// (WildCardValues), into two lists
        /// </summary>
        private void LookIfTargetStreamNameContainsWildCards()
        {
            if (!string.IsNullOrEmpty(Value))
            {
                if (Value.Contains("%"))
                {
                    // Stream name contains wild cards.
                    ContainsWildCards = true;

                    WildCards = new List<string>();
                    WildCardValues = new List<int>();

                    for (int i = 0; i < Value.Length; i++)
                    {
                        // Only the one character after '%' is read, so a position is a single
                        // digit. "Chk_%0_%1" gives WildCards ["%0","%1"] and WildCardValues [0,1],
                        // and "%12" is read as "%1". A non-digit after '%' makes Convert.ToInt32
                        // throw FormatException.
                        if (Value[i] == '%')
                        {
                            WildCards.Add("%" + Value[i + 1]);
                            WildCardValues.Add(Convert.ToInt32(Value[i + 1].ToString(), CultureInfo.InvariantCulture));
                        }
                    }
                }
            }
        }

        #endregion -- Construktion/Destruktion/Initialisation

        #region -- Public Methods

        /// <summary>
        /// Go through the list of tokens and replace the wild card signs in the string value with the corresponding
        /// values following from the source key path.
        /// 
        /// Technically each token is accompanied in a list by the decimal number that followed the wild card sign. 
        /// 
        /// This decimal number / decimal value tells on which position in the key path we can find the value that replaces the token.
        /// </summary>
        /// <param name="tokenKeyPath">key path that was currently changed (ie under workload)</param>
        public string GetTransformedValue(DatatypeTokenKeyPath tokenKeyPath, DatatypeSourceKeyPathWildCard sourcePathPattern)
        {
            // Names without '%', including null and empty ones, are returned unchanged.
            if (!ContainsWildCards)
            {
                return Value;
            }
            string value = Value;
            for (int i = 0; i < WildCardValues.Count; i++)
            {
                // The digit selects a row of the pattern's PositionValuePairs, and column 0 of
                // that row is the key path position holding the real value. With pattern
                // "Root\%0\Sub\%1" (rows [1,0],[3,1]) and name "Chk_%1", row 1 gives position 3,
                // so key path "Root\X\Sub\Y" yields "Chk_Y".
                var keyToken = sourcePathPattern.PositionValuePairs[WildCardValues[i], 0];

                // Replace fills every occurrence of the token, so a token repeated in the name is
                // filled each time.
                value = value.Replace(WildCards[i], tokenKeyPath.KeyTokens[keyToken]);
            }
            return value;
        }

        #endregion
        public override string ToString()
        {
            return Value;
        }
    }
}
