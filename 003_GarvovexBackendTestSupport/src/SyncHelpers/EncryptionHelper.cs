/*
 * Encrypts and decrypts strings and byte arrays with the SecretsCryptoKey of a settable
 * ISecuritySetup, and carries the string forms as base64. Encryption goes through VerifyInitiated,
 * so SecuritySetup and its key must be assigned first or an InvalidOperationException is thrown.
 * Decrypted strings are cached per base64 input in a process-wide concurrent dictionary.
 */
namespace Garvovex.Backend.Test.Support.SyncHelpers
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Diagnostics;
    using Garvovex.Sense.Common.Security;
    using System.Security;

    public partial class EncryptionHelper
    {
        private static readonly byte[] _emptyByteArray = new byte[0];
        /// <summary>
        /// Keyed by the base64 ciphertext and holding its decrypted string, so a repeated
        /// Decrypt(string) call skips the key.
        /// </summary>
        private static readonly ConcurrentDictionary<string, string> _decryptedPassword = new ConcurrentDictionary<string, string>();
        /// <summary>
        /// Must be assigned before any encrypt call. TransactionLogFileHandler assigns it in its
        /// constructor.
        /// </summary>
        public static ISecuritySetup SecuritySetup { get; set; }

        private static void VerifyInitiated()
        {
            if (SecuritySetup == null)
                throw new InvalidOperationException("EncryptionHelper has not been initiated");

            if (SecuritySetup.SecretsCryptoKey == null)
                throw new InvalidOperationException("Crypto key not available");
        }

        /// <summary>
        /// Null becomes an empty string, so Encrypt(null) returns the base64 of an encrypted empty
        /// string rather than null.
        /// </summary>
        public static string Encrypt(string text)
        {
            // ReSharper disable once PossibleNullReferenceException
            return Convert.ToBase64String(EncryptAsBytes(text ?? string.Empty));
        }

        public static string Encrypt(byte[] bytes)
        {
            // ReSharper disable once PossibleNullReferenceException
            return Convert.ToBase64String(EncryptAsBytes(bytes ?? _emptyByteArray));
        }

        public static byte[] EncryptAsBytes(string text)
        {
            VerifyInitiated();
            return SecuritySetup.SecretsCryptoKey.Encrypt(text ?? string.Empty);
        }

        public static byte[] EncryptAsBytes(byte[] bytes)
        {
            VerifyInitiated();
            return SecuritySetup.SecretsCryptoKey.EncryptFromBytes(bytes ?? _emptyByteArray);
        }

        /// <summary>
        /// This method first base64 decodes the given text, then decrypts it using the default Garvovex Sense secrets key
        /// </summary>
        /// <returns>The decrypted text as a string</returns>
        public static string Decrypt(string text)
        {
            // Null returns before the cache and before any key use, so this case works even when
            // the helper is not set up.
            if (text == null)
                return string.Empty;
            var timer1 = DateTime.Now;
            string decryptedEncryptionKey;
            if (_decryptedPassword.TryGetValue(text, out decryptedEncryptionKey))
            {
                Debug.Print("decrypt : " + text + ": " + (DateTime.Now - timer1).TotalMilliseconds);
                return decryptedEncryptionKey;
            }
            // Text that is not valid base64 makes Convert.FromBase64String throw FormatException,
            // and nothing is cached.
            decryptedEncryptionKey = Decrypt(Convert.FromBase64String(text));
            // If another thread cached the same text first, TryAdd keeps that entry, and this call
            // still returns its own result.
            _decryptedPassword.TryAdd(text, decryptedEncryptionKey);
            Debug.Print("decrypt : " + text + ": " + (DateTime.Now - timer1).TotalMilliseconds);
            return decryptedEncryptionKey;
        }

        public static byte[] DecryptAsBytes(string text)
        {
            return text != null ? DecryptAsBytes(Convert.FromBase64String(text)) : _emptyByteArray;
        }

        private static T TryDecryptTo<T>(byte[] encryptedBytes, T emptyResult, Func<byte[], T> decryptToT)
        {
            // Runs before the null check, so a null input still throws when the helper is not set
            // up. Only a SecurityException becomes emptyResult; any other exception from
            // decryptToT propagates.
            VerifyInitiated();
            if (encryptedBytes == null)
            {
                return emptyResult;
            }

            try
            {
                return decryptToT(encryptedBytes);
            }
            catch (SecurityException e)
            {
                Console.WriteLine($"ERROR: Not possible to decrypt encrypted string; this is probably due to the secrets key on server certificate has been changed: {e}");
                return emptyResult;
            }
        }
    }
}
