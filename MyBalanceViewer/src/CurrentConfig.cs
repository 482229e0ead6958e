/*
 * Keeps the account entries and the data providers for the whole application in one shared
 * CurrentConfig.Instance. Load reads entries from text with one line per entry and five
 * "|"-separated fields, and Save writes them back in that form. The extension methods copy these
 * entries and providers into the Providers, Options and Balance tables of a BalanceDataSet.
 * UpdateEntries copies edited Options rows back into the shared entry list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MyBalance.Common;

namespace MyBalance.Viewer
{
    class CurrentConfig
    {
        /// <summary>
        /// Created on first use of the class, so the provider objects are built once and every
        /// caller shares the same two lists.
        /// </summary>
        public static readonly CurrentConfig Instance = new CurrentConfig();

        private const string SEPARATOR = "|";

        private readonly IList<BalanceEntry> _balanceEntries = new List<BalanceEntry>();

        private readonly IList<IDataProvider> _balanceProviders = new List<IDataProvider>();

        /// <summary>
        /// Builds one provider for each type returned by FindAll, using its public parameterless
        /// constructor. Activator.CreateInstance throws if a type has no such constructor, and the
        /// exception then escapes from the Instance initializer.
        /// </summary>
        public CurrentConfig()
        {
            var providerTypes = BalanceDataProviderAttribute.FindAll();

            foreach (var providerType in providerTypes)
            {
                var provider = (IDataProvider)Activator.CreateInstance(providerType);
                this._balanceProviders.Add(provider);
            }
        }

        public IList<BalanceEntry> BalanceEntries
        {
            get { return _balanceEntries; }
        }
        
        public IList<IDataProvider> BalanceProviders
        {
            get { return _balanceProviders; }
        }

        /// <summary>
        /// New entries are appended to any entries already held, because nothing is cleared first.
        /// Null or whitespace input adds nothing.
        /// </summary>
        public void Load(string config)
        {
            if (!string.IsNullOrWhiteSpace(config))
            {

                using (var reader = new StringReader(config))
                {
                    string line;
                    do
                    {
                        line = reader.ReadLine();
                        if (line != null)
                        {
                            var parts = line.Split(new[] { SEPARATOR }, StringSplitOptions.None);
                            // Lines that do not split into exactly five fields are skipped. In a
                            // five-field line, a non-numeric index or a malformed Guid makes
                            // int.Parse or Guid.Parse throw. For example, "1|a|b|c|<guid>" gives
                            // Index 1.
                            if (parts.Length == 5)
                            {
                                var index = int.Parse(parts[0], System.Globalization.CultureInfo.InvariantCulture);
                                var be = new BalanceEntry(index, parts[1], parts[2], parts[3], Guid.Parse(parts[4]));
                                this._balanceEntries.Add(be);
                            }
                        }
                    } while (line != null);
                }
            }
        }

        /// <summary>
        /// Writes the entries in ascending Index order, one line each, in the field order that Load
        /// reads. Returns null rather than "" when there are no entries.
        /// </summary>
        public string Save()
        {
            var builder = new StringBuilder(1024);

            foreach (var item in BalanceEntries.OrderBy(item => item.Index))
            {
                var line = string.Join(SEPARATOR,
                    item.Index.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    item.Label,
                    item.AccountName,
                    item.AccountPassword,
                    item.ProviderGuid.ToString());

                builder.AppendLine(line);
            }

            if (builder.Length > 0)
            {
                return builder.ToString();
            }
            return null;
        }
    }

    public static class CurrentConfigExtention
    {
        public static IDataProvider FindProvider(this IList<IDataProvider> providers, BalanceEntry be)
        {
            // Returns the first provider whose Guid matches the entry's Guid, or null if none
            // matches.
            return providers.FirstOrDefault(dp => dp.ProviderGuid == be.ProviderGuid);
        }

        /// <summary>
        /// Adds a Guid.Empty row first, followed by one row for each provider. New Options rows
        /// then default to that empty choice. AcceptChanges marks the added rows as unchanged.
        /// </summary>
        public static void InitProviders(this BalanceDataSet dataSet)
        {
            dataSet.Providers.AddProvidersRow(Guid.Empty, Properties.Resources.EmptyProvider);
            foreach (var provider in CurrentConfig.Instance.BalanceProviders)
            {
                dataSet.Providers.AddProvidersRow(provider.ProviderGuid, provider.ProviderName);
            }

            dataSet.Providers.AcceptChanges();
            dataSet.Options.ProviderGuidColumn.DefaultValue = Guid.Empty;
        }

        public static void InitEntries(this BalanceDataSet dataSet)
        {
            foreach (var option in CurrentConfig.Instance.BalanceEntries)
            {
                dataSet.Options.AddOptionsRow(option.Label, option.AccountPassword, option.AccountName, option.ProviderGuid);
            }

            dataSet.Options.AcceptChanges();
        }

        /// <summary>
        /// Clears the shared list and then rebuilds it from the Options rows, taking each entry's
        /// Index from row.Id. Removed rows therefore disappear from the list.
        /// </summary>
        public static void UpdateEntries(this BalanceDataSet dataSet)
        {
            var lst = CurrentConfig.Instance.BalanceEntries;
            lst.Clear();

            foreach (BalanceDataSet.OptionsRow row in dataSet.Options.Rows)
            {
                var item = new BalanceEntry(row.Id, row.Label, row.AccountName, row.Password, row.ProviderGuid);
                lst.Add(item);
            }
        }

        /// <summary>
        /// Adds one placeholder row for each entry. The 0 and MinValue arguments are then replaced
        /// by null money and a null timestamp.
        /// </summary>
        public static void InitBalance(this BalanceDataSet dataSet)
        {
            dataSet.Balance.Clear();

            foreach (var entry in CurrentConfig.Instance.BalanceEntries)
            {
                var br = dataSet.Balance.AddBalanceRow(entry.Index, entry.ProviderGuid, entry.Label, entry.AccountName, 0, DateTime.MinValue, null);
                br.SetBalanceMoneyNull();
                br.SetUpdateTimeStampNull();
            }

            dataSet.Balance.AcceptChanges();
        }
    }
}
