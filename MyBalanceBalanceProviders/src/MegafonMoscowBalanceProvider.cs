/*
 * Fetches an account balance from an operator's robot endpoint that answers in XML. QueryData
 * fills the virtual Template with the URL-escaped login and password and loads the response into
 * an XmlDocument. If the response has a single-child MSEC-COMMAND element, its text is reported as
 * the Status. Otherwise the name, number, balance and date elements are read into DataViewItems.
 * Subclasses point the same logic at another endpoint by overriding Template, ProviderGuid and
 * ProviderName. Every exception is caught and returned as a Status item with the current time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Xml;

using MyBalance.Common;
using MyBalance.BalanceProviders.Properties;

namespace MyBalance.BalanceProviders
{
    [BalanceDataProvider]
    public class MegafonMoscowBalanceProvider : IDataProvider
    {

        private static readonly Guid Guid = new Guid("{114494C2-40FA-444D-B632-6A03B010E02E}");

        #region IDataProvider Members

        public virtual String ProviderName
        {
            get { return Resources.ProviderNameMegafonMoscow; }
        }

        public virtual Guid ProviderGuid
        {
            get { return Guid; }
        }

        /// <summary>
        /// {0} receives the login and {1} the password, so overrides must keep both placeholders.
        /// </summary>
        protected virtual String Template
        {
            get { return "https://moscowsg.megafon.ru/ROBOTS/SC_TRAY_INFO?X_Username={0}&X_Password={1}"; }
        }

        public DataViewItem[] QueryData(BalanceEntry entry)
        {
            List<DataViewItem> items = new List<DataViewItem>();
            try
            {
                // Null credentials become empty strings. Escaping stops characters such as & or =
                // in a password from splitting the query string.
                Uri addr = new Uri(String.Format(Template,
                                                 Uri.EscapeDataString(entry.AccountName ?? String.Empty),
                                                 Uri.EscapeDataString(entry.AccountPassword ?? String.Empty)));

                WebRequest req = HttpWebRequest.Create(addr);
                WebResponse resp = req.GetResponse();
                Stream stream = resp.GetResponseStream();
                XmlDocument doc;
                if (stream != null)
                {
                    doc = new XmlDocument();
                    // The finally closes the response even when the XML fails to load.
                    try { doc.Load(stream); }
                    finally { resp.Close(); }
                }
                else
                {
                    throw new InvalidOperationException("No response");
                }

                // A command element whose only child is its text is taken as a service message and
                // replaces any balance data.
                XmlNode node = doc.SelectSingleNode("//SELFCARE//MSEC-COMMAND");
                if (node!=null && node.ChildNodes.Count==1)
                {
                    items.Add(new DataViewItem(ColumnId.Status, node.FirstChild.Value));
                    items.Add(new DataViewItem(ColumnId.UpdateTimeStamp, DateTime.Now));
                }
                else
                {
                    items.Add(new DataViewItem(ColumnId.Status, "OK"));

                    // Each element is expected here. A missing one leaves node null, and the
                    // NullReferenceException lands in the catch after the OK Status has already
                    // been added.
                    node = doc.SelectSingleNode("//SELFCARE/NAME");
                    items.Add(new DataViewItem(ColumnId.Owner, node.FirstChild.Value));
                    node = doc.SelectSingleNode("//SELFCARE/NUMBER");
                    items.Add(new DataViewItem(ColumnId.PhoneNumber, node.FirstChild.Value));

                    node = doc.SelectSingleNode("//SELFCARE/BALANCE");
                    // The en-US format makes a dot the decimal separator, so "150.25" parses to
                    // 150.25.
                    items.Add(new DataViewItem(ColumnId.BalanceValue,
                                               Decimal.Parse(node.FirstChild.Value, CultureInfo.GetCultureInfo("en-US").NumberFormat)));
                    node = doc.SelectSingleNode("//SELFCARE/DATE");
                    // The timestamp comes from the server's date text, not the local clock. It is
                    // parsed with en-GB conventions, so the day comes before the month.
                    items.Add(new DataViewItem(ColumnId.UpdateTimeStamp,
                                               DateTime.Parse(node.FirstChild.Value, CultureInfo.GetCultureInfo("en-GB").DateTimeFormat)));
                }

            }
            catch (Exception e)
            {
                items.Add(new DataViewItem(ColumnId.Status, e.Message));
                items.Add(new DataViewItem(ColumnId.UpdateTimeStamp, DateTime.Now));
            }

            return items.ToArray();
        }

        #endregion
    }
}
