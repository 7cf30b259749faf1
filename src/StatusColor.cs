/*
 * Supplies the fixed colors passed along with status messages: light blue while running, light
 * green on success, light pink on error.
 */
using System.Drawing;

namespace VelviTra
{
    public class StatusColor
    {
        /// <summary>
        /// 実行状態を表す表示色。
        /// </summary>
        public static Color Execute { get { return Color.LightBlue; } }
        /// <summary>
        /// 正常状態を表す表示色。
        /// </summary>
        public static Color Success { get { return Color.LightGreen; } }
        /// <summary>
        /// 異常状態を表す表示色。
        /// </summary>
        public static Color Error { get { return Color.LightPink; } }
    }
}
