using CANvas.Utilities.Enumerations;

namespace CANvas.Utilities.StaticFunctions
{
    using PublicFunctions = PublicFunctions.PublicFunctions;

    /// <summary>
    /// The checks and conversions of PublicFunctions in the form of extension methods.
    /// </summary>
    public static class StaticFunctions
    {
        public static bool IsValidID(this string id, INPUT_BASE inputBase, CAN_ID_TYPE idType)
        {
            return PublicFunctions.IsValidID(id, inputBase, idType);
        }

        public static CAN_ID_TYPE Bool2IdType(this bool extended)
        {
            return PublicFunctions.Bool2IdType(extended);
        }

        public static uint UintString2uint(this string text)
        {
            return PublicFunctions.UintString2uint(text);
        }

        public static int IntString2int(this string text)
        {
            return System.Convert.ToInt32(text, 10);
        }

        /// <summary>
        /// Inclusive; a leading minus sign is allowed, and text that is no number gives false.
        /// </summary>
        public static bool IsBetween(this string text, INPUT_BASE inputBase, int min, int max)
        {
            bool negative = text != null && text.StartsWith("-");
            if (!PublicFunctions.TryParse(negative ? text.Substring(1) : text, inputBase, out long value))
            {
                return false;
            }
            value = negative ? -value : value;
            return value >= min && value <= max;
        }

        /// <summary>
        /// The index in PublicFunctions.BitRates; 0 (auto-detect) for an unknown rate.
        /// </summary>
        public static int GetBitRateIndex(this string bitRate)
        {
            return System.Math.Max(System.Array.IndexOf(PublicFunctions.BitRates, bitRate), 0);
        }
    }
}
