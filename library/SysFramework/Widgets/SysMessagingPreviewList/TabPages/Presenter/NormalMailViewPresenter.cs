/*
 * Builds the view details for a mail preview. InitViewDetails takes a Mail and picks one body,
 * trying HTML, then RTF, then plain text, then the body prefix. It adds the From, To, Cc, Bcc,
 * Subject and SentOn headers with highlight tokens, lists attachments under cleaned display names,
 * and copies the tag list when tags are shown. GetToken and CheckIfTokenAlreadyExists merge the
 * tokens that apply to all fields with the tokens for one field, without duplicates. Two further
 * methods answer requests from the mail control through the m_OnRequestItem and
 * m_OnRequestTagDescription callbacks: one returns an attachment's bytes, the other tag
 * descriptions.
 */
#region Using Directives

using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using SysFramework.Widgets.SysMessagingPreviewList.Common;

using SelriVel.UI.MailPreview;
using System.Collections.Generic;
using TORTEZA.SysMessagingItems;
using TORTEZA.SysLocalLibrary;
using SysFramework.Widgets.SysPreviewControls;

#endregion

namespace SysFramework.Widgets.SysMessagingPreviewList.TabPages.Presenter
{
	/// <summary>
	/// Controller for normal mail control.
	/// </summary>
	internal class NormalMailViewPresenter:MailViewPresenter
	{

		#region Private Members
		
		/// <summary>
		/// Class Name
		/// </summary>
		private string CLASS_NAME = "NormalMailViewPresenter";

        /// <summary>
        /// Name to be given if file name is not there.
        /// </summary>
        private string m_defaultFileName = "Untitled";

		#endregion Private Members

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public NormalMailViewPresenter()
		{
			// Replaces the literal class name with the runtime type name, so a subclass logs under
			// its own name.
			try
			{
				this.CLASS_NAME = this.GetType().Name;
			}
			catch (Exception g_exception)
			{
				MainUserControl.LogError(CLASS_NAME, "Constructor", g_exception);
			}
		}

		#endregion Constructor

		#region Internal Methods
		
