using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Calculator
{
    /** 
     <summary>
     
     ClassInit
    
     - Entries of a key=value file (settings, languages, currencies)
     - Loading/saving in a chosen charset
     
    </summary>
    */
    public class ClassInit
    {
        /// <summary>
        /// Entries in file order; a key may stand more than once unless the keys are unique.
        /// </summary>
        private List<KeyValuePair<string, string>> m_ltEntries = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Position of the value last returned for each key, for EntryGetNextString.
        /// </summary>
        private Dictionary<string, int> m_tLastPos = new Dictionary<string, int>();

        /// <summary>
        /// Applies only to EntryAddString. LoadFromFile keeps every line, duplicates included.
        /// </summary>
        private bool m_bUniqueKeys;
        private Encoding m_tEncoding;

        /** 
         <summary>
         Constructor
         </summary>
         <param name="bUniqueKeys">An added key replaces the value it already has</param>
         <param name="sCharset">Charset of the file</param>
         */
        public ClassInit(bool bUniqueKeys, string sCharset)
        {
            m_bUniqueKeys = bUniqueKeys;
            SetCharset(sCharset);
        }

        /** 
         <summary>
         Set charset for loading and saving; an unknown name gives utf-8
         </summary>
         */
        public void SetCharset(string sCharset)
        {
            try
            {
                m_tEncoding = Encoding.GetEncoding(sCharset);
            }
            catch (Exception)
            {
                // This also covers a null or empty name.
                m_tEncoding = Encoding.UTF8;
            }
        }

        /** 
         <summary>
         Remove all entries
         </summary>
         */
        public void Clear()
        {
            m_ltEntries.Clear();
            // Cleared with the entries, so that later reads start from the top.
            m_tLastPos.Clear();
        }

        /** 
         <summary>
         Load entries from file
         </summary>
         <param name="sFileName">File name</param>
         <param name="bClear">Remove the entries held before</param>
         <returns>Operation successful?</returns>
         */
        public bool LoadFromFile(string sFileName, bool bClear)
        {
            if (bClear)
                Clear();

            try
            {
                foreach (string sLine in File.ReadAllLines(sFileName, m_tEncoding))
                {
                    // Lines without '=' are skipped; the value may hold '=' itself.
                    int iPos = sLine.IndexOf('=');
                    // A line starting with '=' has an empty key and is skipped. The key is
                    // trimmed, but the value keeps its spaces.
                    if (iPos > 0)
                        m_ltEntries.Add(new KeyValuePair<string, string>(sLine.Substring(0, iPos).Trim(), Unescape(sLine.Substring(iPos + 1))));
                }
            }
            catch (Exception)
            {
                // ReadAllLines reads everything before any entry is added, so a failed read adds
                // nothing. Entries cleared by bClear stay cleared.
                return false;
            }
            return true;
        }

        /** 
         <summary>
         Save entries to file
         </summary>
         <param name="sFileName">File name</param>
         <param name="bAppend">Append to an existing file</param>
         <returns>Operation successful?</returns>
         */
        public bool SaveToFile(string sFileName, bool bAppend)
        {
            try
            {
                // Without bAppend an existing file is overwritten.
                using (StreamWriter tWriter = new StreamWriter(sFileName, bAppend, m_tEncoding))
                {
                    foreach (KeyValuePair<string, string> tEntry in m_ltEntries)
                        tWriter.WriteLine(tEntry.Key + "=" + Escape(tEntry.Value));
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /** 
         <summary>
         Get the first value of a key
         </summary>
         */
        public string EntryGetString(string sKey, string sDefault)
        {
            // Resetting the position makes this return the first value and starts a sequence for
            // EntryGetNextString. Presence is tested through m_tLastPos, so a stored "" is
            // returned, not sDefault.
            m_tLastPos.Remove(sKey);
            string sValue = EntryGetNextString(sKey);
            return m_tLastPos.ContainsKey(sKey) ? sValue : sDefault;
        }

        /** 
         <summary>
         Get the value of a key after the one last returned, "" when there is none
         </summary>
         */
        public string EntryGetNextString(string sKey)
        {
            // Example: Currency=USD, Currency=JPY give USD from EntryGetString, then JPY, then "".
            // A stored "" is indistinguishable from the end.
            int iStart = m_tLastPos.ContainsKey(sKey) ? m_tLastPos[sKey] + 1 : 0;
            int iPos = m_ltEntries.FindIndex(iStart, tEntry => tEntry.Key == sKey);
            if (iPos < 0)
                return "";
            m_tLastPos[sKey] = iPos;
            return m_ltEntries[iPos].Value;
        }

        /** 
         <summary>
         Get an integer value
         </summary>
         */
        public int EntryGetInt(string sKey, int iDefault)
        {
            int iValue;
            // A missing key gives "", which fails the parse and yields iDefault. This also resets
            // the key's position.
            if (int.TryParse(EntryGetString(sKey, ""), NumberStyles.Integer, CultureInfo.InvariantCulture, out iValue))
                return iValue;
            return iDefault;
        }

        /** 
         <summary>
         Get a flag value, stored as 1 or 0
         </summary>
         */
        public bool EntryGetBool(string sKey, bool bDefault)
        {
            string sValue = EntryGetString(sKey, "");
            if (sValue == "1")
                return true;
            if (sValue == "0")
                return false;
            return bDefault;
        }

        /** 
         <summary>
         Get a float value, written independent of the user's region
         </summary>
         */
        public float EntryGetFloat(string sKey, float fDefault)
        {
            float fValue;
            // Invariant culture matches the "R" output of EntryAddFloat on every region.
            if (float.TryParse(EntryGetString(sKey, ""), NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
                return fValue;
            return fDefault;
        }

        /** 
         <summary>
         Add a value
         </summary>
         */
        public void EntryAddString(string sKey, string sValue)
        {
            if (sValue == null)
                sValue = "";

            if (m_bUniqueKeys)
            {
                // Only the first entry with that key is replaced.
                int iPos = m_ltEntries.FindIndex(tEntry => tEntry.Key == sKey);
                if (iPos >= 0)
                {
                    m_ltEntries[iPos] = new KeyValuePair<string, string>(sKey, sValue);
                    return;
                }
            }
            m_ltEntries.Add(new KeyValuePair<string, string>(sKey, sValue));
        }

        /** 
         <summary>
         Add an integer value
         </summary>
         */
        public void EntryAddInt(string sKey, int iValue)
        {
            EntryAddString(sKey, iValue.ToString(CultureInfo.InvariantCulture));
        }

        /** 
         <summary>
         Add a flag value
         </summary>
         */
        public void EntryAddBool(string sKey, bool bValue)
        {
            EntryAddString(sKey, bValue ? "1" : "0");
        }

        /** 
         <summary>
         Add a float value
         </summary>
         */
        public void EntryAddFloat(string sKey, float fValue)
        {
            EntryAddString(sKey, fValue.ToString("R", CultureInfo.InvariantCulture));
        }

        /** 
         <summary>
         Line breaks and backslashes of a value are written as \r, \n and \\, so that a value keeps
         to one line (the bill sheet of a stored state holds several lines)
         </summary>
         */
        private string Escape(string sValue)
        {
            // Backslashes go first, or the ones added for \r and \n would be doubled. Example: a
            // line break becomes the two characters \n.
            return sValue.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        /** 
         <summary>
         Reverse of Escape; another character after a backslash is kept as it stands
         </summary>
         */
        private string Unescape(string sValue)
        {
            StringBuilder tBuffer = new StringBuilder();
            for (int iPos = 0; iPos < sValue.Length; iPos++)
            {
                char cValue = sValue[iPos];
                // A backslash as the last character is kept as it stands.
                if (cValue == '\\' && iPos + 1 < sValue.Length)
                {
                    char cNext = sValue[iPos + 1];
                    if (cNext == 'r' || cNext == 'n' || cNext == '\\')
                    {
                        cValue = (cNext == 'r') ? '\r' : (cNext == 'n') ? '\n' : '\\';
                        iPos++;
                    }
                }
                tBuffer.Append(cValue);
            }
            return tBuffer.ToString();
        }
    }
}
