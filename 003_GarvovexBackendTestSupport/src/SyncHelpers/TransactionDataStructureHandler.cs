/*
 * Stream extensions that each read one field of a transaction record from the stream's current
 * position. When too few bytes remain, they return an empty array without reading, so callers
 * detect truncation by the result's length.
 */
using System.IO;
using System.Security.Cryptography;

namespace Garvovex.Backend.Test.Support.SyncHelpers
{
    /// <summary>
    /// Record layout read by these helpers: a 4-byte size, that many data bytes, a 16-byte MD5
    /// checksum, then the Trail, CR LF.
    /// </summary>
    public static class TransactionDataStructureHandler
    {
        public const int SIZE_LENGTH = 4;
        public const int CHECKSUM_LENGTH = 16;
        public static readonly byte[] Trail = new byte[] { 13, 10 };
        public static byte[] GetDataSize(this Stream stream)
        {
            byte[] sizeBytes = new byte[SIZE_LENGTH];
            // For example, a length of 10 at position 8 gives 10 < 12, so an empty array comes
            // back and the position is unchanged.
            if (stream.Length < stream.Position + SIZE_LENGTH)
            {
                return new byte[0];
            }
            stream.Read(sizeBytes, 0, SIZE_LENGTH);
            return sizeBytes;
        }

        public static byte[] GetDataBuffer(this Stream stream, byte[] sizeBuffer)
        {
            // BitConverter reads the size in the machine's byte order. A negative size makes the
            // array allocation throw OverflowException before the length check is reached.
            int dataLength = System.BitConverter.ToInt32(sizeBuffer, 0);
            byte[] dataBuffer = new byte[dataLength];

            if (stream.Length < stream.Position + dataLength)
            {
                return new byte[0];
            }

            stream.Read(dataBuffer, 0, dataLength);
            return dataBuffer;
        }

        public static byte[] GetCheckSum(this Stream stream)
        {
            byte[] checkSumBytes = new byte[CHECKSUM_LENGTH];
            if (stream.Length < stream.Position + CHECKSUM_LENGTH)
            {
                return new byte[0];
            }

            stream.Read(checkSumBytes, 0,CHECKSUM_LENGTH);
            return checkSumBytes;
        }

        /// <summary>
        /// MD5 always yields 16 bytes, which matches CHECKSUM_LENGTH.
        /// </summary>
        public static byte[] CalculateHash(this byte[] data)
        {
            byte[] calculatedHash;
            using (MD5 md5Hash = MD5.Create())
            {
                calculatedHash = md5Hash.ComputeHash(data);
            }
            return calculatedHash;
        }
    }
}
