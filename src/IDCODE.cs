/*
 * Holds the fixed 32-character hexadecimal ID code strings, one for each of the two device models.
 */
namespace VelviTra
{
    public static class IDCODE
    {
        /// <summary>
        /// 譜面くんMC04X用IDCODE
        /// </summary>
        public const string DT_MC04X = "454D4330345800000000000000000000";

        /// <summary>
        /// 譜面くんMC04A用IDCODE
        /// </summary>
        public const string DT_MC04A = "454D4330344100000000000000000000";
    }
}
