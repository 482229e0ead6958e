/*
 * Reads an account balance by scraping a mobile operator's PDA self-care web page. QueryData first
 * GETs the login page to learn the address it redirects to and to collect the verification-token
 * cookie. It then POSTs the credentials and that token to the same address, using one shared
 * cookie container. The balance is pulled from the returned HTML with a compiled regular
 * expression. Success and failure both come back as a DataViewItem array, so no exception leaves
 * the method. Names supplies the token key used both for the cookie lookup and as the form field
 * name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;

using System.Text.RegularExpressions;

using MyBalance.Common;
using MyBalance.BalanceProviders.Properties;

namespace MyBalance.BalanceProviders
{
    [BalanceDataProvider]
    public class MTSMoscowBalanceProvider : IDataProvider
    {
        public static readonly Guid Guid = new Guid("{114494C2-40FA-444D-B632-6A03B010E02F}");

        /// <summary>
        /// Group 1 captures the run of digits, commas and spaces between the balance label with its
        /// opening strong tag and the currency word, for example " 1234,56 ", which is trimmed
        /// later.
        /// </summary>
        private static readonly Regex BalanceRegEx =
            new Regex(@"Баланс:\W*\<strong\>([0-9, ]*)\W*руб", RegexOptions.Compiled | RegexOptions.Singleline);

        #region IDataProvider Members

        public String ProviderName
        {
            get { return Resources.ProviderNameMTSMoscow; }
        }

        public Guid ProviderGuid
        {
            get { return Guid; }
        }

        public DataViewItem[] QueryData(BalanceEntry entry)
        {
            List<DataViewItem> items = new List<DataViewItem>();
            try
            {
                // Both requests share one container, so session cookies set by the GET are sent
                // again with the POST.
                CookieContainer cookies = new CookieContainer();
                String uri = "https://ip.mts.ru/SelfCarePda";

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
                request.CookieContainer = cookies;

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                // Later requests go to the address reached after redirects, not to the starting
                // uri.
                uri = response.ResponseUri.ToString();
                // The GET's cookies are kept so the verification token can be echoed back in the
                // form body.
                CookieCollection coll = response.Cookies;
                Stream stream = response.GetResponseStream();
                if (stream == null) throw new InvalidOperationException("No response");

                using (StreamReader reader = new StreamReader(stream))
                {
                    // The login page body is read only to finish the response; its content is
                    // discarded.
                    reader.ReadToEnd();
                }


                request = (HttpWebRequest)WebRequest.Create(uri);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.CookieContainer = cookies;
                
                stream = request.GetRequestStream();
                using (StreamWriter requestWriter = new StreamWriter(stream))
                {
                    // If the token cookie is absent, an empty value is sent instead of failing
                    // here; every value is URL-escaped before it is written.
                    requestWriter.Write("{0}={1}", Names.RequestCookieId, Uri.EscapeDataString(coll[Names.RequestCookieId]?.Value ?? String.Empty));
                    requestWriter.Write("&username={0}", Uri.EscapeDataString(entry.AccountName ?? String.Empty));
                    requestWriter.Write("&password={0}", Uri.EscapeDataString(entry.AccountPassword ?? String.Empty));
                    // A fixed trailing form field with an empty name, written as already-encoded
                    // text.
                    requestWriter.Write("&=%D0%92%D0%BE%D0%B9%D1%82%D0%B8");
                    requestWriter.Flush();
                }


                response = (HttpWebResponse)request.GetResponse();
                stream = response.GetResponseStream();
                if (stream == null) throw new InvalidOperationException("No response");

                String resultHtml;
                using (StreamReader reader = new StreamReader(stream)) {
                    resultHtml = reader.ReadToEnd();
                }

                // When nothing matches, Groups[1].Value is empty and decimal.Parse throws, so the
                // catch reports the failure as a Status message.
                Match m = BalanceRegEx.Match(resultHtml);                
                String matchStr = m.Groups[1].Value.Trim();
                // ru-RU treats a comma as the decimal separator, so "123,45" parses to 123.45.
                decimal balance = decimal.Parse(matchStr, new CultureInfo("ru-RU"));

                items.Add(new DataViewItem(ColumnId.BalanceValue, balance));
                items.Add(new DataViewItem(ColumnId.UpdateTimeStamp, DateTime.Now));
                items.Add(new DataViewItem(ColumnId.Status, "OK"));
            }
            catch (Exception e)
            {
                // Any failure, from the network to parsing, yields only a Status holding the
                // exception message and the current time, with no balance item.
                items.Add(new DataViewItem(ColumnId.Status, e.Message));
                items.Add(new DataViewItem(ColumnId.UpdateTimeStamp, DateTime.Now));
            }

            return items.ToArray();
        }

        #endregion
    }

    /// <summary>
    /// One shared key, so the cookie lookup and the posted field name cannot drift apart.
    /// </summary>
    static class Names
    {
        public static String RequestCookieId = "__RequestVerificationToken";
    }
}
