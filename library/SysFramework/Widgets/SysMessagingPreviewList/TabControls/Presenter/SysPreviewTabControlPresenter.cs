namespace SysFramework.Widgets.SysMessagingPreviewList.TabControls.Presenter
{
    /// <summary>
    /// Base of the tab control presenters: remembers the item shown.
    /// </summary>
    internal abstract class SysPreviewTabControlPresenter
    {
        private object m_currentObject;

        /// <summary>
        /// True when the two items are the same.
        /// </summary>
        protected abstract bool CompareObjects(object p_currentObject, object p_newObject);

        /// <summary>
        /// Says whether the item differs from the one shown, and remembers it.
        /// </summary>
        internal bool IsNewObject(object p_newObject)
        {
            // The comparison runs before the item is stored. The stored item is replaced even when
            // it counts as the same. The first call compares against null.
            bool l_isNew = !CompareObjects(m_currentObject, p_newObject);
            m_currentObject = p_newObject;
            return l_isNew;
        }
    }
}
