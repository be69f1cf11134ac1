using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SelriVel.UI.MailPreview
{
    public class MySR : ToolStripSystemRenderer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MySR()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }
    }
}
