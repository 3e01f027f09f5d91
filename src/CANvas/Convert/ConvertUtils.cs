using CANvert;

namespace CANvas.Convert
{
    /// <summary>
    /// Conversion helpers; each hands on to the functions of CANvert_GeneralFunctions.
    /// </summary>
    public static class ConvertUtils
    {
        /// <summary>
        /// Field 0 is the ID field, 1 to 8 the data bytes; a negative result means the span does
        /// not fit.
        /// </summary>
        public static int Find_StartBit_cpp(bool bigEndian, bool extendedId, int startField, byte startBit, byte lengthBits)
        {
            return CANvert_GeneralFunctions.find_StartBit_cpp(bigEndian, extendedId, startField, startBit, lengthBits);
        }
    }
}
