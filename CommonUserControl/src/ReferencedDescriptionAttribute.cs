/*
 * Description attribute that borrows the Description of a named property on another type, read
 * through TypeDescriptor when the attribute is constructed. If the type has no property with that
 * name, or its description is null or empty, the text "Referenced description not available" is
 * used instead.
 */
using System;
using System.ComponentModel;

namespace CommonUserControl
{
    public class ReferencedDescriptionAttribute : DescriptionAttribute
    {
        public ReferencedDescriptionAttribute(Type referencedType, string propertyName)
        {
            string txt = "Referenced description not available";
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(referencedType);
            if (props != null)
            {
                PropertyDescriptor prop = props[propertyName];
                if (prop != null)
                {
                    AttributeCollection attrs = prop.Attributes;
                    // GET THE DESCRIPTION OF THE PROPERTY!!
                    DescriptionAttribute descAttr =
                        (DescriptionAttribute)attrs[typeof(DescriptionAttribute)];
                    if (!string.IsNullOrEmpty(descAttr.Description))
                        txt = descAttr.Description;
                }
            }
            DescriptionValue = txt;
        }
    }
}
