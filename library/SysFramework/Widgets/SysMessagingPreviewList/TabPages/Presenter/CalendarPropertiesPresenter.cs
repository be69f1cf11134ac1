/*
 * Turns an appointment into a CustomPropertyGridClass that lists its fields for a property view.
 * InitViewDetails casts the incoming object and then adds one CustomProperty per field. Each
 * property takes its display name, category and description from resource strings, and its value
 * from the appointment. Some values pass through a step first: recipient lists lose a marker word,
 * the attachment list becomes "Yes" or "No", GetImportanceString and GetBusyStatus turn numeric
 * importance and busy status into words, and dates become text through Convert.ToString. Errors
 * are logged through MainUserControl and are never thrown to the caller.
 */
#region Using Directives

using System;

using SysFramework.Widgets.SysMessagingPreviewList.Common;
using TORTEZA.SysMessagingItems;
using SysFramework.Widgets.SysPreviewControls;
#endregion Using Directives


namespace SysFramework.Widgets.SysMessagingPreviewList.TabPages.Presenter
{
    /// <summary>
    /// Plugs into the ViewPresenter base by overriding InitViewDetails. It keeps no state between
    /// calls other than the class name it uses for logging.
    /// </summary>
    class CalendarPropertiesPresenter:ViewPresenter
    {
        #region Private Members

        /// <summary>
        /// Class Name
        /// </summary>
        private string CLASS_NAME = "CalendarPropertiesPresenter";

        #endregion Private Members

        #region Internal Methods

