namespace SelriVel.UI.MailPreview
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute(), System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource_Ko
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        #region Methods
        internal Resource_Ko()
        {
        }
        #endregion

        #region Properties
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("SelriVel.UI.MailPreview.Resource_Ko", typeof(Resource_Ko).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        
        internal static string MAILCONTROL_LBLHEADER_ATTACHMENT
        {
            get
            {
                return ResourceManager.GetString("MAILCONTROL_LBLHEADER_ATTACHMENT", resourceCulture);
            }
        }
        
        internal static string MAILCONTROL_LBLHEADER_BCC
        {
            get
            {
                return ResourceManager.GetString("MAILCONTROL_LBLHEADER_BCC", resourceCulture);
            }
        }
        
        internal static string MAILCONTROL_LBLHEADER_CC
        {
            get
            {
                return ResourceManager.GetString("MAILCONTROL_LBLHEADER_CC", resourceCulture);
            }
        }
        
        internal static string MAILCONTROL_LBLHEADER_DATETIME
        {
            get
            {
                return ResourceManager.GetString("MAILCONTROL_LBLHEADER_DATETIME", resourceCulture);
            }
        }
        
        internal static string MAILCONTROL_LBLHEADER_FROM
        {
            get
            {
                return ResourceManager.GetString("MAILCONTROL_LBLHEADER_FROM", resourceCulture);
            }
        }
        
        internal static string MAILCONTROL_LBLHEADER_SUBJECT
        {
            get
            {
                return ResourceManager.GetString("MAILCONTROL_LBLHEADER_SUBJECT", resourceCulture);
            }
        }

        internal static string MAILCONTROL_LBLHEADER_TAGLIST
        {
            get
            {
                return ResourceManager.GetString("MAILCONTROL_LBLHEADER_TAGLIST", resourceCulture);
            }
        }

        internal static string MAILCONTROL_LBLHEADER_TO
        {
            get
            {
                return ResourceManager.GetString("MAILCONTROL_LBLHEADER_TO", resourceCulture);
            }
        }
        
        internal static string SYSPDFPREVIEW_UTIL_MSG_PDFEXCEPTION
        {
            get
            {
                return ResourceManager.GetString("SYSPDFPREVIEW_UTIL_MSG_PDFEXCEPTION", resourceCulture);
            }
        }
        #endregion
    }
}
