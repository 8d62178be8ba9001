/*
 * Extension methods that transform transaction log records, each a three-element byte array of
 * size, data and checksum. Only element 1, the data, is ever replaced, so the size and checksum
 * still describe the data as it was before. Single-record overloads change the array in place and
 * return that same array. The ICollection overloads apply them item by item into a new ArrayList
 * that holds the same, now changed, arrays.
 */
using System.Collections;

namespace Garvovex.Backend.Test.Support.SyncHelpers
{
    public static class TransactionLogFileHandlerExtension
    {
        public static string DataToString(this byte[][] transactionLine)
        {
            return TransactionDataParser.ByteToString(transactionLine[1]);
        }

        public static ICollection DataToString(this ICollection transactionLines)
        {
            var stringCollection = new ArrayList();

            // foreach casts each item to byte[][], so any other item type throws
            // InvalidCastException.
            foreach (byte[][] transactionLine in transactionLines)
            {
                stringCollection.Add(DataToString(transactionLine));
            }

            return stringCollection;
        }

        /// <summary>
        /// Builds a full line of the data's size, the data and its checksum, as AppendLine writes it.
        /// </summary>
        public static byte[][] StringToData(this string transactionLine)
        {
            var data = TransactionDataParser.StringToByte(transactionLine);
            // The size is BitConverter.GetBytes of an int: four bytes in the machine's byte order.
            // The checksum comes from CalculateHash over the converted data.
            var dataLine = new byte[][] { System.BitConverter.GetBytes(data.Length), data, data.CalculateHash() };

            return dataLine;
        }

        public static ICollection StringToData(this ICollection transactionLines)
        {
            var dataLines = new ArrayList();

            foreach (string transactionLine in transactionLines)
            {
                dataLines.Add(StringToData(transactionLine));
            }

            return dataLines;
        }

        public static byte[][] UnPackData(this byte[][] transactionLine)
        {
            // The record is changed in place, so every holder of this array sees the unpacked
            // data.
            transactionLine[1] = TransactionDataParser.UnpackData(transactionLine[1]);

            return transactionLine;
        }

        public static ICollection UnPackData(this ICollection transactionLines)
        {
            var dataLines = new ArrayList();

            foreach (byte[][] transactionLine in transactionLines)
            {
                dataLines.Add(UnPackData(transactionLine));

            }

            return dataLines;
        }

        public static object DeserializeObjectString(this string textStr)
        {
            // Json.NET fills a TransactionObject using its DataMember names and returns it typed
            // as object.
            return Newtonsoft.Json.JsonConvert.DeserializeObject(textStr, typeof(TransactionObject));
        }

        public static ICollection DeserializeObjectString(this ICollection stringCollection)
        {
            var deserializedCollection = new ArrayList();

            foreach (string objString in stringCollection)
            {
                deserializedCollection.Add(DeserializeObjectString(objString));
            }

            return deserializedCollection;
        }

        public static byte[][] DecryptData(this byte[][] transactionLine)
        {
            transactionLine[1] = TransactionDataParser.DecryptDataAsBytes(transactionLine[1]);

            return transactionLine;
        }

        public static ICollection DecryptData(this ICollection transactionLines)
        {
            var dataLines = new ArrayList();

            foreach (byte[][] transactionLine in transactionLines)
            {
                dataLines.Add(DecryptData(transactionLine));

            }

            return dataLines;
        }

        public static byte[][] EncryptData(this byte[][] transactionLine)
        {
            transactionLine[1] = TransactionDataParser.EncryptDataAsBytes(transactionLine[1]);

            return transactionLine;
        }

        public static ICollection EncryptData(this ICollection transactionLines)
        {
            var dataLines = new ArrayList();

            foreach (byte[][] transactionLine in transactionLines)
            {
                dataLines.Add(EncryptData(transactionLine));

            }

            return dataLines;
        }

    }
}
