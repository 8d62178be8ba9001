using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using Garvovex.Backend.Test.Support.SyncHelpers;

namespace Garvovex.Backend.Test.Support.SyncHelpers
{
    public static class TransactionDataParser
    {
        public static byte[] DecryptDataAsBytes(byte[] dataBytes)
        {
            return EncryptionHelper.DecryptAsBytes(dataBytes);
        }

        public static byte[] EncryptDataAsBytes(byte[] data)
        {
            return EncryptionHelper.EncryptAsBytes(data);
        }

        /// <summary>
        /// Raw deflate data with no zlib or gzip header. Disposing the DeflateStream also closes
        /// the inner MemoryStream.
        /// </summary>
        public static byte[] UnpackData(byte[] compressedBytes)
        {
            byte[] uncompressedBytes;

            using (MemoryStream uncompressedStream = new MemoryStream())
            {
                using (DeflateStream stream = new DeflateStream(new MemoryStream(compressedBytes), CompressionMode.Decompress))
                {
                    stream.CopyTo(uncompressedStream);
                    stream.Close();
                }
                uncompressedBytes = uncompressedStream.ToArray();
                uncompressedStream.Close();
            }
            return uncompressedBytes;
        }

        public static byte[] PackData(byte[] uncompressedBytes)
        {
            byte[] compressedBytes;
            using (MemoryStream compressedStream = new MemoryStream(uncompressedBytes.Length))
            {
                // Important: Using leaveOpen is very important or else exception will be thrown for data that's encrypted with .NET 4.5 - symptom on this is the data attribute of LogFactory will be a byte array with only zero size
                DeflateStream stream = new DeflateStream(compressedStream, CompressionMode.Compress, true);
                stream.Write(uncompressedBytes, 0, uncompressedBytes.Length);
                // Close must come before ToArray so the final compressed block is flushed; reading
                // earlier gives truncated output.
                stream.Close();
                // it is by design that we are leaving the memory stream open. We don't want to be closing it here.
                compressedBytes = compressedStream.ToArray();
            }
            return compressedBytes;
        }

        public static string ByteToString(byte[] dataBytes)
        {
            // Encoding.Default is the machine's ANSI code page on .NET Framework, so round trips
            // depend on the machine's settings.
            return dataBytes.Length != 0 ? Encoding.Default.GetString(dataBytes) : String.Empty;
        }

        public static byte[] StringToByte(String str)
        {
            return System.Text.Encoding.Default.GetBytes(str);
        }

        /// <summary>
        /// MD5 gives 16 bytes, matching CHECKSUM_LENGTH. It is used here as an integrity checksum.
        /// </summary>
        public static byte[] CalculateHash(byte[] data)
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
