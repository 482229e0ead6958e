namespace MyBalance.Common
{
    using System;

    /// <summary>
    /// Providers are matched to entries by comparing ProviderGuid with BalanceEntry.ProviderGuid,
    /// so each provider needs a distinct GUID.
    /// </summary>
    public interface IDataProvider
    {
        /// <summary>
        /// Returns name of data provider.
        /// </summary>
        string ProviderName { get; }

        /// <summary>
        /// Returns uniqe GUID of provider for distinguish between providers.
        /// </summary>
        Guid ProviderGuid { get; }

        /// <summary>
        /// Query balance data.
        /// </summary>
        DataViewItem[] QueryData(BalanceEntry entry);
    }
}
