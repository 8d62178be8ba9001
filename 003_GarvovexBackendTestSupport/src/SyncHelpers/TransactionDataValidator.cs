/*
 * Checks the record fields read by TransactionDataStructureHandler: the size field must be 4
 * bytes, the data length must equal the decoded size, and the data's MD5 must match the stored
 * checksum.
 */
using System.Linq;

namespace Garvovex.Backend.Test.Support.SyncHelpers
{
    public static class TransactionDataValidator
    {
        public static bool IsDataSizeCorrect(this byte[] dataSizeBytes)
        {
            const int expectedSizeLength = TransactionDataStructureHandler.SIZE_LENGTH;
            if (! (dataSizeBytes.Length == expectedSizeLength))
            {
                return false;
            }

            return true;
        }

        public static bool IsDataCorrect(this byte[] dataBytes, byte[] dataSizeBytes)
        {
            // ToInt32 throws when given fewer than 4 bytes, so IsDataSizeCorrect must pass before
            // this is called.
            int expectedSize = System.BitConverter.ToInt32(dataSizeBytes, 0);
            if (!(dataBytes.Length == expectedSize))
            {
                return false;
            }    
            return true;
        }
        public static bool IsCheckSumCorrect(this byte[] dataBytes, byte[] checksumBytes)
        {
            const int md5Length = TransactionDataStructureHandler.CHECKSUM_LENGTH; //MD5 calculated checksum length

            // An empty checksum array from a truncated read fails here.
            if (!(checksumBytes.Length == md5Length))
            {
                return false;
            }

            byte[] calculatedHash = TransactionDataParser.CalculateHash(dataBytes);
            if (!(calculatedHash.Length == md5Length))
            {
                return false;
            }

            // Compares the two hashes position by position; any one of the 16 bytes that differs
            // counts as a mismatch.
            bool mismatch = calculatedHash.Where((calcHashByte, i) => !(checksumBytes[i] == calcHashByte)).Any();
            if (mismatch)
            {
                return false;
            }

            return true;
        }
    }
}
