/*
 * Turns strings into MD5 digests, as lowercase hex or as Base64, and round-trips strings through
 * Triple DES under a key derived from a fixed string. The hash helpers keep no state, and Encrypt
 * and Decrypt each build their own providers and derive the same key, so any text Encrypt returns
 * can be passed back to Decrypt.
 */
using System;
using System.Security.Cryptography;
using System.Text;

using System.Linq;


namespace OBNENO.Extensions
{
    public static class Security
    {
        /// <summary>
        /// Encodes as UTF-8, hashes to 16 bytes and writes each byte as two lowercase hex digits,
        /// so the result is always 32 characters; a null input throws from GetBytes.
        /// </summary>
        public static string ConvertToMD5(this string sPASSWORD)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();

            byte[] buffer = Encoding.UTF8.GetBytes(sPASSWORD);

            buffer = md5.ComputeHash(buffer);

            StringBuilder builder = new StringBuilder();
            foreach (byte b in buffer)
            {
                builder.Append(b.ToString("x2").ToLower());
            }

            return builder.ToString();

        }

        /// <summary>
        /// Unlike ConvertToMD5, this hashes the UTF-16 little-endian bytes and Base64-encodes the
        /// 16-byte digest into 24 characters ending in "==", so the two methods give different
        /// strings for the same password and a stored value can only be matched with the method
        /// that made it.
        /// </summary>
        public static string HashPassword(string sPASSWORD)
        {
            //Initialise Variables
            UnicodeEncoding aENCODING = new UnicodeEncoding();
            byte[] aBYTEPASSWORD = aENCODING.GetBytes(sPASSWORD);
            MD5CryptoServiceProvider hashingService = new System.Security.Cryptography.MD5CryptoServiceProvider();
            //Perform hashing on the Password
            byte[] aBYTEHASHEDPASSWORD = hashingService.ComputeHash(aBYTEPASSWORD);
            //Assign hashed password to the return string
            return Convert.ToBase64String(aBYTEHASHEDPASSWORD);
        }

        public class Encryption
        {
            /// <summary>
            /// Hashed with MD5 into a 16-byte Triple DES key; Encrypt and Decrypt must keep
            /// deriving it the same way or earlier ciphertext no longer decrypts.
            /// </summary>
            static string myKey = "ENCRYPTION_KEY_PLACEHOLDER";
            static System.Security.Cryptography.TripleDESCryptoServiceProvider cryptDES3 = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
            static System.Security.Cryptography.MD5CryptoServiceProvider cryptMD5Hash = new System.Security.Cryptography.MD5CryptoServiceProvider();

            public static string Decrypt(string str)
            {
                // Each call has its own crypto objects: the shared static ones are not safe to use from two requests at once.
                System.Security.Cryptography.TripleDESCryptoServiceProvider cryptDES3 = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
                System.Security.Cryptography.MD5CryptoServiceProvider cryptMD5Hash = new System.Security.Cryptography.MD5CryptoServiceProvider();

                cryptDES3.Key = cryptMD5Hash.ComputeHash(System.Text.Encoding.UTF8.GetBytes(myKey));
                cryptDES3.Mode = System.Security.Cryptography.CipherMode.ECB;
                System.Security.Cryptography.ICryptoTransform decrypto = cryptDES3.CreateDecryptor();

                // A string that is not valid Base64 throws here, and ciphertext of the wrong
                // length or with bad padding throws from TransformFinalBlock.
                byte[] cipherText = Convert.FromBase64String(str);
                string cryptedString = System.Text.Encoding.UTF8.GetString(decrypto.TransformFinalBlock(cipherText, 0, cipherText.Length));

                return cryptedString;

            }

            public static string Encrypt(string str)
            {
                System.Security.Cryptography.TripleDESCryptoServiceProvider cryptDES3 = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
                System.Security.Cryptography.MD5CryptoServiceProvider cryptMD5Hash = new System.Security.Cryptography.MD5CryptoServiceProvider();
                cryptDES3.Key = cryptMD5Hash.ComputeHash(System.Text.Encoding.UTF8.GetBytes(myKey));
                // Mode of operation. there are other 4 modes.
                // We choose ECB(Electronic code Book).
                cryptDES3.Mode = System.Security.Cryptography.CipherMode.ECB;
                System.Security.Cryptography.ICryptoTransform encrypto = cryptDES3.CreateEncryptor();



                // With the provider's default PKCS7 padding the UTF-8 bytes grow to a multiple of
                // 8, e.g. "abc" becomes one 8-byte block and 12 Base64 characters; ECB uses no IV,
                // so equal input always gives equal output.
                byte[] plainText = System.Text.Encoding.UTF8.GetBytes(str);

                return Convert.ToBase64String(encrypto.TransformFinalBlock(plainText, 0, plainText.Length));
            }

        }

    }
}
