namespace authManager
{
    internal static class LicenseManager
    {
        /// <summary>
        /// First character of a hex value ("0x…").
        /// </summary>
        internal static string HexPrefixFirstChar()
        {
            return "0";
        }

        /// <summary>
        /// Second character of a hex value ("0x…").
        /// </summary>
        internal static string HexPrefixSecondChar()
        {
            return "x";
        }

        /// <summary>
        /// Separates the variable's name from the exception in the error line.
        /// </summary>
        internal static string NameErrorSeparator()
        {
            return ": ";
        }
    }
}
