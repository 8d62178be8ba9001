/*
 * Encrypts and decrypts with AES under a 32-byte key kept in a file that is created on first use.
 * SecuritySetup loads the key lazily on the first read of SecretsCryptoKey and wraps it in a
 * CryptoKey, whose encrypted form is the 16-byte IV followed by the cipher text.
 */
using System;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace Garvovex.Sense.Common.Security
{
    /// <summary> The secrets the services share on this machine. </summary>
    public interface ISecuritySetup
    {
        /// <summary> Null when the key can be neither read nor created. </summary>
        CryptoKey SecretsCryptoKey { get; }
    }

    /// <summary>
    /// AES with a random IV written before the cipher text. A wrong key or damaged data gives a
    /// SecurityException.
    /// </summary>
    public class CryptoKey
    {
        private readonly byte[] _key;

        public CryptoKey(byte[] key)
        {
            _key = key;
        }

        public byte[] Encrypt(string text)
        {
            return EncryptFromBytes(Encoding.UTF8.GetBytes(text));
        }

        public byte[] EncryptFromBytes(byte[] data)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = _key;
                aes.GenerateIV();
                using (var encryptor = aes.CreateEncryptor())
                    return aes.IV.Concat(encryptor.TransformFinalBlock(data, 0, data.Length)).ToArray();
            }
        }

        public string Decrypt(byte[] data)
        {
            return Encoding.UTF8.GetString(DecryptToBytes(data));
        }

        public byte[] DecryptToBytes(byte[] data)
        {
            using (var aes = Aes.Create())
            {
                var ivLength = aes.BlockSize / 8;
                // The AES block is 128 bits, so ivLength is 16 and at least 32 bytes are needed:
                // the IV plus one cipher block.
                if (data.Length < 2 * ivLength)
                    throw new SecurityException("The data is too short to be encrypted data");
                aes.Key = _key;
                // Reads back the IV that EncryptFromBytes placed in front; the cipher text starts
                // right after it.
                aes.IV = data.Take(ivLength).ToArray();
                try
                {
                    using (var decryptor = aes.CreateDecryptor())
                        return decryptor.TransformFinalBlock(data, ivLength, data.Length - ivLength);
                }
                catch (CryptographicException e)
                {
                    // A wrong key of the right size or damaged data normally shows up as a padding
                    // failure here.
                    throw new SecurityException("The data was not encrypted with this key", e);
                }
            }
        }
    }

    /// <summary>
    /// Keeps the secrets key in a file under the common application data folder and creates it on
    /// first use.
    /// </summary>
    public class SecuritySetup : ISecuritySetup
    {
        public static readonly string SecretsKeyPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Garvovex", "Sense", "secrets.key");

        private CryptoKey _secretsCryptoKey;

        public CryptoKey SecretsCryptoKey
        {
            // A null result is not cached, so every later read tries to load or create the key
            // again.
            get { return _secretsCryptoKey ?? (_secretsCryptoKey = LoadOrCreateKey()); }
        }

        private static CryptoKey LoadOrCreateKey()
        {
            try
            {
                if (!File.Exists(SecretsKeyPath))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(SecretsKeyPath));
                    // 32 random bytes select AES-256 when the key is later assigned.
                    var key = new byte[32];
                    using (var random = RandomNumberGenerator.Create())
                        random.GetBytes(key);
                    // CreateNew throws an IOException if the file already exists, which makes this
                    // call return null instead of overwriting a key.
                    using (var file = new FileStream(SecretsKeyPath, FileMode.CreateNew))
                        file.Write(key, 0, key.Length);
                }
                // The key is read back from the file even right after creating it, so every
                // instance uses the stored bytes.
                return new CryptoKey(File.ReadAllBytes(SecretsKeyPath));
            }
            catch (IOException)
            {
                return null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }
        }
    }
}
