// Replacement for the outside PropertyBag class (a property grid source whose properties are
// defined at run time): the members that PropertyTable and CMisc.PropertyTableAdd use, and the
// ICustomTypeDescriptor that lets a PropertyGrid show and edit them.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorreRex
{
    public class PropertySpec
    {
        public string Name;
        public Type Type;
        public string Category;
        public string Description;
        public object DefaultValue;

        public PropertySpec(string name, Type type, string category, string description, object defaultValue)
        {
            Name = name;
            Type = type;
            Category = category;
            Description = description;
            DefaultValue = defaultValue;
        }
    }

    public class PropertySpecEventArgs : EventArgs
    {
        public PropertySpec Property { get; private set; }
        public object Value { get; set; }

        public PropertySpecEventArgs(PropertySpec property, object value)
        {
            Property = property;
            Value = value;
        }
    }

    public class PropertyBag : ICustomTypeDescriptor
    {
        public List<PropertySpec> Properties = new List<PropertySpec>();

        /// <summary>
        /// Empty in this stub, which has no GetValue or SetValue event to raise (the same holds for
        /// OnSetValue), unlike the public PropertyBag, whose OnGetValue raises GetValue. A bag that
        /// does not override this shows every property at its DefaultValue.
        /// </summary>
        protected virtual void OnGetValue(PropertySpecEventArgs e)
        {
        }

        protected virtual void OnSetValue(PropertySpecEventArgs e)
        {
        }

        class SpecDescriptor : PropertyDescriptor
        {
            readonly PropertyBag m_bag;
            readonly PropertySpec m_spec;

            public SpecDescriptor(PropertyBag bag, PropertySpec spec)
                : base(spec.Name, new Attribute[] { new CategoryAttribute(spec.Category), new DescriptionAttribute(spec.Description) })
            {
                m_bag = bag;
                m_spec = spec;
            }

            public override Type ComponentType { get { return m_bag.GetType(); } }
            public override bool IsReadOnly { get { return false; } }
            public override Type PropertyType { get { return m_spec.Type; } }
            public override bool CanResetValue(object component) { return false; }
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) { return false; }

            public override object GetValue(object component)
            {
                PropertySpecEventArgs e = new PropertySpecEventArgs(m_spec, m_spec.DefaultValue);
                m_bag.OnGetValue(e);
                return e.Value;
            }

            public override void SetValue(object component, object value)
            {
                m_bag.OnSetValue(new PropertySpecEventArgs(m_spec, value));
            }
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return new PropertyDescriptorCollection(Properties.ConvertAll(p => (PropertyDescriptor)new SpecDescriptor(this, p)).ToArray());
        }

        public PropertyDescriptorCollection GetProperties() { return GetProperties(null); }
        public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
        public string GetClassName() { return TypeDescriptor.GetClassName(this, true); }
        public string GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
        public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }
        public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
        public PropertyDescriptor GetDefaultProperty() { return null; }
        public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
        public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
        public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }
        public object GetPropertyOwner(PropertyDescriptor pd) { return this; }
    }
}
