/*
 * Decides whether two items in the calendar preview tab are the same appointment, by overriding
 * the base presenter's CompareObjects. Two items match when both are null, or when both carry an
 * Appointment_ID and the strings from GetUniqueID are equal. When the tag-list flag in
 * MessageClass is on, matching items must also carry the same tags. Exceptions, such as a failed
 * cast, are logged, and the result reached so far is returned.
 */
#region Imports
using System;
using SysFramework.Widgets.SysPreviewControls;
using TORTEZA.SysMessagingItems;
#endregion

namespace SysFramework.Widgets.SysMessagingPreviewList.TabControls.Presenter
{
    /// <summary>
    /// Class for presenting the calendar tab control.
    /// </summary>
    class SysCalendarPreviewTabControlPresenter : SysPreviewTabControlPresenter
    {
        #region Private Members

        /// <summary>
        /// Class Name
        /// </summary>
        private string CLASS_NAME = "SysCalendarPreviewTabControlPresenter";

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public SysCalendarPreviewTabControlPresenter() 
        {
            // Replaces the literal class name with the runtime type name, so a subclass logs under
            // its own name; if that fails, the literal name is used in the log entry.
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

        #region Protected Methods

        /// <summary>
        /// Overrided function to compare 2 objects
        /// returns true if they are the same else returns false.
        /// </summary>
        /// <param name="p_currentObject"></param>
        /// <param name="p_newObject"></param>
        /// <returns></returns>
        protected override bool CompareObjects(object p_currentObject, object p_newObject)
        {
            // Starts false, so each of these cases yields false: a null paired with an item, a
            // missing Appointment_ID on either side, or an exception before any match.
            bool l_returnValue = false;
            const string METHOD_NAME = "CompareObjects";
            AppointmentItem l_currentAppointmentItem = null;
            AppointmentItem l_newAppointmentItem = null;
            string l_currentAppointentid = null;
            string l_newAppointmentId = null;
            try
            {
                // A cast of an object that is not an AppointmentItem throws; the catch below logs
                // it and false is returned. A null argument casts to null without throwing.
                l_currentAppointmentItem = (AppointmentItem)p_currentObject;
                l_newAppointmentItem = (AppointmentItem)p_newObject;
                // Two nulls count as the same item; the tag check further down is then skipped
                // because it needs both items.
                if (l_currentAppointmentItem == null && l_newAppointmentItem == null)
                {
                    l_returnValue = true;
                }
                if (l_currentAppointmentItem != null && l_newAppointmentItem != null &&
                    l_currentAppointmentItem.Appointment_ID != null && l_newAppointmentItem.Appointment_ID != null)
                {
                    l_currentAppointentid = l_currentAppointmentItem.Appointment_ID.GetUniqueID();
                    l_newAppointmentId = l_newAppointmentItem.Appointment_ID.GetUniqueID();
                    // string.Compare returns 0 only for equal ids and is case-sensitive, so ids
                    // "A1" and "a1" do not match.
                    if (string.Compare(l_currentAppointentid, l_newAppointmentId) == 0)
                    {
                        l_returnValue = true;
                    }
                }
                // With tags shown, equal ids are not enough: both lists must have the same count
                // and every tag of the current item must appear in the new one. For example,
                // {"x","y"} against {"y","x"} stays true, while {"x","y"} against {"x","z"} turns
                // false at "y".
                if (MessageClass.ShowTagListInContrl == true)
                {
                    if ((l_returnValue==true)  && (l_currentAppointmentItem !=null) && (l_newAppointmentItem!=null))
                    {
                        if (l_newAppointmentItem.m_TagList.Count == l_currentAppointmentItem.m_TagList.Count)
                        {
                            foreach (string l_Str in l_currentAppointmentItem.m_TagList)
                            {
                                if (l_newAppointmentItem.m_TagList.Contains(l_Str))
                                {
                                    l_returnValue = true;
                                }
                                else
                                {
                                    l_returnValue = false;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            l_returnValue = false;
                        }
                    }
                }
            }
            catch (Exception g_exception)
            {
                MainUserControl.LogError(CLASS_NAME, METHOD_NAME, g_exception);
            }
            finally
            {
                p_currentObject = null;
                p_newObject = null;
                l_currentAppointmentItem = null;
                l_newAppointmentItem = null;
                l_currentAppointentid = null;
                l_newAppointmentId = null;
            }

            return l_returnValue;
        }

        #endregion Protected Methods
    }
}
