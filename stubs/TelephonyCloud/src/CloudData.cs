// Stand-in for the telephony cloud's user, device and contact data (what the real cloud keeps in
// its own databases): read from a JSON file (telephonycloud.json).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace TelephonyCloud
{
    public class CloudUser
    {
        public string User { get; set; } = "";
        public string Password { get; set; } = "";
        public string Email { get; set; } = "";
        /// <summary>Phone device (extension) of the user; empty: no telephony for this user.</summary>
        public string Device { get; set; } = "";
    }

    public class CloudContact
    {
        public string Number { get; set; } = "";
        public string Id { get; set; } = "";
        public string Name { get; set; } = "";
        public string Datasource { get; set; } = "";
    }

    public class CloudData
    {
        public int TokenLifetimeMinutes { get; set; } = 60;
        /// <summary>Country calling code of the phone system, for numbers dialled in national form.</summary>
        public string CountryCode { get; set; } = "49";
        public List<CloudUser> Users { get; set; } = new List<CloudUser>();
        public List<CloudContact> Contacts { get; set; } = new List<CloudContact>();

        public static CloudData Load(string aPath)
        {
            return JsonConvert.DeserializeObject<CloudData>(File.ReadAllText(aPath)) ?? new CloudData();
        }

        /// <summary>
        /// Digits only, "00" international prefix as "+": numbers are compared on their last nine
        /// digits, so national ("030 1234...") and international ("+4930 1234...") forms match.
        /// </summary>
        public static string NumberKey(string aNumber)
        {
            string digits = new string((aNumber ?? "").Where(char.IsDigit).ToArray());
            return digits.Length > 9 ? digits.Substring(digits.Length - 9) : digits;
        }

        /// <summary>
        /// The number as the phone system reports it (E.164): "0049..." and "030..." become
        /// "+49..."; short internal numbers stay as they are.
        /// </summary>
        public string ToE164(string aNumber)
        {
            string number = new string((aNumber ?? "").Where(c => char.IsDigit(c) || c == '+').ToArray());
            if (number.StartsWith("00")) return "+" + number.Substring(2);
            if (number.StartsWith("0")) return "+" + CountryCode + number.Substring(1);
            return number;
        }

        public List<CloudContact> FindContacts(string aNumber)
        {
            string key = NumberKey(aNumber);
            if (key.Length == 0)
                return new List<CloudContact>();
            return Contacts.Where(c => NumberKey(c.Number) == key).ToList();
        }
    }
}
