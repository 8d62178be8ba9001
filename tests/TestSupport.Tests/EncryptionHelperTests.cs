/*
 * Checks EncryptionHelper round trips under two key setups, each set through its static
 * SecuritySetup property. The first test uses the SDK's setup and checks that packed transaction
 * data changes when encrypted and comes back unchanged after decrypting and unpacking. The second
 * uses a fresh random AES key, under which bytes or Base64 the key cannot decrypt give empty
 * results.
 */
using System;
using System.Security.Cryptography;
using Garvovex.Backend.Test.Support.SyncHelpers;
using Garvovex.Sense.Common.Security;
using Xunit;

namespace Garvovex.Backend.Test.Support.Tests
{
    public class EncryptionHelperTests
    {
        private class KeySetup : ISecuritySetup
        {
            public CryptoKey SecretsCryptoKey { get; } = new CryptoKey(Aes.Create().Key);
        }

        [Fact]
        public void TransactionDataDecryptsWithTheKeyItWasEncryptedWith()
        {
            EncryptionHelper.SecuritySetup = Garvovex.Backend.SDK.Support.SecuritySetup;

            var line = "{\"creator\":\"node1\"}".StringToData();
            // Only the second element of the parsed line is packed, and packed keeps that value to
            // compare with its encrypted form.
            var packed = line[1] = TransactionDataParser.PackData(line[1]);
            Assert.NotEqual(packed, line.EncryptData()[1]);
            Assert.Equal("{\"creator\":\"node1\"}", line.DecryptData().UnPackData().DataToString());
            Assert.Equal("secret", EncryptionHelper.Decrypt(EncryptionHelper.Encrypt("secret")));
        }

        [Fact]
        public void DataTheKeyCannotDecryptGivesEmpty()
        {
            EncryptionHelper.SecuritySetup = new KeySetup();

            Assert.Empty(EncryptionHelper.DecryptAsBytes(new byte[] { 1, 2, 3 }));
            Assert.Equal(string.Empty, EncryptionHelper.Decrypt(Convert.ToBase64String(new byte[] { 4, 5, 6 })));
        }
    }
}
