using System;
using System.Security.Cryptography;
using System.Text;
using System.Configuration;
using System.Web.Security;

namespace Prilelix.DAL.DataAccess.Common
{
    /// <summary>
    /// A generic class to handle Cryptographic transformations.
    /// </summary>
    public class DALCryptorEngine
    {
        /// <summary>
        /// Read once, when the type is first used; changing the "Email" setting changes the key, so
        /// strings encrypted before the change no longer decrypt. A missing setting makes
        /// AppSettingsReader throw, which fails type initialization.
        /// </summary>
        private static string privateKey = new AppSettingsReader().GetValue("Email",typeof(string)) + "<KEY_SUFFIX>";

        /// <summary>
        /// This method is used to encrypt a string.
        /// </summary>
        /// <param name="toEncrypt">The string, which is to be encrypted. </param>
        /// <param name="useHashing">A boolena value indicating whether hashing of key is required or not.</param>
        public static string Encrypt(string toEncrypt, bool useHashing)
        {
            byte[] keyArray;
            // A null input throws ArgumentNullException here.
            byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(toEncrypt);

            // The key string is hashed to hex before use, so Decrypt(key, ...) must be given the
            // same unhashed string, not this result.
            string _key = CreateHashCode(privateKey);
            
            if (useHashing)
            {
                // MD5 yields 16 bytes, which TripleDES takes as a two-part key. Decrypt must be
                // called with the same useHashing value.
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(_key));
                hashmd5.Clear();
            }
            else
                keyArray = UTF8Encoding.UTF8.GetBytes(_key);

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = keyArray;
            // Mode and padding must stay identical in Decrypt. PKCS7 pads to whole 8-byte blocks:
            // 5 input bytes give 8 cipher bytes (12 Base64 chars), and 8 input bytes give 16.
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;
            ICryptoTransform cTransform = tdes.CreateEncryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            tdes.Clear();

            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }
        /// <summary>
        /// This method is used to dencrypt a string.
        /// </summary>
        /// <param name="cipherString">The cipher string which is to be decrypted.</param>
        /// <param name="useHashing">A boolean value indiacting whether hashing of key is required for decryption or not.</param>
        public static string Decrypt(string cipherString, bool useHashing)
        {
            return Decrypt(privateKey, cipherString, useHashing);
        }

        /// <summary>
        /// This method is used to dencrypt a string under the given key.
        /// </summary>
        /// <param name="key">The key the string was encrypted under.</param>
        /// <param name="cipherString">The cipher string which is to be decrypted.</param>
        /// <param name="useHashing">A boolean value indiacting whether hashing of key is required for decryption or not.</param>
        public static string Decrypt(string key, string cipherString, bool useHashing)
        {
            byte[] keyArray;
            // Text that is not valid Base64 throws FormatException. A wrong key or altered text
            // can fail the padding check with CryptographicException.
            byte[] toEncryptArray = Convert.FromBase64String(cipherString);

            string _key = CreateHashCode(key);

            if (useHashing)
            {
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(_key));
                hashmd5.Clear();
            }
            else
                keyArray = UTF8Encoding.UTF8.GetBytes(_key);

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = keyArray;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;
            ICryptoTransform cTransform = tdes.CreateDecryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            tdes.Clear();

            return UTF8Encoding.UTF8.GetString(resultArray);
        }

        public static string CreateHashCode(string strInput)
        {
            // Returns 40 uppercase hex characters.
            return FormsAuthentication.HashPasswordForStoringInConfigFile(strInput, "SHA1");
        }
    }
}
