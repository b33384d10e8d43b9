// Stand-in of Inventor's API (the host program is not rebuilt): iProperties (property sets) and
// attributes. A document starts with the four standard property sets; values live in memory and
// are written to the document file on Save.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Inventor
{
    public class PropertySets : IEnumerable
    {
        private readonly List<PropertySet> sets = new List<PropertySet>();
        internal PropertySets(Document parent)
        {
            Parent = parent;
            Standard("Inventor Summary Information", "Summary Information", "{F29F85E0-4FF9-1068-AB91-08002B27B3D9}",
                "Title", "Subject", "Author", "Keywords", "Comments", "Last Saved By", "Revision Number", "Thumbnail");
            Standard("Inventor Document Summary Information", "Document Summary Information", "{D5CDD502-2E9C-101B-9397-08002B2CF9AE}",
                "Category", "Manager", "Company");
            Standard("Design Tracking Properties", "Design Tracking Properties", "{32853F0F-3444-11D1-9E93-0060B03C1CA6}",
                "Creation Time", "Part Number", "Project", "Cost Center", "Checked By", "Date Checked", "Engr Approved By",
                "Engr Date Approved", "User Status", "Material", "Part Property Revision Id", "Catalog Web Link",
                "Part Icon", "Description", "Vendor", "Document SubType", "Document SubType Name", "Proxy Refresh Date",
                "Mfg Approved By", "Mfg Date Approved", "Cost", "Standard", "Design Status", "Designer", "Engineer",
                "Authority", "Parameterized Template", "Template Row", "External Property Revision Id",
                "Standard Revision", "Manufacturer", "Standards Organization", "Language", "Defer Updates",
                "Size Designation", "Categories", "Stock Number", "Weld Material", "Mass", "SurfaceArea", "Volume",
                "Density", "Valid MassProps", "Flat Pattern Width", "Flat Pattern Length", "Flat Pattern Area",
                "Sheet Metal Rule", "Last Updated With", "Sheet Metal Width", "Sheet Metal Length", "Sheet Metal Area",
                "Material Identifier", "Appearance", "Flat Pattern Defer Update");
            Standard("Inventor User Defined Properties", "User Defined Properties", "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}");
        }

        private void Standard(string name, string display, string internalName, params string[] names)
        {
            var set = new PropertySet(this, name, display, internalName);
            var id = 2;
            foreach (var n in names) set.AddProperty(n, "", id++);
            sets.Add(set);
        }

        public Document Parent { get; }
        public int Count => sets.Count;
        public IEnumerator GetEnumerator() => sets.ToList().GetEnumerator();

        /// <summary>By 1-based index, or by name, display name or internal name.</summary>
        public PropertySet this[object indexOrName]
        {
            get
            {
                if (indexOrName is int i) return sets[i - 1];
                var key = Convert.ToString(indexOrName);
                return Find(key) ?? throw new ArgumentException("No property set " + key);
            }
        }

        internal PropertySet Find(string key) =>
            sets.FirstOrDefault(s => s.Name == key || s.DisplayName == key || string.Equals(s.InternalName, key, StringComparison.OrdinalIgnoreCase));

        internal PropertySet FindOrAdd(string name) => Find(name) ?? Add(name);


        public bool PropertySetExists(string name, out PropertySet set)
        {
            set = Find(name);
            return set != null;
        }
        public bool PropertySetExists(string name) => Find(name) != null;

        public PropertySet Add(string name, string internalName = null)
        {
            if (Find(name) != null) throw new ArgumentException("Property set exists: " + name);
            var set = new PropertySet(this, name, name, internalName ?? "{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}");
            sets.Add(set);
            return set;
        }

        internal void Remove(PropertySet set) => sets.Remove(set);
    }

    public class PropertySet : IEnumerable
    {
        private readonly List<Property> items = new List<Property>();
        internal PropertySet(PropertySets parent, string name, string display, string internalName)
        {
            Parent = parent;
            Name = name;
            DisplayName = display;
            InternalName = internalName;
        }

        public PropertySets Parent { get; }
        public string Name { get; }
        public string DisplayName { get; }
        public string InternalName { get; }
        public int Count => items.Count;
        public IEnumerator GetEnumerator() => items.ToList().GetEnumerator();

        /// <summary>By 1-based index, or by name or display name.</summary>
        public Property this[object indexOrName]
        {
            get
            {
                if (indexOrName is int i) return items[i - 1];
                var key = Convert.ToString(indexOrName);
                return Find(key) ?? throw new ArgumentException("No property " + key + " in " + Name);
            }
        }


        internal Property Find(string key) =>
            items.FirstOrDefault(p => string.Equals(p.Name, key, StringComparison.OrdinalIgnoreCase) || string.Equals(p.DisplayName, key, StringComparison.OrdinalIgnoreCase));

        public Property get_ItemByPropId(int propId) => items.FirstOrDefault(p => p.PropId == propId) ?? throw new ArgumentException("No property id " + propId);
        public Indexer<int, Property> ItemByPropId => new Indexer<int, Property>(get_ItemByPropId);

        /// <summary>Adds a property; a user-defined set takes any name, but not one that exists.</summary>
        public Property Add(object propValue, object name = null, object propId = null)
        {
            var n = Convert.ToString(name);
            if (string.IsNullOrEmpty(n) || Find(n) != null) throw new ArgumentException("Property name missing or used: " + n);
            var id = propId is int i ? i : (items.Count == 0 ? 2 : items.Max(p => p.PropId) + 1);
            return AddProperty(n, propValue, id);
        }

        internal Property AddProperty(string name, object value, int id)
        {
            var p = new Property(this, name, value, id);
            items.Add(p);
            return p;
        }

        /// <summary>Sets a value read from a file: an existing property, else a new one.</summary>
        internal void SetValue(string name, string text)
        {
            var p = Find(name) ?? AddProperty(name, null, items.Count == 0 ? 2 : items.Max(x => x.PropId) + 1);
            p.Value = Property.Parse(text);
        }

        internal void Remove(Property p) => items.Remove(p);

        public void Delete() => Parent.Remove(this);
    }

    public class Property
    {
        private object value;
        internal Property(PropertySet parent, string name, object value, int id)
        {
            Parent = parent;
            Name = name;
            DisplayName = name;
            this.value = value;
            PropId = id;
        }

        public PropertySet Parent { get; }
        public string Name { get; }
        public string DisplayName { get; }
        public int PropId { get; }
        public string Expression { get; set; } = "";
        public object Value
        {
            get => value;
            set
            {
                this.value = value;
                if (Parent.Parent?.Parent != null) Parent.Parent.Parent.Dirty = true;
            }
        }
        public void Delete() => Parent.Remove(this);

        /// <summary>Text of a value in the document file: dates as yyyy-MM-dd, numbers invariant.</summary>
        internal static string Format(object v)
        {
            switch (v)
            {
                case DateTime d: return "date:" + d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                case bool b: return b ? "true" : "false";
                case double x: return "num:" + x.ToString("R", CultureInfo.InvariantCulture);
                case int x: return "int:" + x.ToString(CultureInfo.InvariantCulture);
                default: return Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }

        internal static object Parse(string text)
        {
            if (text.StartsWith("date:") && DateTime.TryParse(text.Substring(5), CultureInfo.InvariantCulture, DateTimeStyles.None, out var d)) return d;
            if (text.StartsWith("num:") && double.TryParse(text.Substring(4), NumberStyles.Float, CultureInfo.InvariantCulture, out var x)) return x;
            if (text.StartsWith("int:") && int.TryParse(text.Substring(4), out var i)) return i;
            if (text == "true") return true;
            if (text == "false") return false;
            return text;
        }
    }

    /// <summary>The attribute sets of one object (a document, a feature, an occurrence …).</summary>
    public class AttributeSets : IEnumerable
    {
        private readonly List<AttributeSet> sets = new List<AttributeSet>();
        internal AttributeSets(object parent, Document document)
        {
            Parent = parent;
            Document = document;
            document?.attributeHolders.Add(this);
        }

        public object Parent { get; }
        internal Document Document { get; }
        public int Count => sets.Count;
        public IEnumerator GetEnumerator() => sets.ToList().GetEnumerator();

        public AttributeSet this[object indexOrName]
        {
            get
            {
                if (indexOrName is int i) return sets[i - 1];
                var n = Convert.ToString(indexOrName);
                return sets.FirstOrDefault(s => s.Name == n) ?? throw new ArgumentException("No attribute set " + n);
            }
        }

        public bool get_NameIsUsed(string name) => sets.Any(s => s.Name == name);
        public Indexer<string, bool> NameIsUsed => new Indexer<string, bool>(get_NameIsUsed);

        public AttributeSet Add(string name, bool copyWithOwner = false)
        {
            if (get_NameIsUsed(name)) throw new ArgumentException("Attribute set exists: " + name);
            var set = new AttributeSet(this, name);
            sets.Add(set);
            return set;
        }

        internal void Remove(AttributeSet set) => sets.Remove(set);
    }

    public class AttributeSet : IEnumerable
    {
        private readonly List<Attribute> items = new List<Attribute>();
        internal AttributeSet(AttributeSets parent, string name) { Parent = parent; Name = name; }
        public AttributeSets Parent { get; }
        public string Name { get; set; }
        public int Count => items.Count;
        public IEnumerator GetEnumerator() => items.ToList().GetEnumerator();

        public Attribute this[object indexOrName]
        {
            get
            {
                if (indexOrName is int i) return items[i - 1];
                var n = Convert.ToString(indexOrName);
                return items.FirstOrDefault(a => a.Name == n) ?? throw new ArgumentException("No attribute " + n);
            }
        }

        public bool get_NameIsUsed(string name) => items.Any(a => a.Name == name);
        public Indexer<string, bool> NameIsUsed => new Indexer<string, bool>(get_NameIsUsed);

        public Attribute Add(string name, ValueTypeEnum valueType, object value)
        {
            if (get_NameIsUsed(name)) throw new ArgumentException("Attribute exists: " + name);
            var a = new Attribute(this, name, valueType, value);
            items.Add(a);
            if (Parent.Document != null) Parent.Document.Dirty = true;
            return a;
        }

        internal void Remove(Attribute a) => items.Remove(a);
        public void Delete() => Parent.Remove(this);
    }

    public class Attribute
    {
        internal Attribute(AttributeSet parent, string name, ValueTypeEnum type, object value)
        {
            Parent = parent;
            Name = name;
            ValueType = type;
            Value = value;
        }
        public AttributeSet Parent { get; }
        public string Name { get; set; }
        public ValueTypeEnum ValueType { get; }
        public object Value { get; set; }
        public void Delete() => Parent.Remove(this);
    }

    /// <summary>Finds the objects of a document that carry given attributes.</summary>
    public class AttributeManager
    {
        private readonly Document doc;
        internal AttributeManager(Document doc) { this.doc = doc; }

        private IEnumerable<AttributeSet> Matching(string setName, string attributeName, object value)
        {
            foreach (var holder in doc.attributeHolders.ToList())
                foreach (AttributeSet set in holder)
                {
                    if (!Like(set.Name, setName)) continue;
                    if (string.IsNullOrEmpty(attributeName) || attributeName == "*") { yield return set; continue; }
                    foreach (Attribute a in set)
                        if (Like(a.Name, attributeName) && (value == null || value == Type.Missing || Equals(Convert.ToString(a.Value), Convert.ToString(value))))
                        { yield return set; break; }
                }
        }

        private static bool Like(string text, string pattern) =>
            string.IsNullOrEmpty(pattern) || pattern == "*" ||
            (pattern.EndsWith("*") ? text.StartsWith(pattern.TrimEnd('*')) : text == pattern);

        public ObjectCollection FindObjects(object attributeSetName = null, object attributeName = null, object attributeValue = null)
        {
            var result = new ObjectCollection();
            foreach (var set in Matching(Convert.ToString(attributeSetName), Convert.ToString(attributeName), attributeValue))
                if (!result.Contains(set.Parent.Parent)) result.Add(set.Parent.Parent);
            return result;
        }

        public AttributeSetsEnumerator FindAttributeSets(object attributeSetName = null, object attributeName = null, object attributeValue = null) =>
            new AttributeSetsEnumerator(Matching(Convert.ToString(attributeSetName), Convert.ToString(attributeName), attributeValue).ToList());
    }

    public class AttributeSetsEnumerator : IEnumerable
    {
        private readonly List<AttributeSet> items;
        internal AttributeSetsEnumerator(List<AttributeSet> items) { this.items = items; }
        public int Count => items.Count;
        public AttributeSet this[int index] => items[index - 1];
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
