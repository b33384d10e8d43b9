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
            // The names the project reads or writes by plain name (the others it names are hidden strings or
            // come with the document file).
            Standard("Inventor Summary Information", "Title", "Author");
            Standard("Inventor Document Summary Information");
            Standard("Design Tracking Properties",
                "Creation Time", "Part Number", "Project", "Material", "Description", "Vendor", "Standard", "Designer",
                "Engineer", "Authority", "Mass");
            Standard("Inventor User Defined Properties");
        }

        private void Standard(string name, params string[] names)
        {
            var set = new PropertySet(name);
            foreach (var n in names) set.Add("", n);
            sets.Add(set);
        }

        public IEnumerator GetEnumerator() => sets.ToList().GetEnumerator();
        public int Count => sets.Count;

        /// <summary>By 1-based index or by name.</summary>
        public PropertySet this[object name]
        {
            get
            {
                if (name is int i) return sets[i - 1];
                var key = Convert.ToString(name);
                return sets.FirstOrDefault(s => s.Name == key) ?? throw new ArgumentException("No property set " + key);
            }
        }

        internal PropertySet FindOrAdd(string name)
        {
            var set = sets.FirstOrDefault(s => s.Name == name);
            if (set == null) sets.Add(set = new PropertySet(name));
            return set;
        }

        /// <summary>Whether a set of that name is there, and its 1-based index.</summary>
        public bool PropertySetExists(string Name, out object Index)
        {
            var i = sets.FindIndex(s => s.Name == Name);
            Index = i + 1;
            return i >= 0;
        }
    }

    public class PropertySet : IEnumerable
    {
        private readonly List<Property> items = new List<Property>();
        internal PropertySet(string name) { Name = name; }

        public string Name { get; }
        public IEnumerator GetEnumerator() => items.ToList().GetEnumerator();

        /// <summary>By name or display name.</summary>
        public Property this[object name]
        {
            get
            {
                var key = Convert.ToString(name);
                return Find(key) ?? throw new ArgumentException("No property " + key + " in " + Name);
            }
        }

        private Property Find(string key) => items.FirstOrDefault(p => string.Equals(p.Name, key, StringComparison.OrdinalIgnoreCase));

        /// <summary>Adds a property under a name that is not used yet.</summary>
        public Property Add(object propValue, object name = null, object propId = null)
        {
            var n = Convert.ToString(name);
            if (string.IsNullOrEmpty(n) || Find(n) != null) throw new ArgumentException("Property name missing or used: " + n);
            var p = new Property(this, n, propValue);
            items.Add(p);
            return p;
        }

        /// <summary>Sets a value read from a file: an existing property, else a new one.</summary>
        internal void SetValue(string name, string text)
        {
            var value = Property.Parse(text);
            var p = Find(name);
            if (p == null) Add(value, name);
            else p.Value = value;
        }

        internal void Remove(Property p) => items.Remove(p);
    }

    public class Property
    {
        private readonly PropertySet parent;
        internal Property(PropertySet parent, string name, object value)
        {
            this.parent = parent;
            Name = name;
            Value = value;
        }

        public string Name { get; }
        /// <summary>The name shown; the name itself unless set (kept in memory only).</summary>
        public string DisplayName { get => displayName ?? Name; set => displayName = value; }
        private string displayName;
        public object Value { get; set; }
        /// <summary>A formula ("=...<Name>...") is kept as given; without one it is the value's text.</summary>
        public string Expression
        {
            get => expression ?? Convert.ToString(Value, CultureInfo.InvariantCulture);
            set => expression = value;
        }
        private string expression;
        public void Delete() => parent.Remove(this);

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

    /// <summary>The attribute sets of one object (a document, a component definition).</summary>
    public class AttributeSets : IEnumerable
    {
        private readonly List<AttributeSet> sets = new List<AttributeSet>();
        internal AttributeSets(Document document) { document.attributeHolders.Add(this); }
        /// <summary>The object the sets belong to.</summary>
        internal object Parent;
        /// <summary>Stops the document's attribute manager from finding these sets (their owner was deleted).</summary>
        internal void Detach(Document document) => document.attributeHolders.Remove(this);

        public int Count => sets.Count;
        public IEnumerator GetEnumerator() => sets.ToList().GetEnumerator();

        public AttributeSet this[object indexOrName] =>
            indexOrName is int i ? sets[i - 1]
            : sets.FirstOrDefault(s => s.Name == Convert.ToString(indexOrName)) ?? throw new ArgumentException("No attribute set " + indexOrName);

        internal AttributeSet FindOrAdd(string name)
        {
            var set = sets.FirstOrDefault(s => s.Name == name);
            if (set == null) sets.Add(set = new AttributeSet(name, this));
            return set;
        }

        public bool get_NameIsUsed(string AttributeSetName) => sets.Any(s => s.Name == AttributeSetName);
        public Indexer<string, bool> NameIsUsed => new Indexer<string, bool>(get_NameIsUsed);

        /// <summary>Adds a new set; a name in use is refused.</summary>
        public AttributeSet Add(string AttributeSetName, bool CopyWithOwner = false)
        {
            if (get_NameIsUsed(AttributeSetName)) throw new ArgumentException("Attribute set exists: " + AttributeSetName);
            return FindOrAdd(AttributeSetName);
        }

        internal void Remove(AttributeSet set) => sets.Remove(set);

        /// <summary>Reads a field "Attribute:&lt;set&gt;:&lt;name&gt;" of a drawing file's line (see Drawing.cs); false for another field.</summary>
        internal bool ReadField(string key, string value)
        {
            var parts = key.Split(':');
            if (parts.Length != 3 || parts[0] != "Attribute") return false;
            FindOrAdd(parts[1]).Add(parts[2], value);
            return true;
        }

        /// <summary>The attributes as fields of a drawing file's line: "|Attribute:&lt;set&gt;:&lt;name&gt;=&lt;value&gt;" each.</summary>
        internal string Fields() => string.Concat(sets.SelectMany(set =>
            set.Cast<Attribute>().Select(a => "|Attribute:" + set.Name + ":" + a.Name + "=" + Convert.ToString(a.Value, CultureInfo.InvariantCulture))));
    }

    public class AttributeSet : IEnumerable
    {
        private readonly List<Attribute> items = new List<Attribute>();
        private readonly AttributeSets parent;
        internal AttributeSet(string name, AttributeSets parent) { Name = name; this.parent = parent; }
        public string Name { get; }
        public Attribute this[string name] => items.FirstOrDefault(a => a.Name == name) ?? throw new ArgumentException("No attribute " + name);
        public IEnumerator GetEnumerator() => items.ToList().GetEnumerator();
        public int Count => items.Count;
        public Attribute this[int index] => items[index - 1];
        internal void Add(string name, object value) => items.Add(new Attribute { Name = name, Value = value, parent = items });
        public bool get_NameIsUsed(string AttributeName) => items.Any(a => a.Name == AttributeName);
        public Indexer<string, bool> NameIsUsed => new Indexer<string, bool>(get_NameIsUsed);
        /// <summary>Adds a new attribute; a name in use is refused.</summary>
        public Attribute Add(string AttributeName, ValueTypeEnum ValueType, object Value)
        {
            if (get_NameIsUsed(AttributeName)) throw new ArgumentException("Attribute exists: " + AttributeName);
            Add(AttributeName, Value);
            return items[items.Count - 1];
        }
        public void Delete() => parent.Remove(this);
    }

    public class Attribute
    {
        internal List<Attribute> parent;
        public string Name { get; internal set; }
        public object Value { get; set; }
        public void Delete() => parent.Remove(this);
    }

    /// <summary>Finds the attribute sets of a document's objects.</summary>
    public class AttributeManager
    {
        private readonly Document doc;
        internal AttributeManager(Document doc) { this.doc = doc; }

        private static bool Like(string text, string pattern) =>
            string.IsNullOrEmpty(pattern) || pattern == "*" ||
            (pattern.EndsWith("*") ? text.StartsWith(pattern.TrimEnd('*')) : text == pattern);

        /// <summary>Whether the set's name fits and it holds an attribute whose name (and value, where given) fits.</summary>
        private static bool Fits(AttributeSet set, object attributeSetName, object attributeName, object attributeValue)
        {
            var name = Convert.ToString(attributeName);
            return Like(set.Name, Convert.ToString(attributeSetName)) && (string.IsNullOrEmpty(name) || name == "*" || set.Cast<Attribute>().Any(a =>
                Like(a.Name, name) &&
                (attributeValue == null || attributeValue == Type.Missing || Convert.ToString(a.Value) == Convert.ToString(attributeValue))));
        }

        /// <summary>The sets whose name fits and that hold an attribute whose name (and value, where given) fits.</summary>
        public AttributeSetsEnumerator FindAttributeSets(object attributeSetName = null, object attributeName = null, object attributeValue = null) =>
            new AttributeSetsEnumerator(doc.attributeHolders.SelectMany(h => h.Cast<AttributeSet>()).Where(s => Fits(s, attributeSetName, attributeName, attributeValue)));

        /// <summary>The objects that carry such a set.</summary>
        public ObjectCollection FindObjects(object AttributeSetName = null, object AttributeName = null, object AttributeValue = null)
        {
            var objects = new ObjectCollection();
            foreach (var holder in doc.attributeHolders)
                if (holder.Cast<AttributeSet>().Any(s => Fits(s, AttributeSetName, AttributeName, AttributeValue))) objects.Add(holder.Parent ?? holder);
            return objects;
        }
    }

    public class AttributeSetsEnumerator : ObjectList<AttributeSet>
    {
        internal AttributeSetsEnumerator(IEnumerable<AttributeSet> items) : base(items) { }
    }
}
