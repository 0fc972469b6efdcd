using System;

namespace Torderel.Ixrenex.VVpro.Interface
{
    public static class HelperFunctions
    {
        /// <summary>
        /// Returns an empty string for null or empty input. Example: "12345678" becomes "123 456
        /// 78".
        /// </summary>
        public static string FormatedBLZText(string bankLeitZahl)
        {
            if (string.IsNullOrEmpty(bankLeitZahl)) 
                return string.Empty;

            return BlockFormat(bankLeitZahl, 3);
        }

        /// <summary>
        /// Removes every space, not only leading and trailing ones, which undoes the block format.
        /// </summary>
        public static string UnformatBLZText(string bankLeitZahl)
        {
            if (string.IsNullOrEmpty(bankLeitZahl)) 
                return string.Empty;

            return bankLeitZahl.Trim().Replace(" ", "");
        }

        /// <summary>
        /// Groups in blocks of 4. Example: "DE89370400440532013000" becomes "DE89 3704 0044 0532
        /// 0130 00".
        /// </summary>
        public static string FormatedIBANText(string iban)
        {
            if (string.IsNullOrEmpty(iban)) 
                return string.Empty;

            return BlockFormat(iban, 4);
        }

        public static string UnformatIBANText(string iban)
        {
            if (string.IsNullOrEmpty(iban)) 
                return string.Empty;
            
            return iban.Trim().Replace(" ", "");
        }

        /// <summary>
        /// A space follows every full block, including the last one. For example, "12345678" with a
        /// block size of 4 gives "1234 5678 " with a trailing space. The input is not cleaned
        /// beforehand.
        /// </summary>
        private static string BlockFormat(string text, int iBlockSize)
        {
            string sRet = string.Empty;
            int position = 1;

            foreach (char c in text.ToCharArray())
            {
                sRet += c.ToString();
                int remainder = position % iBlockSize;

                if (remainder == 0)
                {
                    sRet += " ";
                }

                position++;
            }

            return sRet;
        }
    }
}
