/*
 * Turns a vin, a TCK and a password into an eight-character code, or null when the inputs fail the
 * checks; the same three inputs always give the same code.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace ESecurity
{
    /// <summary>
    /// Class responsible for handling creating HashCode for
    /// log-in on demand page
    /// </summary>
    public class HashCode
    {
        /// <summary>
        /// Method responsible for generating hash code for
        /// User-ID according to (vin, TCK, password).
        /// </summary>
        public static string generateCode(string vin, string TCK, string password)
        {
            //Check parameters
            if (!(!string.IsNullOrEmpty(vin)
                && vin.Length == 11
                && !string.IsNullOrEmpty(TCK)
                && TCK.Length == 11
                && !string.IsNullOrEmpty(password)))
            {
                // Any null, empty or wrongly sized input gives null rather than an exception, so
                // callers must check for null.
                return null;
            }
            // Each character comes from a digest of vin and TCK keyed with the password, so the code
            // can't be made without the password.
            byte[] digest;
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(password)))
                digest = hmac.ComputeHash(Encoding.UTF8.GetBytes(vin + TCK));
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < 8; i++)
            {
                // Positions 2 and 5 become letters A to Y, e.g. byte 27 gives 27 % 25 = 2, so 'C';
                // the other six become single digits.
                if (i % 3 == 2)
                    builder.Append((char)('A' + digest[i] % 25));
                else
                    builder.Append(digest[i] % 10);
            }
            return builder.ToString();
        }
    }
}
