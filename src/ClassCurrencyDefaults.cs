using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Xml;

namespace Calculator
{
    /** 
     <summary>
     
     ClassCurrencyDefaults
    
     - Default currency files with built-in factors
     - Euro rates from the ECB's daily reference rates
     
    </summary>
    */
    public class ClassCurrencyDefaults
    {
        // Static data
        public static string CURRENCYDEF_PRESETPATH = "Currency";
        public static string CURRENCYDEF_FILE       = "Euro" + ClassCurrency.CURRENCY_EXTENSION;
        public static string CURRENCYDEF_FILE_USD   = "USDollar" + ClassCurrency.CURRENCY_EXTENSION;
        /// <summary>
        /// A currency file whose name holds this part is no selectable currency set.
        /// </summary>
        public static string CURRENCYDEF_FILE_DEF   = "_Default";
        /// <summary>
        /// The ECB fields are public and per instance, so a caller can point a refresh elsewhere.
        /// The namespaces must match those of the loaded XML, or the XPath finds nothing.
        /// </summary>
        public static string CURRENCYDEF_ECB_LINK   = "https://www.ecb.europa.eu/stats/eurofxref/eurofxref-daily.xml";
        public static string CURRENCYDEF_ECB_NS     = "http://www.ecb.int/vocabulary/2002-08-01/eurofxref";
        public static string CURRENCYDEF_ECB_GESMES = "http://www.gesmes.org/xml/2002-08-01";

        /// <summary>
        /// The currencies that the ECB publishes, with built-in euro factors.
        /// </summary>
        private static string[] CURRENCYDEF_NAMES   = { "USD", "JPY", "BGN", "CZK", "DKK", "GBP", "HUF", "PLN", "RON", "SEK",
                                                        "CHF", "ISK", "NOK", "TRY", "AUD", "BRL", "CAD", "CNY", "HKD", "IDR",
                                                        "ILS", "INR", "KRW", "MXN", "MYR", "NZD", "PHP", "SGD", "THB", "ZAR" };
        /// <summary>
        /// Parallel to CURRENCYDEF_NAMES by index, so both need the same length and order. Index 0
        /// must stay USD, because the dollar set divides by it.
        /// </summary>
        private static double[] CURRENCYDEF_FACTORS = { 1.08, 162.0, 1.9558, 25.0, 7.46, 0.85, 400.0, 4.3, 4.97, 11.3,
                                                        0.95, 150.0, 11.6, 38.0, 1.65, 6.2, 1.5, 7.8, 8.4, 17500.0,
                                                        4.0, 92.0, 1500.0, 21.5, 4.8, 1.8, 62.0, 1.45, 37.5, 20.0 };

        /// <summary>
        /// Stays "" until a refresh has saved the euro file.
        /// </summary>
        public string m_sECBDate   = "";
        public string m_sECBLink   = CURRENCYDEF_ECB_LINK;
        public string m_sECBNs     = CURRENCYDEF_ECB_NS;
        public string m_sECBGesMes = CURRENCYDEF_ECB_GESMES;

        private string m_sCharset;

        /** 
         <summary>
         Constructor
         </summary>
         */
        public ClassCurrencyDefaults(string sCharset)
        {
            m_sCharset = sCharset;
        }

        /** 
         <summary>
         Holds the folder no currency file (or is there no folder)?
         </summary>
         */
        public bool CurrencyFolderIsEmpty(string sPath)
        {
            try
            {
                // A folder that cannot be read counts as empty.
                return !Directory.Exists(sPath) || Directory.GetFiles(sPath, "*" + ClassCurrency.CURRENCY_EXTENSION).Length == 0;
            }
            catch (Exception)
            {
                return true;
            }
        }

