namespace VelviTra
{
    /// <summary>
    /// Holds process-wide state through the single static Global instance; the selected grade lives
    /// here.
    /// </summary>
    class Globals
    {
        /// <summary>
        /// グローバル変数。
        /// </summary>
        public static Globals Global = new Globals();

        /// <summary>
        /// 機種
        /// </summary>
        public GRADE Grade;
    }
}
