using System.Collections;
using System.IO;

namespace Garvovex.Backend.Test.Support.SyncHelpers
{
    public static class TransactionLogReader
    {
        /// <summary>
        /// Reads records from the current position to the end. Each record is size, data, checksum
        /// and the Trail, which is skipped.
        /// Reading stops early at the first record whose data or checksum comes back empty, so a
        /// truncated tail is left out.
        /// </summary>
        public static ArrayList ReadTransactionLogFile(this Stream stream)
        {
            var dict = new ArrayList();

            while (stream.Position < stream.Length)
            {
                var sizeData = TransactionDataStructureHandler.GetDataSize(stream);
                var dataBuffer = TransactionDataStructureHandler.GetDataBuffer(stream, sizeData);
                var checkSum = TransactionDataStructureHandler.GetCheckSum(stream);
                stream.Position += TransactionDataStructureHandler.Trail.Length;

                // Uses the non-short-circuit |, so both lengths are always checked.
                if (dataBuffer.Length == 0 | checkSum.Length == 0)
                {
                    break;
                }

                byte[][] array =
                {
                    sizeData,
                    dataBuffer,
                    checkSum
                };

                dict.Add(array);
            }

            return dict;
        }
    }
}
