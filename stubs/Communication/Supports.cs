// Stand-in for the maker's Communication library (Communication.Supports, Communication.Commons.Defines):
// a search over a list by a named property, and Vietnamese number formatting.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Communication.Supports
{
    public class DataSearch<T>
    {
        /// <summary>The items whose property <paramref name="propertyName"/> contains
        /// <paramref name="value"/>, ignoring case, in list order.</summary>
        public IList<T> Search(IList<T> list, string propertyName, string value)
        {
            var found = new List<T>();
            if (list == null) return found;
            var property = typeof(T).GetProperty(propertyName);
            string text = value ?? "";
            foreach (T item in list)
            {
                object v = item == null || property == null ? null : property.GetValue(item, null);
                string s = v == null ? "" : v.ToString();
                if (s.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0) found.Add(item);
            }
            return found;
        }
    }
}

namespace Communication.Commons.Defines
{
    public static class FunctionCommon
    {
        /// <summary>Vietnamese number format: dots between thousands, comma before decimals.</summary>
        public static readonly NumberFormatInfo VietnameseNumbers = new NumberFormatInfo
        {
            NumberGroupSeparator = ".",
            NumberDecimalSeparator = ",",
            NegativeSign = "-"
        };

        /// <summary>Writes <paramref name="number"/> (as the current culture prints it) with Vietnamese
        /// thousands separators into <paramref name="result"/>: 1234567 -> "1.234.567",
        /// 1234,5 -> "1.234,5". Text that is not a number is copied unchanged.</summary>
        public static void ModifyNumber(string number, ref string result)
        {
            decimal value;
            if (decimal.TryParse(number, NumberStyles.Number, CultureInfo.CurrentCulture, out value)
                || decimal.TryParse(number, NumberStyles.Number, CultureInfo.InvariantCulture, out value))
                result = value.ToString("#,##0.##########", VietnameseNumbers);
            else
                result = number;
        }
    }
}
