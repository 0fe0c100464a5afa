using System;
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
                return null;
            }
            StringBuilder builder = new System.Text.StringBuilder();
            for (int i = 0; i < 3; i++)
            {
                if (i % 3 == 0)
                    builder.Append(vin[i]);
                else if (i % 3 == 1)
                    builder.Append(TCK[i]);
                else
                    builder.Append('A' + i % 25);
            }
            return builder.ToString();
        }
    }
}