        /// <summary>
        /// Builds the property grid data for an appointment item.
        /// </summary>
        /// <param name="p_objectToView"></param>
        /// <returns></returns>
        internal override object InitViewDetails(object p_objectToView ) 
        {
            AppointmentItem l_CalenderViewDetails = null;
            // Returned as is: null when the input is null or the cast fails, otherwise the grid
            // with every property added before any exception.
            CustomPropertyGridClass l_propertyGridClass = null;
            string l_name = "";
            string l_category = "";
            string l_Description = "";
            CustomProperty l_cp = null;
            try
            {
                // A cast of anything other than an AppointmentItem throws. The catch logs it, and
                // null is returned because the grid has not been created yet.
                l_CalenderViewDetails=(AppointmentItem)p_objectToView ;
                if (l_CalenderViewDetails != null)
                {
                    // Created before the first property, so an exception part way through still
                    // returns a grid with the properties added up to that point.
                    l_propertyGridClass = new CustomPropertyGridClass();
                    //Subject
                    l_name = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DISPNAME_SUBJECT");
                    // Every field follows the same pattern. Three resource lookups give the
                    // display name, category and description, then a CustomProperty is built with
                    // both flags set to true and added. Fields that use the same category key,
                    // such as To, CC and BCC, share one category text.
                    l_category = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_CATEGORY_SUBJECT");
                    l_Description = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_SUBJECT");
                    // The subject goes in unchanged, null included; an empty subject is still
                    // added as a property, not skipped.
                    l_cp = new CustomProperty(l_name, l_CalenderViewDetails.Subject, true, true, l_category, l_Description);
                    l_propertyGridClass.Add(l_cp);

                    //Location
                    l_name = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DISPNAME_LOCATION");
                    l_category = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_CATEGORY_LOCATION");
                    l_Description = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_LOCATION");
                    l_cp = new CustomProperty(l_name, l_CalenderViewDetails.Location, true, true, l_category, l_Description);
                    l_propertyGridClass.Add(l_cp);

                    //SenderName
                    l_name = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DISPNAME_SENDER");
                    l_category = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_CATEGORY_SENDER");
                    l_Description = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_SENDER");
                    // Only the sender name is shown in this grid; no sender address is added.
                    l_cp = new CustomProperty(l_name, l_CalenderViewDetails.SenderName, true, true, l_category, l_Description);
                    l_propertyGridClass.Add(l_cp);

                    //To
                    l_name = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DISPNAME_TO");
                    l_category = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_CATEGORY_RECIPIENTS");
                    l_Description = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_TO");
                    // Removes every occurrence of the word Required from the To text,
                    // case-sensitively. For example, "Ann Lee Required; Bo Ng Required" becomes
                    // "Ann Lee ; Bo Ng ". A null To passes through as null, because the null test
                    // comes before Contains.
                    l_cp = new CustomProperty(l_name, l_CalenderViewDetails.To != null && l_CalenderViewDetails.To.Contains("Required") ? l_CalenderViewDetails.To.Replace("Required", "") : l_CalenderViewDetails.To, true, true, l_category, l_Description);
                    l_propertyGridClass.Add(l_cp);
                    //CC
                    l_name = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DISPNAME_CC");
                    l_category = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_CATEGORY_RECIPIENTS");
                    l_Description = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_CC");
                    // CC gets the same treatment with the lower-case word optional: "Cy Ho
                    // optional" becomes "Cy Ho ". A capitalised "Optional" stays, because Contains
                    // and Replace are case-sensitive.
                    l_cp = new CustomProperty(l_name, l_CalenderViewDetails.CC != null && l_CalenderViewDetails.CC.Contains("optional") ? l_CalenderViewDetails.CC.Replace("optional", "") : l_CalenderViewDetails.CC, true, true, l_category, l_Description);
                    l_propertyGridClass.Add(l_cp);
                    //BCC
                    l_name = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DISPNAME_BCC");
                    l_category = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_CATEGORY_RECIPIENTS");
                    l_Description = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_BCC");
                    // BCC gets the same treatment with the word resource; for example, "Room 4
                    // resource" becomes "Room 4 ".
                    l_cp = new CustomProperty(l_name, l_CalenderViewDetails.BCC != null && l_CalenderViewDetails.BCC.Contains("resource") ? l_CalenderViewDetails.BCC.Replace("resource", "") : l_CalenderViewDetails.BCC, true, true, l_category, l_Description);
                    l_propertyGridClass.Add(l_cp);

                    //Duration
                    l_name = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DISPNAME_DURATION");
                    l_category = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_CATEGORY_DURATION");
                    l_Description = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_DURATION");
                    // Duration is handed over as the appointment holds it; nothing here works it
                    // out from Start and End.
                    l_cp = new CustomProperty(l_name, l_CalenderViewDetails.Duration, true, true, l_category, l_Description);
                    l_propertyGridClass.Add(l_cp);

                    //Body
                    l_name = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DISPNAME_BODY");
                    l_category = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_CATEGORY_BODY");
                    l_Description = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_BODY");
                    // The plain, HTML and RTF bodies are all added as separate raw values under
                    // one body category. Unlike the mail preview, nothing here picks one body over
                    // another.
                    l_cp = new CustomProperty(l_name, l_CalenderViewDetails.Body, true, true, l_category, l_Description);
                    l_propertyGridClass.Add(l_cp);


                    //HTMLBody
                    l_name = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DISPNAME_HTMLBODY");
                    l_category = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_CATEGORY_BODY");
                    l_Description = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_HTMLBODY");
                    l_cp = new CustomProperty(l_name, l_CalenderViewDetails.HTMLBody, true, true, l_category, l_Description);
                    l_propertyGridClass.Add(l_cp);


                    //RTFBody
                    l_name = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DISPNAME_RTFBODY");
                    l_category = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_CATEGORY_BODY");
                    l_Description = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_RTFBODY");
                    l_cp = new CustomProperty(l_name, l_CalenderViewDetails.RTFBody, true, true, l_category, l_Description);
                    l_propertyGridClass.Add(l_cp);


                    //IsRecurring
                    l_name = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DISPNAME_ISRECURRING");
                    l_category = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_CATEGORY_MESSAGEFLAGS");
                    l_Description = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_ISRECURRING");
                    // IsRecurring, AllDayEvent and Sent are passed as raw values, while
                    // attachments below are reduced to a word.
                    l_cp = new CustomProperty(l_name, l_CalenderViewDetails.IsRecurring, true, true, l_category, l_Description);
                    l_propertyGridClass.Add(l_cp);


                    //AllDayEvent
                    l_name = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DISPNAME_ALLDAYEVENT");
                    l_category = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_CATEGORY_MESSAGEFLAGS");
                    l_Description = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_ALLDAYEVENT");
                    l_cp = new CustomProperty(l_name, l_CalenderViewDetails.AllDayEvent, true, true, l_category, l_Description);
                    l_propertyGridClass.Add(l_cp);


                    //HasAttachments
                    l_name = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DISPNAME_HASATTACHMENTS");
                    l_category = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_CATEGORY_MESSAGEFLAGS");
                    l_Description = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_HASATTACHMENT");
                    // Shows the literal "Yes" when the attachment list has at least one entry, and
                    // "No" for a null or empty list. These two words are not read from resources,
                    // unlike the labels.
                    l_cp = new CustomProperty(l_name, l_CalenderViewDetails.Attachments != null && l_CalenderViewDetails.Attachments.Count > 0 ? "Yes" : "No", true, true, l_category, l_Description);
                    l_propertyGridClass.Add(l_cp);



                    //Sent
                    l_name = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DISPNAME_SENT");
                    l_category = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_CATEGORY_MESSAGEFLAGS");
                    l_Description = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_SENT");
                    l_cp = new CustomProperty(l_name, l_CalenderViewDetails.Sent, true, true, l_category, l_Description);
                    l_propertyGridClass.Add(l_cp);


                    //MessageClass
                    l_name = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DISPNAME_MESSAGECLASS");
                    l_category = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_CATEGORY_ADDITIONALINFO");
                    l_Description = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_MESSAGECLASS");
                    l_cp = new CustomProperty(l_name, l_CalenderViewDetails.MessageClass, true, true, l_category, l_Description);
                    l_propertyGridClass.Add(l_cp);

                    //MD5
                    l_name = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DISPNAME_MD5");
                    l_category = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_CATEGORY_ADDITIONALINFO");
                    l_Description = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_MD5");
                    l_cp = new CustomProperty(l_name, l_CalenderViewDetails.MD5, true, true, l_category, l_Description);
                    l_propertyGridClass.Add(l_cp);



                    //Importance
                    l_name = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DISPNAME_IMPORTANCE");
                    l_category = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_CATEGORY_ADDITIONALINFO");
                    l_Description = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_IMPORTANCE");
                    // Importance 0, 1 and 2 become Low, Normal and High; any other number, such as
                    // 3, gives an empty value.
                    l_cp = new CustomProperty(l_name, GetImportanceString(l_CalenderViewDetails.Importance), true, true, l_category, l_Description);
                    l_propertyGridClass.Add(l_cp);

                    //Recurrence
                    l_name = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DISPNAME_RECURRENCE");
                    l_category = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_CATEGORY_ADDITIONALINFO");
                    l_Description = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_RECURRENCE");
                    // Recurrence is shown through the ready-made RecurrenceString, not built from
                    // the IsRecurring flag above.
                    l_cp = new CustomProperty(l_name, l_CalenderViewDetails.RecurrenceString, true, true, l_category, l_Description);
                    l_propertyGridClass.Add(l_cp);

                    //ShowAs
                    l_name = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DISPNAME_SHOWAS");
                    l_category = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_CATEGORY_ADDITIONALINFO");
                    l_Description = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_SHOWAS");
                    // Busy status 1, 2 and 3 become Tentative, Busy and OutOfOffice; 0 and any
                    // other number show as Free.
                    l_cp = new CustomProperty(l_name, GetBusyStatus(l_CalenderViewDetails.BusyStatus), true, true, l_category, l_Description);
                    l_propertyGridClass.Add(l_cp);


                    //Categories
                    l_name = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DISPNAME_CATEGORIES");
                    l_category = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_CATEGORY_ADDITIONALINFO");
                    l_Description = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_CATEGORIES");
                    l_cp = new CustomProperty(l_name, l_CalenderViewDetails.Categories, true, true, l_category, l_Description);
                    l_propertyGridClass.Add(l_cp);


                    //ReminderTime
                    l_name = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DISPNAME_REMINDER");
                    l_category = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_CATEGORY_ADDITIONALINFO");
                    l_Description = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_REMINDER");
                    // The reminder time and the dates below are turned into text with
                    // Convert.ToString, so date values follow the current culture's format.
                    l_cp = new CustomProperty(l_name, Convert.ToString(l_CalenderViewDetails.ReminderTime), true, true, l_category, l_Description);
                    l_propertyGridClass.Add(l_cp);



                    //CreationDate
                    l_name = Common.ResourceFetcher.GetString("CONTACTPROPERTYDETAILS_DISPNAME_CREATIONDATE");
                    l_category = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_CATEGORY_DATES");
                    l_Description = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_CREATIONDATE");
                    l_cp = new CustomProperty(l_name, Convert.ToString(l_CalenderViewDetails.CreationTime), true, true, l_category, l_Description);
                    l_propertyGridClass.Add(l_cp);


                    //Start
                    l_name = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DISPNAME_START");
                    l_category = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_CATEGORY_DATES");
                    l_Description = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_START");
                    // Start and End are formatted one by one; no check is made here that End falls
                    // after Start.
                    l_cp = new CustomProperty(l_name, Convert.ToString(l_CalenderViewDetails.Start), true, true, l_category, l_Description);
                    l_propertyGridClass.Add(l_cp);


                    //End
                    l_name = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DISPNAME_END");
                    l_category = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_CATEGORY_DATES");
                    l_Description = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_END");
                    l_cp = new CustomProperty(l_name, Convert.ToString(l_CalenderViewDetails.End), true, true, l_category, l_Description);
                    l_propertyGridClass.Add(l_cp);

                    //SentOn
                    l_name = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DISPNAME_SENDON");
                    l_category = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_CATEGORY_DATES");
                    l_Description = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_SENTON");
                    l_cp = new CustomProperty(l_name, Convert.ToString(l_CalenderViewDetails.SentOn), true, true, l_category, l_Description);
                    l_propertyGridClass.Add(l_cp);

                    //ClipStart
                    l_name = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DISPNAME_CLIPSTART");
                    l_category = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_CATEGORY_DATES");
                    l_Description = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_CLIPSTART");
                    l_cp = new CustomProperty(l_name, Convert.ToString(l_CalenderViewDetails.ClipStart), true, true, l_category, l_Description);
                    l_propertyGridClass.Add(l_cp);

                    //ClipEnd
                    l_name = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DISPNAME_CLIPEND");
                    l_category = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_CATEGORY_DATES");
                    l_Description = Common.ResourceFetcher.GetString("CALENDARPROPERTYDETAILS_DESCRIP_CLIPEND");
                    l_cp = new CustomProperty(l_name, Convert.ToString(l_CalenderViewDetails.ClipEnd), true, true, l_category, l_Description);
                    l_propertyGridClass.Add(l_cp);
                }
            }
            catch (Exception l_exception)
            {
                // Logs with the method name; the grid built so far, or null, is still returned
                // below.
                MainUserControl.LogError(CLASS_NAME, "InitViewDetails", l_exception);
            }
            return l_propertyGridClass ;

        }

