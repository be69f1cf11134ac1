/*
 * Split container that turns on user painting, painting wholly in WM_PAINT, and optimized double
 * buffering for itself and for both of its panels. Any exception during this setup is logged
 * through MainUserControl.LogError instead of escaping the constructor.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;

namespace SysFramework.Tools
{
    public class NonFlickerSplitContainer : SplitContainer
    {
        private static String CLASS_NAME = "NonFlickerSplitContainer";

        public NonFlickerSplitContainer()
        {
           
            try
            {

                CLASS_NAME = this.GetType().Name;

                this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                    ControlStyles.OptimizedDoubleBuffer, true);

                // SetStyle is protected, so it is looked up by reflection on Control and invoked
                // against Panel1 and Panel2 with the same flags.
                System.Reflection.MethodInfo Style = typeof(Control).GetMethod("SetStyle",
        System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

                object[] Params = { ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                    ControlStyles.OptimizedDoubleBuffer, true };

                Style.Invoke(this.Panel1, Params);
                Style.Invoke(this.Panel2, Params);
            }
            catch (Exception objExp)
            {
                Widgets.SysMessagingPreviewList.MainUserControl.LogError(CLASS_NAME, "NonFlickerSplitContainer", objExp);
            }
        }
    }
}
