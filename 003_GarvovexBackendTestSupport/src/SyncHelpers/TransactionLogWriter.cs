/*
 * Appends one record to an existing transaction log file in the layout TransactionLogReader reads
 * back: size, data, checksum, then the Trail bytes.
 */
using System.IO;

namespace Garvovex.Backend.Test.Support.SyncHelpers
{
    public static class TransactionLogWriter
    {
        public static bool AppendLine(this byte[][] transactionLineBytes, string filePath)
        {
            // FileMode.Open needs the file to exist already, and ReadWrite sharing lets other
            // handles keep it open.
            using (var stream = new FileStream(filePath,
                                        FileMode.Open,
                                        FileAccess.ReadWrite,
                                        FileShare.ReadWrite))
            {

            int writtenlen = 0;

            if (!stream.CanWrite)
            {
                return false;
            }
            var data = transactionLineBytes[1];
            var size = transactionLineBytes[0];
            var checksum = transactionLineBytes[2];
            var payload = new byte[size.Length + data.Length + checksum.Length + TransactionDataStructureHandler.Trail.Length];

            int pos = 0;

            System.Buffer.BlockCopy(size, 0, payload, pos, size.Length);
            pos += size.Length;

            System.Buffer.BlockCopy(data, 0, payload, pos, data.Length);
            pos += data.Length;

            System.Buffer.BlockCopy(checksum, 0, payload, pos, checksum.Length);
            pos += checksum.Length;

            System.Buffer.BlockCopy(TransactionDataStructureHandler.Trail, 0, payload, pos, TransactionDataStructureHandler.Trail.Length);
            
            // Moving to the end makes this an append whatever the file already holds.
            stream.Position = stream.Length;
            stream.Write(payload, 0, payload.Length);
            writtenlen += payload.Length;
            // The result only reports whether the payload exceeded 4096 bytes and was flushed
            // through to disk. Smaller writes flush the stream buffers only and return false, as a
            // non-writable stream does.
            if (writtenlen > 4096)
            {
                stream.Flush(true);
                return true;
            }

            stream.Flush(false);
            return false;
            }
        }
    }
}
