/*
 * A dialog for editing account entries in its own copy of the Options table. SetData copies rows
 * in and GetData copies them back out. Column changes, new rows and grid validation each recompute
 * whether the OK button is enabled, which happens only while no checked row lacks a provider. OK
 * accepts the changes and closes the dialog with DialogResult.OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MyBalance.Common;
using MyBalance.Viewer.Properties;

namespace MyBalance.Viewer
{
    public partial class OptionsForm : Form
    {
        /// <summary>
        /// Cells in the provider column use ProviderCell. The column's list shows ProviderName and
        /// stores ProviderGuid, read from the Providers table that InitProviders fills.
        /// </summary>
        public OptionsForm()
        {
            InitializeComponent();
            this.colProviderGuid.CellTemplate = new ProviderCell();
            this.colProviderGuid.DataSource = this.providersBindingSource;
            this.colProviderGuid.DisplayMember = "ProviderName";
            this.colProviderGuid.ValueMember = "ProviderGuid";

            this.balanceDataSet.InitProviders();
            
            this.balanceDataSet.Options.ColumnChanged += OnOptionsColumnChanged;
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
        }

        public void SetData(BalanceDataSet source)
        {
            this.balanceDataSet.Options.Clear();
            this.balanceDataSet.Options.Merge(source.Options);
        }

        /// <summary>
        /// Clears the target's Balance rows, so balance rows built from the previous entries do not
        /// remain.
        /// </summary>
        public void GetData(BalanceDataSet target)
        {
            target.Balance.Clear();
            target.Options.Clear();
            target.Options.Merge(this.balanceDataSet.Options);
        }

        private void OnBtnOK(object sender, EventArgs e)
        {
            // ValidateChildren returns false if any child's Validating handler cancels. In that
            // case the dialog stays open.
            if (ValidateChildren())
            {
                this.balanceDataSet.AcceptChanges();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void OnOptionsAddingNew(object sender, System.ComponentModel.AddingNewEventArgs e)
        {
            ValidateEmptyProvider();
        }

        private void OnDataGridValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ValidateEmptyProvider();
        }


        /// <summary>
        /// Called with no rows, it checks every Options row that is not deleted. Called with rows,
        /// only those rows decide the result. For example, one row with a Guid.Empty provider
        /// disables OK.
        /// </summary>
        private void ValidateEmptyProvider(params BalanceDataSet.OptionsRow[] rows)
        {
            bool value;
            if (rows == null || rows.Length == 0)
            {
                // called by on adding new, or data form validating
                value = balanceDataSet.Options.Count(option => option.RowState != System.Data.DataRowState.Deleted && (option.IsProviderGuidNull() || option.ProviderGuid == Guid.Empty))==0;
            }
            else
            {
                // called by on changed options
                value = rows.Count(option => option.IsProviderGuidNull() || option.ProviderGuid == Guid.Empty) == 0;
            }
            this.btnOK.Enabled = value;
        }

        private void OnOptionsColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            // Deleted rows are skipped because reading their current values throws.
            if (e.Row.RowState != System.Data.DataRowState.Deleted)
            {
                ValidateEmptyProvider((BalanceDataSet.OptionsRow)e.Row);
            }
        }

    }
}
