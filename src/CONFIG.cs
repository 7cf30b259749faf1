/*
 * Groups feature switches as public boolean constants, all six set to true.
 */
namespace VelviTra
{
    public class CONFIG
    {
        /// <summary>
        /// Being const, these values are compiled into any code that reads them, so changing one
        /// requires rebuilding that code.
        /// </summary>
        public const bool ENABLE_DETECT_FRAME = true;
        public const bool ENABLE_HEX_DUMP = true;
        public const bool ENABLE_LINE_CONVERTER_CONTROL = true;
        public const bool ENABLE_DATETIME_FILENAME = true;
        public const bool ENABLE_AUTOERASE = true;
        public const bool ENABLE_BUZZER_CONFIGURATION = true;

    }
}
