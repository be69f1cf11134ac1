using System.Windows.Forms;

namespace SysFramework.Tools.SysMenuStrip
{
    /// <summary>
    /// mnu
    /// </summary>
    public class SysMenuStrip : MenuStrip
    {
        /// <summary>
        /// SysMenuStrip
        /// </summary>
        public SysMenuStrip()
        {
        }
    }
}
