/*
 * Reuses the whole query and XML parsing of the base provider, which reads Template through a
 * virtual property. Only the request URL template, the GUID and the display name change here.
 */
using System;

using MyBalance.Common;
using MyBalance.BalanceProviders.Properties;

namespace MyBalance.BalanceProviders
{
    [BalanceDataProvider]
    public class MegafonKavkazBalanceProvider : MegafonMoscowBalanceProvider
    {
        /// <summary>
        /// Differs from the base provider's GUID, so the two providers can be told apart.
        /// </summary>
        static private readonly Guid s_guid = new Guid("{114494C2-40FA-444D-B632-6A03B010E02D}");

        #region IDataProvider Members
        protected override string Template
        {
            // Keeps the {0} login and {1} password placeholders in the order the base QueryData
            // fills them.
            get { return "https://kavkazsg.megafon.ru/ROBOTS/SC_TRAY_INFO?X_Username={0}&X_Password={1}"; }
        }
        public override Guid ProviderGuid
        {
            get { return s_guid; }
        }

        public override String ProviderName
        {
            get { return Resources.ProviderNameMegafonKavkaz; }
        }
        #endregion
    }

    static class ColumnNames
    {
        public static readonly String USERNAME = "UserName";
        public static readonly String PHONENUMBER = "PhoneNumber";
        public static readonly String BALANCERUB = "BalanceRUB";
        public static readonly String BALANCETIME = "BalanceTimeStamp";
    }
}
