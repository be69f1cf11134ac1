namespace SysFramework.Widgets.SysMessagingPreviewList.Common
{
    /// <summary>
    /// Strings of the project's resources.
    /// </summary>
    internal static class ResourceFetcher
    {
        /// <summary>
        /// Returns null when the key has no string in the current culture or its fallbacks.
        /// </summary>
        internal static string GetString(string p_key)
        {
            return SelriVel.UI.MailPreview.Properties.Resources.ResourceManager.GetString(p_key);
        }
    }
}
