/*
 * Draws tool strips in the standard system style, except that the empty border override leaves
 * every border undrawn.
 */
using System.Windows.Forms;

namespace SysPreviewControls.UserControls.Journal
{
    public class MySystemRenderer : ToolStripSystemRenderer
    {
        public MySystemRenderer()
        { }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        { }

    }
}
