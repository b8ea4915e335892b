using System;

namespace LicenseDLL
{
    public class CLicenseForm
    {
        // true when both names are the same, letter case and spaces ignored
        public bool CompairProduct(string strFirst, string strSecond)
        {
            // Only the space character is removed; tabs still count, and a null argument throws.
            string strFirstName = strFirst.Replace(" ", "");
            string strSecondName = strSecond.Replace(" ", "");
            return string.Equals(strFirstName, strSecondName, StringComparison.OrdinalIgnoreCase);
        }
    }
}
