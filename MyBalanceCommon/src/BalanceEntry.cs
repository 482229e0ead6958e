/*
 * Holds one account's query settings: an index, display label, login name, password and a provider
 * GUID comparable with IDataProvider.ProviderGuid. Every value is set once in the constructor and
 * read back through getters only, so an entry cannot change after it is built.
 */
namespace MyBalance.Common
{
    using System;

    public class BalanceEntry
    {
        private readonly Guid _providerGuid;
        private readonly string _label;
        private readonly int _index;
        private readonly string _accountName;
        private readonly string _password;

        /// <summary>
        /// Arguments are stored exactly as given; null strings, an empty GUID or a duplicate index
        /// are not rejected here.
        /// </summary>
        public BalanceEntry(int index, string label, string accountName, string password, Guid providerGuid)
        {
            _providerGuid = providerGuid;
            _label = label;
            _index = index;
            _accountName = accountName;
            _password = password;
        }

        /// <summary>
        /// Provider GUID that must implement <see cref="IDataProvider"/> interface.
        /// </summary>
        public Guid ProviderGuid
        {
            get { return _providerGuid; }
        }

        public int Index
        {
            get { return _index; }
        }

        public string Label
        {
            get { return _label; }
        }

        public string AccountName
        {
            get { return _accountName; }
        }

        public string AccountPassword
        {
            get { return _password; }
        }
    }
}
