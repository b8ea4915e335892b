/*
 * Turns a multi-line license text into a table keyed by product code and then looks up the code
 * for a product and a term. ParsLic fills the shared m_ListST_LIC_INFO dictionary, so it must run
 * before GetCodeFor. On each line, the last three space-separated tokens become the 1-year, 2-year
 * and unlimited values, and the text after the last '-' before them becomes the key. GetCodeFor
 * walks the dictionary and uses CLicenseForm.CompairProduct to match both the product and the term
 * label.
 */
using System;
using System.Collections.Generic;

namespace LicenseDLL_Classes
{
    public class ST_LICE_PARSE
    {
        /// <summary>
        /// Keys are the product codes taken after the last '-' of each parsed line.
        /// </summary>
        public Dictionary<string, ST_LIC_INFO> m_ListST_LIC_INFO = new Dictionary<string, ST_LIC_INFO>();
        public ST_LICE_PARSE()
        {

        }

        public void ParsLic(string strLicString)
        {

            strLicString = strLicString.Replace('\t', ' ');
            // Each pass turns a run of n spaces into ceil(n/2) spaces, so four passes reduce runs
            // of up to 16 spaces to one.
            strLicString = strLicString.Replace("  ", " ");
            strLicString = strLicString.Replace("  ", " ");
            strLicString = strLicString.Replace("  ", " ");
            strLicString = strLicString.Replace("  ", " ");

            // Splitting only on '\n' leaves any '\r' at the end of the last token, and the later
            // Trim of strUnlimited removes it.
            string[] strLicLines = strLicString.Split('\n');

            for (int i = 0; i < strLicLines.Length; i++)
            {
                string str1Yr = "";
                string str2Yr = "";
                string strUnlimited = "";
                // A separator at index 0 or a missing one fails the > 0 test, so such lines and
                // lines with fewer than four space-separated parts are skipped.
                int yLastIndex = strLicLines[i].LastIndexOf(' ');
                if (yLastIndex > 0)
                {
                    // The Substring keeps the leading space, which is trimmed away before the
                    // value is stored.
                    strUnlimited = strLicLines[i].Substring(yLastIndex);
                    strLicLines[i] = strLicLines[i].Substring(0, yLastIndex);
                    strLicLines[i].Trim();

                    yLastIndex = strLicLines[i].LastIndexOf(' ');
                    if (yLastIndex > 0)
                    {

                        str2Yr = strLicLines[i].Substring(yLastIndex);
                        strLicLines[i] = strLicLines[i].Substring(0, yLastIndex);
                        strLicLines[i] = strLicLines[i].Trim();

                        yLastIndex = strLicLines[i].LastIndexOf(' ');

                        if (yLastIndex > 0)
                        {

                            str1Yr = strLicLines[i].Substring(yLastIndex);
                            strLicLines[i] = strLicLines[i].Substring(0, yLastIndex);
                            strLicLines[i] = strLicLines[i].Trim();

                            // Example: "Alpha - X a b c" gives key "X", str1Yr "a", str2Yr "b" and
                            // strUnlimited "c". A line whose remaining text has no '-' past index
                            // 0 is skipped.
                            yLastIndex = strLicLines[i].LastIndexOf('-');
                            if (yLastIndex > 0)
                            {
                                string strkey = strLicLines[i].Substring(yLastIndex + 1);
                                strkey = strkey.Trim();
                                str1Yr = str1Yr.Trim();
                                str2Yr = str2Yr.Trim();
                                strUnlimited = strUnlimited.Trim();

                                ST_LIC_INFO tST_LIC_INFO = new ST_LIC_INFO();
                                tST_LIC_INFO.str1Yr = str1Yr;
                                tST_LIC_INFO.str2Yr = str2Yr;
                                tST_LIC_INFO.strUnlimited = strUnlimited;

                                // Add throws ArgumentException for a key already present, which
                                // stops parsing and keeps the entries added before it.
                                m_ListST_LIC_INFO.Add(strkey, tST_LIC_INFO);
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first entry, in dictionary enumeration order, whose key matches strLicType
        /// and whose term label matches.
        /// </summary>
        public string GetCodeFor(string strLicType, string strnumberOfYear)
        {

            LicenseDLL.CLicenseForm tCLicenseForm = new LicenseDLL.CLicenseForm();

            if (m_ListST_LIC_INFO != null && m_ListST_LIC_INFO.Count != 0)
            {
                foreach (var item in m_ListST_LIC_INFO)
                {
                    ///Compare
                    if (tCLicenseForm.CompairProduct(strLicType, item.Key))
                    {
                        // Only the labels "1 Year", "2 Year" and "Unlimited" pick a value; any
                        // other term continues the loop.
                        if (tCLicenseForm.CompairProduct(strnumberOfYear, "1 Year"))
                        {
                            return item.Value.str1Yr;
                        }
                        else if (tCLicenseForm.CompairProduct(strnumberOfYear, "2 Year"))
                        {
                            return item.Value.str2Yr;
                        }
                        else if (tCLicenseForm.CompairProduct(strnumberOfYear, "Unlimited"))
                        {
                            return item.Value.strUnlimited;
                        }
                    }
                }
            }
            // Returned when the table is empty, nothing matches, or the term matches none of the
            // three labels.
            return "";
        }
    }

    /// <summary>
    /// Holds the three term codes for one product, filled only by ParsLic.
    /// </summary>
    public class ST_LIC_INFO
    {
        public string str1Yr { get; set; }
        public string str2Yr { get; set; }
        public string strUnlimited { get; set; }
    }



}
