using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MyBalance.BalanceProviders;
using MyBalance.Common;
using MyBalance.Viewer;
using MyBalance.Viewer.Properties;
using Xunit;

namespace MyBalance.Tests
{
    public class ViewerTests
    {
        private static readonly Guid MegafonMoscow = new MegafonMoscowBalanceProvider().ProviderGuid;

        public ViewerTests()
        {
            CurrentConfig.Instance.BalanceEntries.Clear();
            Settings.Default.Config = "";
            Settings.Default.HourlyRefresh = CheckState.Unchecked;
            Settings.Default.AutoStart = CheckState.Unchecked;
        }

        private static ToolStripItem SettingsItem(Form viewer, int index)
        {
            return ((ToolStripMenuItem)viewer.MainMenuStrip.Items[2]).DropDownItems[index];
        }

        internal static void PumpUntil(Func<bool> done)
        {
            for (var end = DateTime.Now.AddSeconds(30); !done() && DateTime.Now < end; Thread.Sleep(10))
            {
                Application.DoEvents();
            }
            Assert.True(done());
        }

        internal static BalanceDataSet DataSetOf(Form form)
        {
            return (BalanceDataSet)((BindingSource)form.Controls.OfType<DataGridView>().Single().DataSource).DataSource;
        }

        [Fact]
        public void AccountsSurviveSaveThenLoadAndBadLinesAreSkipped()
        {
            var saved = new CurrentConfig();
            saved.BalanceEntries.Add(new BalanceEntry(1, "Home", "9261112233", "msk-pass", MegafonMoscow));
            var loaded = new CurrentConfig();

            loaded.Load(saved.Save() + "2|Work|only four fields\n");

            var entry = loaded.BalanceEntries.Single();
            Assert.Equal(new object[] { 1, "Home", "9261112233", "msk-pass", MegafonMoscow },
                         new object[] { entry.Index, entry.Label, entry.AccountName, entry.AccountPassword, entry.ProviderGuid });
        }

        [Fact]
        public void OptionsOkIsDisabledWhileARowHasNoProvider()
        {
            var source = new BalanceDataSet();
            source.Options.AddOptionsRow("Home", "msk-pass", "9261112233", Guid.Empty);
            using (var options = new OptionsForm())
            {
                options.SetData(source);
                options.Show();
                var ok = (Button)options.AcceptButton;

                options.ValidateChildren();
                Assert.False(ok.Enabled);

                DataSetOf(options).Options.Single()["ProviderGuid"] = MegafonMoscow;
                Assert.True(ok.Enabled);
            }
        }

        [Fact]
        public void OkInOptionsSavesTheAccountsAndRebuildsTheGrid()
        {
            using (var viewer = new ViewerForm())
            {
                viewer.Show();
                EventHandler fill = null;
                fill = (sender, e) =>
                {
                    var options = Application.OpenForms.OfType<OptionsForm>().FirstOrDefault();
                    if (options != null)
                    {
                        Application.Idle -= fill;
                        DataSetOf(options).Options.AddOptionsRow("Home", "msk-pass", "9261112233", MegafonMoscow);
                        ((Button)options.AcceptButton).PerformClick();
                    }
                };
                Application.Idle += fill;

                viewer.MainMenuStrip.Items[1].PerformClick();

                Assert.Equal("0|Home|9261112233|msk-pass|" + MegafonMoscow + Environment.NewLine, Settings.Default.Config);
                Assert.Equal("Home", DataSetOf(viewer).Balance.Single().Label);
            }
        }

        [Fact]
        public void RefreshFillsTheRowFromTheSite()
        {
            Settings.Default.Config = "0|Home|9261112233|msk-pass|" + MegafonMoscow;
            using (var viewer = new ViewerForm())
            {
                viewer.Show();
                var row = DataSetOf(viewer).Balance.Single();

                viewer.MainMenuStrip.Items[0].PerformClick();
                PumpUntil(() => row.Status != null && !CurrentState.IsRefreshing);

                Assert.Equal("OK", row.Status);
                Assert.Equal(350.75m, row.BalanceMoney);
            }
        }
    
        [Fact]
        public void AutoStartCreatesAndRemovesTheStartupShortcut()
        {
            using (var viewer = new ViewerForm())
            {
                viewer.Show();
                var shortcut = SysUtil.GetShortcutPath(viewer.Text);

                SettingsItem(viewer, 2).PerformClick();
                Assert.True(File.Exists(shortcut));
                Assert.Equal(CheckState.Checked, Settings.Default.AutoStart);

                SettingsItem(viewer, 2).PerformClick();
                Assert.False(File.Exists(shortcut));
            }
        }

        [Fact]
        public void HourlyTimerRunsOnlyWhileItsSettingIsChecked()
        {
            Settings.Default.HourlyRefresh = CheckState.Checked;
            using (var viewer = new ViewerForm())
            {
                viewer.Show();
                var timer = (System.Windows.Forms.Timer)typeof(ViewerForm).GetField("hourlyTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(viewer);
                Assert.True(timer.Enabled);

                SettingsItem(viewer, 1).PerformClick();
                Assert.False(timer.Enabled);
                Assert.Equal(CheckState.Unchecked, Settings.Default.HourlyRefresh);
            }
        }
    }
}
