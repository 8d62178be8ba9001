namespace Garvovex.Backend.Test.Support.SyncHelpers
{
    public partial class EncryptionHelper
    {
        /// <summary>
        /// Decrypts with the secrets key; null or data the key cannot decrypt give an empty string.
        /// </summary>
        public static string Decrypt(byte[] encryptedBytes)
        {
            return TryDecryptTo(encryptedBytes, string.Empty, x => SecuritySetup.SecretsCryptoKey.Decrypt(x));
        }

        /// <summary>
        /// Decrypts with the secrets key; null or data the key cannot decrypt give an empty array.
        /// </summary>
        public static byte[] DecryptAsBytes(byte[] encryptedBytes)
        {
            return TryDecryptTo(encryptedBytes, _emptyByteArray, x => SecuritySetup.SecretsCryptoKey.DecryptToBytes(x));
        }
    }
}
