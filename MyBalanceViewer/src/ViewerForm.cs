using System;
using System.Collections.Generic;
using System.IO;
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
        private static readonly string LogFolder =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MyBalance");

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
            Size = Settings.Default.WindowSize;
            this.minimizeToTrayToolStripMenuItem.CheckState = Settings.Default.MinimizeToTray;
            this.hourlyRefreshToolStripMenuItem.CheckState = Settings.Default.HourlyRefresh;
            this.autoStartToolStripMenuItem.CheckState = Settings.Default.AutoStart;
            CurrentConfig.Instance.Load(Settings.Default.Config);
            this.balanceDataSet.InitEntries();
            this.balanceDataSet.InitBalance();
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            Settings.Default.WindowSize = WindowState == FormWindowState.Normal ? Size : RestoreBounds.Size;
        }

        private void OnFormResize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized && this.minimizeToTrayToolStripMenuItem.Checked)
            {
                Hide();
                this.notifyIcon1.Visible = true;
            }
        }

        private void OnNotifyIconClick(object sender, EventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
            this.notifyIcon1.Visible = false;
        }

        private void OnMinimizeToTrayChanged(object sender, EventArgs e)
        {
            Settings.Default.MinimizeToTray = this.minimizeToTrayToolStripMenuItem.CheckState;
        }

        private void OnHourlyRefreshChanged(object sender, EventArgs e)
        {
            Settings.Default.HourlyRefresh = this.hourlyRefreshToolStripMenuItem.CheckState;
            this.hourlyTimer.Enabled = this.hourlyRefreshToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Writes or deletes the startup shortcut that Program checks at each start.
        /// </summary>
        private void OnAutoStartChanged(object sender, EventArgs e)
        {
            Settings.Default.AutoStart = this.autoStartToolStripMenuItem.CheckState;
            var shortcut = SysUtil.GetShortcutPath(Text);
            if (this.autoStartToolStripMenuItem.Checked)
            {
                File.WriteAllText(shortcut, "[InternetShortcut]\r\nURL=" + new Uri(SysUtil.GetApplicationPath()).AbsoluteUri + "\r\n");
            }
            else
            {
                File.Delete(shortcut);
            }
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
                BeginInvoke(new Action(ShowBalloon));
            }
        }

        /// <summary>
        /// While the window is in the tray, a refresh ends with a balloon of every balance.
        /// </summary>
        private void ShowBalloon()
        {
            if (this.notifyIcon1.Visible && this.balanceDataSet.Balance.Any())
            {
                var lines = this.balanceDataSet.Balance.Select(row => row.Label + ": " + row["BalanceMoney"]);
                this.notifyIcon1.ShowBalloonTip(Settings.Default.TrayTimeout, Text, string.Join(Environment.NewLine, lines), ToolTipIcon.Info);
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

            if (Settings.Default.LoggingOn)
            {
                Directory.CreateDirectory(LogFolder);
                File.AppendAllText(Path.Combine(LogFolder, "refresh.log"), string.Join("\t", DateTime.Now.ToString("s"),
                    entry.Label, row.Status, row["BalanceMoney"]) + Environment.NewLine);
            }
        }
    }
}
