using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MyBalance.Common;
using MyBalance.Viewer.Properties;

namespace MyBalance.Viewer
{
    /// <summary>
    /// The main window: the balance of every account, refreshed on demand, and the options dialog.
    /// </summary>
    public partial class ViewerForm : Form
    {
        public ViewerForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The accounts are read here, not in the constructor: Program also makes a form that is
        /// never shown, and Load appends to the accounts.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            CurrentConfig.Instance.Load(Settings.Default.Config);
            this.balanceDataSet.InitEntries();
            this.balanceDataSet.InitBalance();
        }

        private void OnOptions(object sender, EventArgs e)
        {
            using (var form = new OptionsForm())
            {
                form.SetData(this.balanceDataSet);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    form.GetData(this.balanceDataSet);
                    this.balanceDataSet.UpdateEntries();
                    Settings.Default.Config = CurrentConfig.Instance.Save();
                    this.balanceDataSet.InitBalance();
                }
            }
        }

        /// <summary>
        /// Queries every account off the UI thread; a refresh asked for while one runs is dropped.
        /// </summary>
        private void OnRefresh(object sender, EventArgs e)
        {
            lock (CurrentState.IsRefreshingLock)
            {
                if (CurrentState.IsRefreshing)
                {
                    return;
                }
                CurrentState.IsRefreshing = true;
            }

            var entries = CurrentConfig.Instance.BalanceEntries.ToList();
            ThreadPool.QueueUserWorkItem(state => QueryAll(entries));
        }

        private void QueryAll(IEnumerable<BalanceEntry> entries)
        {
            try
            {
                foreach (var entry in entries)
                {
                    var provider = CurrentConfig.Instance.BalanceProviders.FindProvider(entry);
                    if (provider != null)
                    {
                        var items = provider.QueryData(entry);
                        Invoke(new Action(() => ShowItems(entry, items)));
                    }
                }
            }
            finally
            {
                CurrentState.IsRefreshing = false;
            }
        }

        /// <summary>
        /// Writes a query's items into the entry's Balance row; a later item of a column wins.
        /// </summary>
        private void ShowItems(BalanceEntry entry, IEnumerable<DataViewItem> items)
        {
            var row = this.balanceDataSet.Balance.FirstOrDefault(balance => balance.Id == entry.Index);
            if (row == null)
            {
                return;
            }

            foreach (var item in items)
            {
                switch (item.ColumnId)
                {
                    case ColumnId.BalanceValue:
                        row.BalanceMoney = (decimal)item.Value;
                        break;
                    case ColumnId.UpdateTimeStamp:
                        row.UpdateTimeStamp = (DateTime)item.Value;
                        break;
                    case ColumnId.Status:
                        row.Status = (string)item.Value;
                        break;
                }
            }
            row.AcceptChanges();
        }
    }
}
