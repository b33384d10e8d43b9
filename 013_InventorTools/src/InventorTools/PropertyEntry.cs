using System.Collections.Generic;

namespace InventorTools
{
    /// <summary>
    /// One iProperty of the shown document, under its internal name, with its values.
    /// </summary>
    public class PropertyEntry
    {
        public string Name;
        public IList<PropertyValue> Values = new List<PropertyValue>();
    }

    /// <summary>
    /// A named value of an iProperty.
    /// </summary>
    public class PropertyValue
    {
        public string Name;
        public object Value;
    }
}