        /** 
         <summary>
         Create the folder and the default currency files: euro and US dollar as base
         </summary>
         <param name="bECBUse">The euro set takes the ECB's rates where they can be had</param>
         */
        public void CreateAllCurrencies(string sPath, bool bECBUse)
        {
            ClassCurrency tEuro = new ClassCurrency(m_sCharset);
            ClassCurrency tDollar = new ClassCurrency(m_sCharset);

            try
            {
                // Does nothing if the folder exists. If it cannot be created, no file is written.
                Directory.CreateDirectory(sPath);
            }
            catch (Exception)
            {
                return;
            }

            tEuro.Title = "Euro";
            tEuro.BaseCurrency = "EUR";
            for (int iPos = 0; iPos < CURRENCYDEF_NAMES.Length; iPos++)
                tEuro.Currencies.Add(new KeyValuePair<string, double>(CURRENCYDEF_NAMES[iPos], CURRENCYDEF_FACTORS[iPos]));
            // Existing default files are overwritten with the built-in factors.
            tEuro.SaveToFile(Path.Combine(sPath, CURRENCYDEF_FILE));

            // The dollar set is the euro set seen from the dollar
            tDollar.Title = "US Dollar";
            tDollar.BaseCurrency = "USD";
            // Example: EUR = 1 / 1.08 ≈ 0.926 USD, and JPY = 162 / 1.08 = 150. The loop starts at
            // 1 because USD is the base here.
            tDollar.Currencies.Add(new KeyValuePair<string, double>("EUR", 1 / CURRENCYDEF_FACTORS[0]));
            for (int iPos = 1; iPos < CURRENCYDEF_NAMES.Length; iPos++)
                tDollar.Currencies.Add(new KeyValuePair<string, double>(CURRENCYDEF_NAMES[iPos], CURRENCYDEF_FACTORS[iPos] / CURRENCYDEF_FACTORS[0]));
            tDollar.SaveToFile(Path.Combine(sPath, CURRENCYDEF_FILE_USD));

            // Runs after the euro file is written, since the refresh loads that file. The dollar
            // set keeps the built-in factors.
            if (bECBUse)
                RefreshCurrency_ECB_Euro(sPath);
        }

        /** 
         <summary>
         Write the ECB's daily euro rates into the euro set
         </summary>
         <returns>Operation successful? Where it fails, the files stay as they were.</returns>
         */
        public bool RefreshCurrency_ECB_Euro(string sPath)
        {
            string sFileName = Path.Combine(sPath, CURRENCYDEF_FILE);
            ClassCurrency tEuro = new ClassCurrency(m_sCharset);
            XmlDocument tDocument = new XmlDocument();

            try
            {
                // Loaded first, so currencies the feed lacks keep their factors.
                if (!tEuro.LoadFromFile(sFileName))
                    return false;

                WebRequest tRequest = WebRequest.Create(m_sECBLink);
                // 10000 ms, that is 10 seconds.
                tRequest.Timeout = 10000;
                using (WebResponse tResponse = tRequest.GetResponse())
                using (Stream tStream = tResponse.GetResponseStream())
                {
                    tDocument.Load(tStream);
                }

                XmlNamespaceManager tNamespaces = new XmlNamespaceManager(tDocument.NameTable);
                tNamespaces.AddNamespace("gesmes", m_sECBGesMes);
                tNamespaces.AddNamespace("ecb", m_sECBNs);

                // The day's cube holds one cube for each currency
                XmlElement tDay = (XmlElement)tDocument.SelectSingleNode("/gesmes:Envelope/ecb:Cube/ecb:Cube[@time]", tNamespaces);
                XmlNodeList tRates = tDay.SelectNodes("ecb:Cube[@currency and @rate]", tNamespaces);
                if (tRates.Count == 0)
                    return false;

                foreach (XmlElement tRate in tRates)
                {
                    string sName = tRate.GetAttribute("currency");
                    // A rate that does not parse throws and fails the whole refresh. The file is
                    // not written, since saving comes after the loop.
                    KeyValuePair<string, double> tCurrency = new KeyValuePair<string, double>(sName, double.Parse(tRate.GetAttribute("rate"), CultureInfo.InvariantCulture));
                    // A known currency is replaced in place, which keeps the row order. A new one
                    // is appended.
                    int iPos = tEuro.Currencies.FindIndex(tEntry => tEntry.Key == sName);
                    if (iPos >= 0)
                        tEuro.Currencies[iPos] = tCurrency;
                    else
                        tEuro.Currencies.Add(tCurrency);
                }

                if (!tEuro.SaveToFile(sFileName))
                    return false;

                // Set only after the save has succeeded.
                m_sECBDate = tDay.GetAttribute("time");
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
