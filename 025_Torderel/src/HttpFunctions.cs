using System;
using System.Net.Http.Headers;
using System.Text;

namespace Torderel {
    public class HttpFunctions {
        //
        // P U B L I C
        //
        // Compute the HTTP BasicAuth HTTP Authorization header
        public static string BasicAuthHeaderValue(string aUser, string aPassword) {
            // ASCII turns any non-ASCII character in user or password into '?', so such
            // credentials are sent altered.
            byte[] byteArray = Encoding.ASCII.GetBytes($"{aUser}:{aPassword}");
            return $"Basic {Convert.ToBase64String(byteArray)}";
        }
    }
}
