using System.Windows.Forms;

namespace SysFramework.Tools.SysMVPCommon
{
    /// <summary>
    /// Base of the user controls that are views of a presenter.
    /// </summary>
    public class MVPUserControlView : UserControl
    {
    }
}
