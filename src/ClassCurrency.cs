using System;
using System.Collections.Generic;
using System.Globalization;

namespace Calculator
{
    /** 
     <summary>
     
     ClassCurrency
    
     - A currency file: title, base currency and the factor of each currency
     - Factor between two currencies
     
    </summary>
    */
    public class ClassCurrency
    {
        // Static data
        public static string CURRENCY_EXTENSION = ".cur";

        /** Title of the currency set */
        public string Title { get; set; }

        /** Name of the base currency */
        public string BaseCurrency { get; set; }

        /** Currency name and how many units of it one unit of the base currency buys */
        public List<KeyValuePair<string, double>> Currencies { get; set; }

        private string m_sCharset;

        /** 
         <summary>
         Constructor
         </summary>
         */
        public ClassCurrency(string sCharset)
        {
            m_sCharset = sCharset;
            Title = "";
            BaseCurrency = "";
            Currencies = new List<KeyValuePair<string, double>>();
        }

        /** 
         <summary>
         Load currency file
         </summary>
         <returns>Operation successful?</returns>
         */
        public bool LoadFromFile(string sFileName)
        {
            // The object is fresh, so if the file cannot be read every field below comes out empty
            // or "".
            ClassInit tInit = new ClassInit(false, m_sCharset);
            bool bResult = tInit.LoadFromFile(sFileName, true);

            Title = tInit.EntryGetString("Title", "");
            BaseCurrency = tInit.EntryGetString("BaseCurrency", "");
            Currencies = new List<KeyValuePair<string, double>>();

            // Names and factors are read as pairs, like the language list
            string sName = tInit.EntryGetString("Currency", "");
            string sFactor = tInit.EntryGetString("Factor", "");
            double dFactor;
            while (sName != "" && double.TryParse(sFactor, NumberStyles.Float, CultureInfo.InvariantCulture, out dFactor))
            {
                Currencies.Add(new KeyValuePair<string, double>(sName, dFactor));
                sName = tInit.EntryGetNextString("Currency");
                sFactor = tInit.EntryGetNextString("Factor");
            }
            return bResult;
        }

        /** 
         <summary>
         Save currency file
         </summary>
         <returns>Operation successful?</returns>
         */
        public bool SaveToFile(string sFileName)
        {
            ClassInit tInit = new ClassInit(false, m_sCharset);

            tInit.EntryAddString("Title", Title);
            tInit.EntryAddString("BaseCurrency", BaseCurrency);
            foreach (KeyValuePair<string, double> tCurrency in Currencies)
            {
                tInit.EntryAddString("Currency", tCurrency.Key);
                // "R" with the invariant culture round-trips the double, so the parse in
                // LoadFromFile gets the same value back on any region.
                tInit.EntryAddString("Factor", tCurrency.Value.ToString("R", CultureInfo.InvariantCulture));
            }
            return tInit.SaveToFile(sFileName, false);
        }

        /** 
         <summary>
         Factor from one currency to another
         </summary>
         <param name="bReverse">Set when the factor is that of sBase, to be divided by</param>
         <returns>Factor, 0 for a currency the file does not hold</returns>
         */
        public double GetCurrencyFactor(string sBase, string sTarget, ref bool bReverse)
        {
            bReverse = false;

            // A currency the file does not hold gives 0 even against itself, so it is never
            // converted.
            if (sBase == sTarget)
                return (GetFactor(sBase) == 0) ? 0 : 1;

            if (sBase == BaseCurrency)
                return GetFactor(sTarget);

            if (sTarget == BaseCurrency)
            {
                // The caller divides by this factor. Example: base EUR with USD 1.08, so 10 USD /
                // 1.08 ≈ 9.26 EUR.
                bReverse = true;
                return GetFactor(sBase);
            }

            // Cross rate through the base. Example: USD 1.08 and JPY 162 give USD to JPY = 162 /
            // 1.08 = 150. The zero test keeps an unknown sBase from dividing by 0.
            double dBase = GetFactor(sBase);
            return (dBase == 0) ? 0 : GetFactor(sTarget) / dBase;
        }

        /** 
         <summary>
         Factor of one currency against the base, 1 for the base itself, 0 if not held
         </summary>
         */
        private double GetFactor(string sName)
        {
            // The base need not be in the list to count as held.
            if (sName == BaseCurrency)
                return 1;

            foreach (KeyValuePair<string, double> tCurrency in Currencies)
            {
                if (tCurrency.Key == sName)
                    return tCurrency.Value;
            }
            return 0;
        }
    }
}
