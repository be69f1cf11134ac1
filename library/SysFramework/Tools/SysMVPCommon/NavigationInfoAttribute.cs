/*
 * Marks a class with two strings, a name and a parent container, which the constructor sets and
 * plain properties expose.
 */
using System;

namespace SysFramework.Tools.SysMVPCommon
{
    /// <summary>
    /// With AllowMultiple left at its default, a class can carry this attribute only once, and
    /// derived classes inherit it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class NavigationInfoAttribute : Attribute
    {
        string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        string parentcontainer;

        public string ParentContainer
        {
            get { return parentcontainer; }
            set { parentcontainer = value; }
        }

        /// <summary>
        /// Both arguments are stored as given, with no check, so null or empty strings pass through
        /// unchanged.
        /// </summary>
        public NavigationInfoAttribute(string name,string parentcontainer)
        {
            Name = name;
            ParentContainer = parentcontainer;
        }
    }
}
