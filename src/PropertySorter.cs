/*
 * Gives a property grid an ordered property list: GetPropertiesSupported announces properties, and
 * GetProperties ranks them and applies the ranking through Sort.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace EmissionCalculator
{
    /// <summary>
    /// Shows an object's properties in the order of their PropertyOrderAttribute; properties
    /// without one follow by name.
    /// </summary>
    public class PropertySorter : ExpandableObjectConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            var properties = TypeDescriptor.GetProperties(value, attributes);
            // Unattributed properties rank as int.MaxValue, and ties go by name, so Order 1 "C",
            // Order 2 "B" and unattributed "A" give C, B, A.
            var names = properties
                .Cast<PropertyDescriptor>()
                .OrderBy(p => (p.Attributes[typeof(PropertyOrderAttribute)] as PropertyOrderAttribute)?.Order ?? int.MaxValue)
                .ThenBy(p => p.Name)
                .Select(p => p.Name)
                .ToArray();
            return properties.Sort(names);
        }
    }
}
