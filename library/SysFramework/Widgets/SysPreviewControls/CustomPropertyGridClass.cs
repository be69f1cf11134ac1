/*
 * Lets a PropertyGrid show name/value pairs built at run time instead of the members of a class.
 * CustomProperty holds one entry, and CustomPropertyGridClass keeps the entries in the order
 * added. When the grid asks for its properties, each visible entry is wrapped in a
 * CustomPropertyDescriptor whose get and set go straight to that entry's Value, so edits in the
 * grid change the CustomProperty objects that were added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SysFramework.Widgets.SysPreviewControls
{
    /// <summary>
    /// One property to show in a PropertyGrid: name, value, category and description.
    /// </summary>
    public class CustomProperty
    {
        public string Name;
        public object Value;
        public bool ReadOnly;
        public bool Visible;
        public string Category;
        public string Description;

        public CustomProperty(string p_name, object p_value, bool p_readOnly, bool p_visible, string p_category, string p_description)
        {
            Name = p_name;
            Value = p_value;
            ReadOnly = p_readOnly;
            Visible = p_visible;
            Category = p_category;
            Description = p_description;
        }
    }

    /// <summary>
    /// Given to a PropertyGrid as SelectedObject, lists each visible property added.
    /// </summary>
    public class CustomPropertyGridClass : CustomTypeDescriptor
    {
        private List<CustomProperty> m_properties = new List<CustomProperty>();

        public void Add(CustomProperty p_property)
        {
            m_properties.Add(p_property);
        }

        public override PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        /// <summary>
        /// The attribute filter the grid may pass is ignored; every visible property is returned
        /// either way.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(Attribute[] p_attributes)
        {
            // A new collection is built on each call, so a later Add or a change to Visible takes
            // effect the next time the grid asks. Entries that are not visible are left out
            // entirely rather than marked hidden.
            PropertyDescriptorCollection l_descriptors = new PropertyDescriptorCollection(null);
            foreach (CustomProperty l_property in m_properties)
            {
                if (l_property.Visible)
                    l_descriptors.Add(new CustomPropertyDescriptor(l_property));
            }
            return l_descriptors;
        }

        public override object GetPropertyOwner(PropertyDescriptor p_descriptor)
        {
            // Each descriptor reads and writes its own CustomProperty, so this object is the owner
            // for every property.
            return this;
        }

        /// <summary>
        /// Describes one CustomProperty to the PropertyGrid.
        /// </summary>
        private class CustomPropertyDescriptor : PropertyDescriptor
        {
            private CustomProperty m_property;

            /// <summary>
            /// The category and description become attributes of the descriptor, so the grid groups
            /// entries by Category and shows Description in its help pane.
            /// </summary>
            public CustomPropertyDescriptor(CustomProperty p_property)
                : base(p_property.Name, new Attribute[] { new CategoryAttribute(p_property.Category), new DescriptionAttribute(p_property.Description) })
            {
                m_property = p_property;
            }

            public override Type ComponentType { get { return typeof(CustomPropertyGridClass); } }
            public override bool IsReadOnly { get { return m_property.ReadOnly; } }
            /// <summary>
            /// The type follows the current value, so the grid picks its editor from it; for
            /// example, a Value of 5 gives Int32, and null is treated as a string.
            /// </summary>
            public override Type PropertyType { get { return m_property.Value == null ? typeof(string) : m_property.Value.GetType(); } }
            /// <summary>
            /// Reset is not offered, and with ShouldSerializeValue false no value is marked as
            /// changed from a default, so no value is shown in bold.
            /// </summary>
            public override bool CanResetValue(object p_component) { return false; }
            public override object GetValue(object p_component) { return m_property.Value; }
            public override void ResetValue(object p_component) { }
            public override void SetValue(object p_component, object p_value) { m_property.Value = p_value; }
            public override bool ShouldSerializeValue(object p_component) { return false; }
        }
    }
}
