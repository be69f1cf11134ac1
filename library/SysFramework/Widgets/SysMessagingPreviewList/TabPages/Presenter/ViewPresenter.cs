namespace SysFramework.Widgets.SysMessagingPreviewList.TabPages.Presenter
{
    /// <summary>
    /// Base of the presenters that turn an item into what a view shows.
    /// </summary>
    internal abstract class ViewPresenter
    {
        /// <summary>
        /// Listeners receive the path of each preview file a presenter creates.
        /// </summary>
        internal delegate void FileCreated(string p_filePath);

        /// <summary>
        /// Told of each preview file made.
        /// </summary>
        internal FileCreated m_FileCreated;

        /// <summary>
        /// Turns the item into the details of its view.
        /// </summary>
        internal abstract object InitViewDetails(object p_objectToView);
    }
}
