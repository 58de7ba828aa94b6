/*
 * Shared static helpers for the entity classes: two decimal rounding modes, and a string localizer
 * that loads its dictionary once, on first use, and keeps it in static fields for every later
 * call.
 */
using System;
using System.Collections.Generic;
using LocalizeUtils;

namespace Entity
{
    public class BaseEntity
    {
        /// <summary>
        /// 初始化Lang
        /// </summary>
        private static bool IsInitLang = false;

        private static Dictionary<string, string> LngDict = null;

        /// <summary>
        /// 精度四舍五入
        /// </summary>
        /// <param name="dec"></param>
        /// <param name="digits"></param>
        /// <returns></returns>
        public static decimal RoundDecimal(decimal dec, int digits)
        {
            // Midpoints round away from zero: 2.345 at 2 digits gives 2.35, and -2.345 gives
            // -2.35, where the default banker's rounding would give 2.34.
            return Math.Round(dec, digits, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 下舍(已测试)
        /// </summary>
        /// <param name="dec"></param>
        /// <param name="digits"></param>
        /// <returns></returns>
        public static decimal RoundDecimalDrop(decimal dec, int digits)
        {
            // Scales by 10^digits, floors, and scales back: 1.239 at 2 digits becomes 123.9,
            // floors to 123, and returns 1.23. Flooring goes toward negative infinity, so -1.231
            // gives -1.24, and a scaled value beyond the decimal range throws OverflowException.
            return (Decimal)Math.Floor(dec * (decimal)Math.Pow(10, digits))
                / (decimal)Math.Pow(10, digits);
        }

        public static string LocalizeString(string orign, params object[] replaces )
        {
            // The flag is set even when GetDict returns null, so a missing dictionary is not
            // requested again.
            if (!IsInitLang)
            {
                LngDict = LangUtils.GetDict();
                IsInitLang = true;
            }
            if (LngDict != null)
            {
                string temp = orign;
                if (LngDict.ContainsKey(orign))
                {
                    temp = LngDict[orign];
                }
                // Both branches run string.Format, so the text acts as a format string: braces
                // must be escaped, and each placeholder needs a matching entry in replaces.
                return string.Format(temp, replaces);
            }
            else
            {
                return string.Format(orign, replaces);
            }
            
        }

    }

   
}
