/*
 * Round-trips transaction log records through a temporary file of each test's own. Records are
 * serialized to JSON, turned into framed data by StringToData and appended; reading back yields,
 * per record, three byte arrays checked as size, data and checksum. One test compares the JSON and
 * its deserialized fields, the other damages and truncates the file to see the checks fail.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Garvovex.Backend.Test.Support.SyncHelpers;
using Newtonsoft.Json;
using Xunit;

namespace Garvovex.Backend.Test.Support.Tests
{
    /// <summary> Transaction logs in a file of the test's own, written and read by the library. </summary>
    public class TransactionLogTests : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates the empty file; xUnit builds a new instance per test, so each
        /// test writes its own file and Dispose deletes it.
        /// </summary>
        private readonly string _path = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(_path);
        }

        /// <summary>
        /// One transaction holding one sync object whose serialized entity carries the type as its
        /// name.
        /// </summary>
        private static string Record(Guid id, string type)
        {
            var record = new TransactionObject { Creator = "node1", SyncOrigin = "central" };
            record.SyncObjects.Add(new SyncObject { ID = id, Type = type, SerializedEntity = "{\"name\":\"" + type + "\"}" });
            return JsonConvert.SerializeObject(record);
        }

        [Fact]
        public void TwoRecordsWrittenAreReadBackWithValidChecksumsAndTheSameJson()
        {
            var app = Guid.NewGuid();
            var written = new[] { Record(Guid.NewGuid(), "Stream"), Record(app, "App") };
            foreach (var record in written)
                record.StringToData().AppendLine(_path);

            var lines = TransactionLogHelper.GetLogFileHandler(_path).GetFileLines();

            Assert.Equal(2, lines.Count);
            // x[0] is the size field, x[1] the data and x[2] its checksum; all three checks must
            // pass for every record.
            Assert.All(lines.Cast<byte[][]>(), x => Assert.True(x[0].IsDataSizeCorrect() && x[1].IsDataCorrect(x[0]) && x[1].IsCheckSumCorrect(x[2])));
            var read = lines.DataToString();
            // Records must come back in the order written, byte for byte as the same JSON.
            Assert.Equal(written, read.Cast<string>());
            // The last deserialized object is the App record written second.
            var second = (TransactionObject)read.DeserializeObjectString().Cast<object>().Last();
            Assert.Equal("node1", second.Creator);
            Assert.Equal(app, second.SyncObjects.Single().ID);
            Assert.Equal("App", second.SyncObjects.Single().Type);
        }

        [Fact]
        public void ADamagedRecordFailsItsChecksumAndATruncatedOneIsLeftOut()
        {
            "{\"creator\":\"node1\"}".StringToData().AppendLine(_path);
            "{\"creator\":\"node2\"}".StringToData().AppendLine(_path);
            var bytes = File.ReadAllBytes(_path);
            // Inverts one byte just past the first record's size field, inside its data, so the
            // length still matches but the checksum no longer does.
            bytes[TransactionDataStructureHandler.SIZE_LENGTH + 2] ^= 0xFF;
            // Cutting the last 10 bytes leaves the second record incomplete.
            File.WriteAllBytes(_path, bytes.Take(bytes.Length - 10).ToArray());

            ArrayList lines;
            using (var stream = File.OpenRead(_path))
                lines = stream.ReadTransactionLogFile();

            // Single fails if the truncated record had been returned as well.
            var line = (byte[][])lines.Cast<object>().Single();
            Assert.True(line[1].IsDataCorrect(line[0]));
            Assert.False(line[1].IsCheckSumCorrect(line[2]));
            // A size one larger than the data's real length must be rejected.
            Assert.False(line[1].IsDataCorrect(BitConverter.GetBytes(line[1].Length + 1)));
            Assert.False(new byte[3].IsDataSizeCorrect());
        }
    }
}
