using System.Collections;
using System.IO;

namespace Garvovex.Backend.Test.Support.SyncHelpers
{
    public class TransactionLogFileHandler
    {
        private readonly ArrayList _fileLineList;
        public const string TransactionLogPath = @"C:\ProgramData\Garvovex\Sense\Repository\Transaction Logs";
 
        public TransactionLogFileHandler(string filePath)
        {
            // Sets the shared static setup, which affects every EncryptionHelper user in the
            // process.
            EncryptionHelper.SecuritySetup = Garvovex.Backend.SDK.Support.SecuritySetup;
            // A missing or zero-length file throws FileNotFoundException, with no file name in the
            // exception.
            if (!File.Exists(filePath) || new FileInfo(filePath).Length < 1)
            {
                throw new FileNotFoundException();
            }
            // FileShare.ReadWrite lets the server keep writing the log while it is read. The
            // stream is closed once the reader is done.
            using (Stream stream = new FileStream(filePath,FileMode.Open,
                            FileAccess.Read, FileShare.ReadWrite))
            {
                _fileLineList = TransactionLogReader.ReadTransactionLogFile(stream);
            }
        }

        public ArrayList GetFileLines()
        {
            return _fileLineList;
        }
    }
}
