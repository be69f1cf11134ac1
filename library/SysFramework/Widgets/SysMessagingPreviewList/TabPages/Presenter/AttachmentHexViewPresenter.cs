/*
 * Writes an attachment's bytes into the preview folder under the attachment's own file name and
 * returns that path. InitViewDetails, the ViewPresenter override, casts its argument and hands it
 * to ConvertAttachmentItemToEml, which writes the file and passes the path to m_FileCreated.
 * Failures are logged and yield null or an empty string instead of an exception.
 */
using System;
using System.IO;

using TORTEZA.SysMessagingItems;

namespace SysFramework.Widgets.SysMessagingPreviewList.TabPages.Presenter
{
    internal class AttachmentHexViewPresenter : ViewPresenter
    {
        #region VAR

        String CLASS_NAME;

        #endregion VAR

        #region NEW

        public AttachmentHexViewPresenter()
        {
            // A fallback name is set before the try, so the catch has a value to log.
            CLASS_NAME = "AttachmentHexViewPresenter";

            try
            {
                CLASS_NAME = this.GetType().Name;
            }
            catch (Exception objExp)
            {
                MainUserControl.LogError(CLASS_NAME, "Constructor", objExp);
            }
        }

        #endregion NEW

        #region METHOD

        /// <summary>
        /// It is to write the attachment to a preview file.
        /// </summary>
        /// <param name="p_objectToView">The argument is object to view.</param>
        /// <returns>Return the preview file path.</returns>
        internal override Object InitViewDetails(Object p_objectToView)
        {
            Object objData = null;
            Attachment objAttachment = null;

            try
            {
                // A non-Attachment argument throws here and is logged, giving null; a null
                // argument also gives null.
                objAttachment = (Attachment)p_objectToView;

               if ( objAttachment != null)
                {
                    objData = ConvertAttachmentItemToEml(objAttachment);
                }
            }
            catch (Exception objExp)
            {
                MainUserControl.LogError(CLASS_NAME, "InitViewDetails", objExp);
            }
            finally
            {
                p_objectToView = null;
                objAttachment = null;
            }
            return objData;
        }

        /// <summary>
        /// Convert attachment item to eml file
        /// </summary>
        /// <param name="p_objAttachment">attachment object</param>
        /// <returns>emlFile path</returns>
        private String ConvertAttachmentItemToEml(Attachment p_objAttachment)
        {
            String rEmlPath = String.Empty;
            try
            {
                if (p_objAttachment != null)
                {
                    // Path.GetFileName drops any folders, so docs\report.pdf becomes report.pdf in
                    // the preview folder, and WriteAllBytes overwrites an existing file of that
                    // name.
                    rEmlPath = Path.Combine(MessageClass.str_AppFilePreviewPath, Path.GetFileName(p_objAttachment.FileName));

                    // With no bytes, nothing is written, yet the path is still passed on and
                    // returned.
                    if (p_objAttachment.AsArray != null)
                        File.WriteAllBytes(rEmlPath, p_objAttachment.AsArray);

                    m_FileCreated(rEmlPath);
                }

            }
            catch (Exception objExp)
            {
                MainUserControl.LogError(CLASS_NAME, "ConvertAttachmentItemToEml", objExp);                
                rEmlPath = String.Empty;
            }
            finally
            {
                p_objAttachment = null;
            }
            return rEmlPath;
        }

        #endregion METHOD
    }
}
