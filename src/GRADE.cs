using System.Windows.Forms;


namespace VelviTra
{
    /// <summary>
    /// The values are given explicitly, so reordering the members does not change them.
    /// </summary>
    public enum GRADE
    {
        /// <summary>
        /// 基本機能
        /// </summary>
        BASIC = 0,

        /// <summary>
        /// 高度機能
        /// </summary>
        ADVANCED = 1,
    }
}