		/// <summary>
		/// Method to init the view details.
		/// </summary>
		/// <param name="p_objectToView"></param>
		/// <returns></returns>
		internal override object InitViewDetails(object p_objectToView)
		{
			// Stays null for input that is not a Mail, null included, because the is test fails
			// for null.
			NormalMailViewDetails l_viewDetails = null;
			ArrayList attachments = null;
			string l_data = null;

			Mail l_mailItem = null;
            Dictionary<string, HighlightTokens[]> l_mailHighlightTokens = null;
			try
			{
				/*if item is different item*/
				if (!(p_objectToView is Mail)) 
					return l_viewDetails;

				l_mailItem = (Mail)p_objectToView;
				if (l_mailItem == null)
					return l_viewDetails;

				l_viewDetails = new NormalMailViewDetails();

                l_data = string.Empty;

				/*get the body of the mail, try to get html body, else rtf body.
				else the original body.*/
				l_data = ProcessHTMLBody(l_mailItem);

                // call highlight token retrieval function.
                // get the tokens also for body
                l_mailHighlightTokens = m_OnGetHighlightTokens();

				// The text from ProcessHTMLBody is added as an HTML body with null for tokens. The
				// RTF and text branches below pass the body tokens instead.
				if (!string.IsNullOrEmpty(l_data))
                {
                    l_viewDetails.AddBodyDetails(l_data, MailControl.BodyType.HTML, null );
                }

				/*if rtf body is present then get the same.*/
				if (!string.IsNullOrEmpty(l_mailItem.RTFBody) && string.IsNullOrEmpty(l_data))
				{
					// The RTF is loaded into a throwaway RichTextBox only to test whether it has
					// visible text. RTF that shows no text is skipped, so the plain body is tried
					// next. Invalid RTF makes the setter throw; the outer catch logs it, and the
					// details built so far are returned without a body.
					RichTextBox l_rtfBodyReader = new RichTextBox();
					l_rtfBodyReader.Rtf = l_mailItem.RTFBody;
                    if (!string.IsNullOrEmpty(l_rtfBodyReader.Text))
                    {
                        l_data = l_mailItem.RTFBody;
                        l_viewDetails.AddBodyDetails(l_data, MailControl.BodyType.RTF, this.GetToken(l_mailHighlightTokens, "Body"));
                    }
					l_rtfBodyReader.Dispose();
					l_rtfBodyReader = null;
				}

				/*if original body is there*/
                if (!string.IsNullOrEmpty(l_mailItem.Body) && string.IsNullOrEmpty(l_data))
				{
					l_data = l_mailItem.Body;
                    l_viewDetails.AddBodyDetails(l_data, MailControl.BodyType.Text, this.GetToken(l_mailHighlightTokens, "Body"));
				}

                /*Body Prefix*/
                if (!string.IsNullOrEmpty(l_mailItem.BodyPrefix) && string.IsNullOrEmpty(l_data))
                {
                    l_data = l_mailItem.BodyPrefix;
                    l_viewDetails.AddBodyDetails(l_data, MailControl.BodyType.Text, this.GetToken(l_mailHighlightTokens, "Body"));
                }

				/*mail control data.*/
				l_data = l_mailItem.SenderEmailAddress;
				if (string.IsNullOrEmpty(l_data))
				{
					l_data = l_mailItem.SenderName;
				}
                l_viewDetails.AddHeaderDetails(MailControl.AttributeName.From, l_data, m_onGetHighlightingTokesForField("SenderEmailAddress",l_data));

                l_data = l_mailItem.To;
                l_viewDetails.AddHeaderDetails(MailControl.AttributeName.To, l_data, m_onGetHighlightingTokesForField("To", l_data));

                l_data = l_mailItem.CC;
                l_viewDetails.AddHeaderDetails(MailControl.AttributeName.Cc, l_data, m_onGetHighlightingTokesForField("CC", l_data));

                l_data = l_mailItem.BCC;
                l_viewDetails.AddHeaderDetails(MailControl.AttributeName.Bcc, l_data, m_onGetHighlightingTokesForField("BCC", l_data));

                l_data = l_mailItem.Subject;
                l_viewDetails.AddHeaderDetails(MailControl.AttributeName.Subject, l_data, m_onGetHighlightingTokesForField("Subject", l_data));

				/*sentOnDate*/
                if (l_mailItem.SentOn != DateTime.MinValue)
                {
                    l_data = l_mailItem.SentOn.ToString();
                }
                else
                {
                    l_data = l_mailItem.ReceivedDateTime.ToString();
                }

                l_viewDetails.AddHeaderDetails(MailControl.AttributeName.SentOn, l_data, m_onGetHighlightingTokesForField("SentOn", l_data));

				attachments = l_mailItem.Attachments;
				// Attachment errors are caught here, so the body and headers already added are
				// still returned.
				try
				{
					AddAttachments(attachments, ref l_viewDetails);
				}
				catch (Exception l_exception)
				{
					MainUserControl.LogError(CLASS_NAME, "InitViewDetails error while copying attachments list.", l_exception);
				}
				finally
				{
					attachments = null;
				}
				//-------------------------------------Tagging code-------------------------------------------------
				if (MessageClass.ShowTagListInContrl == true && l_mailItem.m_TagList != null)
				{
					l_viewDetails.m_List = l_mailItem.m_TagList;
					l_viewDetails.m_objMailID = l_mailItem.m_objMailID;
				}
				// Returning inside the try still runs the finally block before the caller gets the
				// details.
				return l_viewDetails;
			}
			catch (Exception l_exception)
			{
				MainUserControl.LogError(CLASS_NAME, "InitViewDetails", l_exception);
			}
			finally
			{
				p_objectToView = null;
				l_mailItem = null;
				attachments = null;
			}
			return l_viewDetails;
        }