        #endregion Internal Methods

        #region Private Methods

        /// <summary>
        /// Method to get the busy status text.
        /// </summary>
        /// <param name="p_BusyStatus"></param>
        /// <returns></returns>
        private string GetBusyStatus(int p_BusyStatus)
        {
            // Maps the numeric busy status to fixed English words. Case 0 sits beside default, so
            // unknown values such as 4 or -1 also read as Free.
            string l_status = "";
            switch (p_BusyStatus)
            {
                case 1:
                    l_status = "Tentative";
                    break;
                case 2:
                    l_status = "Busy";
                    break;
                case 3:
                    l_status = "OutOfOffice";
                    break;
                case 0:
                default:
                    l_status = "Free";
                    break;
            }

            return l_status;
        }

        /// <summary>
        /// Method to get the importance of the item
        /// </summary>
        /// <param name="p_Importance"></param>
        /// <returns></returns>
        internal string GetImportanceString(int  p_Importance)
        {
            // Starts empty, so a value outside 0 to 2, for example 5, returns an empty string
            // instead of a word.
            string l_Data = string.Empty;
            try
            {

                // Internal rather than private, so other code in the assembly can reuse the same
                // mapping: 0 Low, 1 Normal, 2 High.
                switch (p_Importance)
                {
                    case 0:
                        l_Data = "Low";
                        break;

                    case 1:
                        l_Data = "Normal";
                        break;

                    case 2:
                        l_Data = "High";
                        break;
                }

            }
            catch (Exception l_Ex)
            {
                MainUserControl.LogError(CLASS_NAME, "GetImportanceString", l_Ex);
            }
            return l_Data;
        }

        #endregion Private Methods
    }
}
