/*
 * Encrypts a string with AES into Base64 text and decrypts it back, using a key and IV the caller
 * supplies. The Aes defaults of CBC mode and PKCS7 padding are left unchanged. A round trip
 * therefore needs the same key and IV on both sides.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace LicenseDLL_Classes
{
    public class AesOperation
    {
        public static string Encrypt(string plainText, byte[] iv , byte[] key)
        {
            byte[] encrypted;
            using (Aes aes = Aes.Create())
            {
                // The key must be 16, 24 or 32 bytes and the IV 16 bytes, otherwise these setters
                // throw a CryptographicException.
                aes.Key = key;
                aes.IV = iv;

                ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV);

                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                    {
                        // StreamWriter encodes as UTF-8 by default, which Decrypt's StreamReader
                        // also assumes when reading back.
                        swEncrypt.Write(plainText);
                    }
                    // Read only after the CryptoStream is disposed, because disposing it writes
                    // the final padded block; reading earlier would drop that block.
                    encrypted = msEncrypt.ToArray();
                }
            }

            return Convert.ToBase64String(encrypted);
        }

        /// <summary>
        /// Throws FormatException for text that is not valid Base64. A wrong key or IV usually
        /// fails on padding with a CryptographicException, or else yields garbled text.
        /// </summary>
        public static string Decrypt(string cipherText, byte[] iv, byte[] key)
        {
            //// Convert the Base64 string back to byte array
            byte[] cipherTextBytes = Convert.FromBase64String(cipherText);

            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                aes.IV = iv;

                ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);

                using (MemoryStream msDecrypt = new MemoryStream(cipherTextBytes))
                using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                {
                    return srDecrypt.ReadToEnd();
                }
            }
        }
    }


}