        /// <summary>
        /// Method to get the token.
        /// </summary>
        /// <param name="p_highlightTokens"></param>
        /// <param name="p_tokenName"></param>
        /// <returns></returns>
        internal HighlightTokens[] GetToken(Dictionary<string,HighlightTokens[]> p_highlightTokens, string p_tokenName)
        {
            // Created up front, so the method returns an empty array, not null, when no tokens
            // apply or an exception occurs.
            List<HighlightTokens> l_returnTokens = new List<HighlightTokens>();
            try
            {
                if (p_highlightTokens != null)
                {
                    // Tokens under the empty-string key are included for any field name and are
                    // added first, without a duplicate check among themselves. The field's own
                    // tokens join only if no equivalent is already present. For example, a global
                    // red "acme" token plus a Body list holding that same token and a blue "order"
                    // token gives two tokens.
                    if (p_highlightTokens.ContainsKey(string.Empty))
                    {
                        l_returnTokens.AddRange(p_highlightTokens[string.Empty]);
                    }

                    if (p_highlightTokens.ContainsKey(p_tokenName))
                    {
                        HighlightTokens[] l_tokens = p_highlightTokens[p_tokenName];
                        if (l_tokens != null && l_tokens.Length > 0)
                        {
                            foreach (HighlightTokens l_token in l_tokens)
                            {
                                if (!CheckIfTokenAlreadyExists(l_returnTokens, l_token))
                                {
                                    l_returnTokens.Add(l_token);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception l_ex)
            {
                MainUserControl.LogError(CLASS_NAME, "GetToken", l_ex);
            }
            finally
            {
                p_highlightTokens = null;
                p_tokenName = null;
            }
            return l_returnTokens.ToArray();
        }

        /// <summary>
        /// method to check if token already exists.
        /// </summary>
        /// <param name="Tokens"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        private bool CheckIfTokenAlreadyExists(List<HighlightTokens> Tokens, HighlightTokens token)
        {
            bool l_exists = false;
            try
            {
                // An empty list or a null token means no duplicate.
                if (Tokens != null && Tokens.Count > 0 && token != null)
                {
                    foreach (HighlightTokens l_token in Tokens)
                    {
                        // Two tokens count as the same when colour, search mode and value are
                        // equal and the regex templates either match or form the pair Standard and
                        // SpaceSeparated.
                        if (l_token.objColor == token.objColor && l_token.objSearchMode == token.objSearchMode &&
                            l_token.value == token.value)
                        {
                            // In the else-if condition, && binds tighter than ||, which splits it
                            // into the two orders of that pair. For example, an existing Standard
                            // token matches a new SpaceSeparated one with the same colour, mode
                            // and value.
                            if (l_token.objRegexTemplate == token.objRegexTemplate)
                            {
                                l_exists = true;
                                break;
                            }
                            else if (l_token.objRegexTemplate == RegularExpressionTemplate.SpaceSeparated &&
                                token.objRegexTemplate == RegularExpressionTemplate.Standard ||
                                l_token.objRegexTemplate == RegularExpressionTemplate.Standard &&
                                token.objRegexTemplate == RegularExpressionTemplate.SpaceSeparated)
                            {
                                l_exists = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception l_ex)
            {
                MainUserControl.LogError(CLASS_NAME, "CheckIfTokenAlreadyExists", l_ex);
            }
            return l_exists;
        }

		/// <summary>
		/// Method to get the selected attachment data.
		/// </summary>
		/// <param name="p_selectedAttachmentTag"></param>
		/// <returns></returns>
		internal byte[] MailControl_EventGetSelectedAttachmentData(object p_selectedAttachmentTag)
		{
			Attachment l_attachment = null;
			byte[] l_data = null;
			try
			{
				// The tag is handed to m_OnRequestItem. A result that is not an Attachment makes
				// the cast throw; the error is logged and null is returned.
				l_attachment = (Attachment)m_OnRequestItem( p_selectedAttachmentTag );
				if (l_attachment != null)
				{
					// Embedded attachments return null, so only file attachments give bytes
					// through AsArray.
					if (!l_attachment.IsEmbeded)
					{
						l_data = l_attachment.AsArray;
					}
					else
					{
						l_data = null;
					}
				}
			}
			catch (Exception l_exception)
			{
				MainUserControl.LogError(CLASS_NAME, "MailControl_EventGetSelectedAttachmentData", l_exception);
			}
			finally
			{
				p_selectedAttachmentTag = null;
				l_attachment = null;
			}

			return l_data;
		}

		/// <summary>
		/// Method to Get tag description from the tag list.
		/// </summary>
		/// <param name="TagName"></param>
		/// <param name="MailID"></param>
		/// <returns></returns>
		internal Dictionary<string, string>  MailControl_EventGetTagDescription(string TagName ,Object MailID)
		{
			try
			{
				// Passes the request straight through; any exception is logged, and null is
				// returned instead of a dictionary.
				return m_OnRequestTagDescription(TagName ,MailID);
			}
			catch (Exception l_exception)
			{
				MainUserControl.LogError(CLASS_NAME, "MailControl_EventGetTagDescription", l_exception);
			}
			return null;
		}
        #endregion Internal Methods

		#region Private Methods

		/// <summary>
		/// Method for adding attachments to be passed to the view.
		/// </summary>
		/// <param name="p_attachmentsArrayList">Attachments array list.</param>
		/// <param name="p_viewDetails">View details class.</param>
		private void AddAttachments(ArrayList p_attachmentsArrayList,ref NormalMailViewDetails p_viewDetails)
		{
			Attachment l_attachment = null;
			try
			{
				if (p_attachmentsArrayList != null)
				{
					if (p_attachmentsArrayList.Count > 0)
					{
						// Each entry has its own try, so a failing attachment is logged and the
						// rest are still listed; null entries are skipped.
						for (int i = 0; i < p_attachmentsArrayList.Count; i++)
						{
							try
							{
								if (p_attachmentsArrayList[i] == null)
									continue;
								string l_displayName = null;
								l_attachment = (Attachment)p_attachmentsArrayList[i];

                                // A missing file name is filled from DisplayName, or from
                                // m_defaultFileName ("Untitled") when that is empty too. This
                                // writes back to the attachment object itself, so later reads of
                                // FileName see the filled value.
                                if (string.IsNullOrEmpty(l_attachment.FileName))
                                {
                                    if (string.IsNullOrEmpty(l_attachment.DisplayName))
                                    {
                                        l_attachment.FileName = this.m_defaultFileName;
                                    }
                                    else
                                    {
                                        l_attachment.FileName = l_attachment.DisplayName;
                                    }
                                }

								// Trailing null characters are stripped, so "a.txt\0\0" becomes
								// "a.txt" and the extension check below can match.
								l_attachment.FileName = l_attachment.FileName.TrimEnd('\0');

								if (l_attachment.IsEmbeded)
								{
                                    string trimmedInvalidFileName = l_attachment.FileName;
                                    trimmedInvalidFileName = this.RemoveInvalidCharsFromFileName(trimmedInvalidFileName);  
                                        trimmedInvalidFileName = l_attachment.FileName;
                                        trimmedInvalidFileName = this.RemoveInvalidCharsFromFileName(trimmedInvalidFileName);
                                        // An embedded item with no extension gets ".eml", so
                                        // "Meeting notes" becomes "Meeting notes.eml". When an
                                        // extension is set, it is appended only if the cleaned
                                        // name does not already end with it.
                                        if (string.IsNullOrEmpty(l_attachment.Extension))
                                        {
                                            l_displayName = trimmedInvalidFileName + ".eml";
                                        }
                                        else
                                        {
                                            if (trimmedInvalidFileName.EndsWith(l_attachment.Extension))
                                            {
                                                l_displayName = trimmedInvalidFileName;
                                            }
                                            else
                                            {
                                                l_displayName = trimmedInvalidFileName + l_attachment.Extension;
                                            }
                                        }
								}
								else
								{
                                    // A file attachment gets its extension added if missing; for
                                    // example, "report" with ".pdf" gives "report.pdf". Invalid
                                    // characters are removed only after that, from the combined
                                    // name.
                                    l_displayName = l_attachment.FileName;

                                    if (!string.IsNullOrEmpty(l_attachment.Extension) && !l_attachment.FileName.EndsWith(l_attachment.Extension))
                                    {
                                        l_displayName = l_attachment.FileName + l_attachment.Extension;
                                    }



									l_displayName = this.RemoveInvalidCharsFromFileName(l_displayName);
								}

                                // Each attachment is listed under its display name together with
                                // its Attachment_ID.
                                p_viewDetails.AddAttachmentDetails(l_displayName, l_attachment.Attachment_ID, false, Color.Empty);
							}
							catch (Exception l_exception)
							{
								MainUserControl.LogError(CLASS_NAME, "AddAttachments, While adding attahments-for", l_exception);
							}
							finally
							{
								l_attachment = null;
							}
						}
					}
				}
			}
			catch (Exception l_exception)
			{
				MainUserControl.LogError(CLASS_NAME, "AddAttachments", l_exception);
			}
			finally
			{
				p_attachmentsArrayList = null;
			}
		}

		#endregion Private Methods
	}
}
