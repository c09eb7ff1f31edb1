/*
 * Fetches a named variable through an authenticated request and converts its first value to T.
 * Int32 or UInt32 are parsed as hex when the value starts with a two-character prefix, and as
 * decimal otherwise; any other T gets the raw string. Any exception is logged and default(T) is
 * returned.
 */
using robotManager.Helpful;
using System;
using System.Collections.Generic;

namespace authManager
{
    public static class Var
    {
        public static T GetVar<T>(string varName, string scripServerVar, string productName)
        {
            try
            {
                // Получаем значения переменной.
                List<string> list = Others.GetReqWithAuthHeader(scripServerVar, varName, varName, productName);

                // Если в начале строки есть 0x, то это число.
                if ((typeof(T) == typeof(Int32)) || (typeof(T) == typeof(UInt32)))
                {
                    // Length above 2 makes sure at least one character follows the prefix before
                    // base-16 parsing.
                    if (list[0].Length > 2 && list[0][0] == Convert.ToChar(LicenseManager.HexPrefixFirstChar()) && list[0][1] == Convert.ToChar(LicenseManager.HexPrefixSecondChar()))
                    {
                        if (typeof(T) == typeof(Int32))
                            return (T)(object)Convert.ToInt32(list[0], 16);

                        if (typeof(T) == typeof(UInt32))
                            return (T)(object)Convert.ToUInt32(list[0], 16);
                    }
                }

                // Иначе это "десятичная" перменная (Integer).
                if ((typeof(T) == typeof(Int32)) || (typeof(T) == typeof(UInt32)))
                {
                    if (typeof(T) == typeof(Int32))
                        return (T)(object)Others.ParseInt(list[0]);

                    if (typeof(T) == typeof(UInt32))
                        return (T)(object)Others.ParseUInt(list[0]);
                }

                // An empty list makes list[0] throw, and the catch turns that into default(T); a T
                // other than string fails this cast the same way.
                if (!string.IsNullOrWhiteSpace(list[0]))
                    return (T)(object)list[0];

                // An empty or whitespace value yields default(T), which is null for string.
                return default(T);
            }
            catch (Exception e)
            {
                Logging.WriteError(varName + LicenseManager.NameErrorSeparator() + e, true);
            }

            return default(T);
        }
    }
}
