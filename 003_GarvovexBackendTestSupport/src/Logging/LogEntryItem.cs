/*
 * Pairs a field value with the data-row number it came from; LogEntry.IsCommandUseCaseNameValid
 * returns one for each rejected command name.
 */
namespace Garvovex.Backend.Test.Support.Logging
{
    public class LogEntryItem
    {
        public LogEntryItem(string columnValue, long rowNumber)
        {
            ColumnValue = columnValue;
            RowNumber = rowNumber;
        }

        public string ColumnValue { get; set; }
        public long RowNumber { get; set; }
    }
}
