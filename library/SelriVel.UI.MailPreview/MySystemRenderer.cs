using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SelriVel.UI.MailPreview
{
    public class MySystemRenderer : ToolStripSystemRenderer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MySystemRenderer()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
        }
    }
}
