using System.IO;

namespace SysFramework.Widgets.SysMessagingPreviewList
{
    /// <summary>
    /// Settings of the preview widget.
    /// </summary>
    internal static class MessageClass
    {
        /// <summary>
        /// Whether the previews show the tag list of an item.
        /// </summary>
        internal static bool ShowTagListInContrl = false;

        /// <summary>
        /// Folder of the preview files.
        /// </summary>
        internal static string str_AppFilePreviewPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "MailExaminerPreview")).FullName;
    }
}
