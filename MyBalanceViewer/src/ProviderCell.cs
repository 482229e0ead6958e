using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace MyBalance.Viewer
{
    /// <summary>
    /// The options dialog's provider cell. It shows and reads the provider's name through the
    /// column's DisplayMember and ValueMember itself, since Mono's combo cell shows the raw GUID
    /// and cannot parse a chosen name back into one.
    /// </summary>
    class ProviderCell : DataGridViewComboBoxCell
    {
        private object Find(string key, object value, string member, object fallback)
        {
            var column = (DataGridViewComboBoxColumn)OwningColumn;
            var row = ((BindingSource)column.DataSource).Cast<System.Data.DataRowView>().FirstOrDefault(item => Equals(item[key], value));
            return row != null ? row[member] : fallback;
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
                                                   TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            var column = (DataGridViewComboBoxColumn)OwningColumn;
            return Find(column.DisplayMember, formattedValue, column.ValueMember, formattedValue);
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
                                                    TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter,
                                                    DataGridViewDataErrorContexts context)
        {
            var column = (DataGridViewComboBoxColumn)OwningColumn;
            return Find(column.ValueMember, value, column.DisplayMember, value);
        }
    }
}
