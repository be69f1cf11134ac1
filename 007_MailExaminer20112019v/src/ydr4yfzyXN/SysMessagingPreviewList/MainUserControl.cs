using System;
using System.Windows.Forms;
using Logger;

namespace SysFramework.Widgets.SysMessagingPreviewList
{
    /// <summary>
    /// The preview widget.
    /// </summary>
    public class MainUserControl : UserControl
    {
        #region VAR

        private static ExceptionLogger m_objLogFile = new ExceptionLogger("MainUserControl");

        #endregion VAR

        #region METHOD

        /// <summary>
        /// Logs an error of the widget's classes.
        /// </summary>
        public static void LogError(string p_strClassName, string p_strMethodName, Exception p_objException)
        {
            m_objLogFile.LogError(p_strClassName, p_strMethodName, p_objException);
        }

        #endregion METHOD
    }
}
