using System;
using System.Linq;
using MyBalance.BalanceProviders;
using MyBalance.Common;
using MyBalance.Viewer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MyBalance.Tests
{
    /// <summary>
    /// The provider queries run against the stand-in sites (stubs/with-sites, stubs/accounts.tsv).
    /// </summary>
    public class ProviderTests
    {
        private static Func<ColumnId, object> Query(Guid providerGuid, string accountName, string password)
        {
            var entry = new BalanceEntry(0, "label", accountName, password, providerGuid);
            var items = CurrentConfig.Instance.BalanceProviders.FindProvider(entry).QueryData(entry);
            return column => items.LastOrDefault(item => item.ColumnId == column)?.Value;
        }

        [Fact]
        public void FindAllFindsTheThreeProvidersWithDistinctGuids()
        {
            typeof(MTSMoscowBalanceProvider).Assembly.GetTypes();
            var providers = BalanceDataProviderAttribute.FindAll()
                .Select(type => (IDataProvider)Activator.CreateInstance(type)).ToList();

            Assert.Equal(3, providers.Count);
            Assert.Equal(3, providers.Select(p => p.ProviderGuid).Distinct().Count());
            Assert.All(providers, p => Assert.False(string.IsNullOrEmpty(p.ProviderName)));
        }

        [Fact]
        public void MtsMoscowReadsTheBalanceAfterLoggingIn()
        {
            var result = Query(MTSMoscowBalanceProvider.Guid, "9161234567", "mts-pass");

            Assert.Equal(1234.56m, result(ColumnId.BalanceValue));
            Assert.Equal("OK", result(ColumnId.Status));
            Assert.IsType<DateTime>(result(ColumnId.UpdateTimeStamp));
        }

        [Fact]
        public void MtsMoscowReportsAFailedReadForWrongCredentials()
        {
            var result = Query(MTSMoscowBalanceProvider.Guid, "9161234567", "wrong");

            Assert.Null(result(ColumnId.BalanceValue));
            Assert.NotEqual("OK", result(ColumnId.Status));
        }

        [Theory]
        [InlineData(typeof(MegafonMoscowBalanceProvider), "9261112233", "msk-pass", "Petrov Petr", 350.75)]
        [InlineData(typeof(MegafonKavkazBalanceProvider), "9280001122", "kvk-pass", "Sidorov Sidor", 87.10)]
        public void MegafonReadsOwnerNumberBalanceAndDate(Type type, string account, string password, string owner, double balance)
        {
            var result = Query(((IDataProvider)Activator.CreateInstance(type)).ProviderGuid, account, password);

            Assert.Equal("OK", result(ColumnId.Status));
            Assert.Equal(owner, result(ColumnId.Owner));
            Assert.Equal(account, result(ColumnId.PhoneNumber));
            Assert.Equal((decimal)balance, result(ColumnId.BalanceValue));
            Assert.Equal(DateTime.Today, ((DateTime)result(ColumnId.UpdateTimeStamp)).Date);
        }

        [Fact]
        public void MegafonShowsTheSiteErrorForAnAccountOfAnotherSite()
        {
            var result = Query(new MegafonKavkazBalanceProvider().ProviderGuid, "9261112233", "msk-pass");

            Assert.Equal("Неверный логин или пароль", result(ColumnId.Status));
            Assert.Null(result(ColumnId.BalanceValue));
        }
    }
}
