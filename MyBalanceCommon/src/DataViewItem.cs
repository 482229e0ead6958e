/*
 * Pairs a column identifier with an untyped value, so IDataProvider.QueryData can return one
 * result as an array of such cells.
 */
namespace MyBalance.Common
{
    public class DataViewItem
    {
        private readonly ColumnId _columnId;
        private readonly object _value;

        public ColumnId ColumnId
        {
            get { return _columnId; }
        }

        public object Value
        {
            get { return _value; }
        }

        public DataViewItem(ColumnId columnId, object value)
        {
            _columnId = columnId;
            _value = value;
        }
    }

    /// <summary>
    /// Nothing here ties a column to a value type; the producer and consumer must agree on it.
    /// </summary>
    public enum ColumnId
    {
        Id,
        Caption,
        PhoneNumber,
        Owner,
        BalanceValue,
        UpdateTimeStamp,
        Status
    }
}
