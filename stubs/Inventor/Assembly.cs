// Stand-in of Inventor's API (the host program is not rebuilt): assemblies and their occurrences.
// In the document file of an assembly each occurrence is one line:
//   Occurrence|<name>|<referenced file>[|Visible=False][|Enabled=False][|Suppressed=True]
// The referenced document is opened (invisibly) when the occurrence's definition is first asked for.
// No geometry or placement is modelled.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Inventor
{
    public class AssemblyDocument : Document
    {
        internal AssemblyDocument() : base(DocumentTypeEnum.kAssemblyDocumentObject) { ComponentDefinition = new AssemblyComponentDefinition(this); }
        public AssemblyComponentDefinition ComponentDefinition { get; }

        internal override bool ReadLine(string kind, string rest)
        {
            if (kind != "Occurrence") return base.ReadLine(kind, rest);
            var parts = rest.Split('|');
            if (parts.Length < 2) return false;
            var occ = new ComponentOccurrence(ComponentDefinition.Occurrences, Reference(parts[1])) { Name = parts[0] };
            foreach (var flag in parts.Skip(2).Select(p => p.Split('=')).Where(f => f.Length == 2))
            {
                bool value = bool.Parse(flag[1]);
                if (flag[0] == "Visible") occ.Visible = value;
                else if (flag[0] == "Enabled") occ.Enabled = value;
                else if (flag[0] == "Suppressed") occ.Suppressed = value;
            }
            ComponentDefinition.Occurrences.items.Add(occ);
            return true;
        }

        internal override IEnumerable<string> WriteLines() => base.WriteLines().Concat(ComponentDefinition.Occurrences.items.Select(o =>
            "Occurrence|" + o.Name + "|" + o.ReferencedDocumentDescriptor.FullDocumentName + (o.Visible ? "" : "|Visible=False")
            + (o.Enabled ? "" : "|Enabled=False") + (o.Suppressed ? "|Suppressed=True" : "")));

        /// <summary>An assembly refers to the files its occurrences use.</summary>
        internal override IEnumerable<FileDescriptor> ReferencedFiles => ComponentDefinition.Occurrences.items.Select(o => o.Descriptor).Distinct();
    }

    public class AssemblyComponentDefinition : ComponentDefinition
    {
        internal AssemblyComponentDefinition(AssemblyDocument document) : base(document) { Occurrences = new ComponentOccurrences(this); }
        public ComponentOccurrences Occurrences { get; }
    }

    /// <summary>Occurrences, 1-based, in the order they were placed.</summary>
    public class ComponentOccurrencesEnumerator : System.Collections.IEnumerable
    {
        internal readonly List<ComponentOccurrence> items = new List<ComponentOccurrence>();
        public int Count => items.Count;
        public ComponentOccurrence this[int index] => items[index - 1];
        public System.Collections.IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>The occurrences placed directly in an assembly.</summary>
    public class ComponentOccurrences : ComponentOccurrencesEnumerator
    {
        internal ComponentOccurrences(AssemblyComponentDefinition parent) { Parent = parent; }
        public AssemblyComponentDefinition Parent { get; }
    }

    public class ComponentOccurrence
    {
        private readonly ComponentOccurrences owner;
        private string name;

        internal ComponentOccurrence(ComponentOccurrences owner, FileDescriptor descriptor) { this.owner = owner; Descriptor = descriptor; }
        internal FileDescriptor Descriptor { get; set; }

        /// <summary>An empty name gives the default one: the file name and the first free ":n".</summary>
        public string Name
        {
            get => name;
            set
            {
                name = value;
                if (value.Length > 0) return;
                var stem = Path.GetFileNameWithoutExtension(Descriptor.FullFileName) + ":";
                int n = 1;
                while (owner.items.Any(o => o != this && o.name == stem + n)) n++;
                name = stem + n;
            }
        }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public bool Suppressed { get; set; }
        /// <summary>The occurrence whose sub-assembly holds this one, or null when it stands in the document's assembly.</summary>
        public virtual ComponentOccurrence ParentOccurrence => null;
        public DocumentDescriptor ReferencedDocumentDescriptor => new DocumentDescriptor(Descriptor.FullFileName);

        public ComponentDefinition Definition
        {
            get
            {
                var doc = new Documents().Open(Descriptor.FullFileName, false);
                return (doc as AssemblyDocument)?.ComponentDefinition ?? doc.Definition;
            }
        }

        /// <summary>The occurrences of the sub-assembly, seen from here; none for a part.</summary>
        public ComponentOccurrencesEnumerator SubOccurrences
        {
            get
            {
                var sub = new ComponentOccurrencesEnumerator();
                if (Definition is AssemblyComponentDefinition asm)
                    sub.items.AddRange(asm.Occurrences.items.Select(o => (ComponentOccurrence)new ComponentOccurrenceProxy(o, this)));
                return sub;
            }
        }

        /// <summary>Refers this occurrence (and with replaceAll every one of the same file beside it) to another file.</summary>
        public virtual void Replace(string fileName, bool replaceAll)
        {
            var path = Path.GetFullPath(fileName);
            if (!System.IO.File.Exists(path)) throw new FileNotFoundException("Document file not found", path);
            var old = Descriptor;
            var descriptor = owner.Parent.Document.Reference(path);
            foreach (var o in owner.items.Where(o => o == this || (replaceAll && o.Descriptor == old)).ToList())
                o.Descriptor = descriptor;
        }

        /// <summary>The given occurrence of this occurrence's sub-assembly as seen from this occurrence.</summary>
        public void CreateGeometryProxy(object geometry, out object result)
        {
            var occ = geometry as ComponentOccurrence ?? throw new ArgumentException("Only occurrences have proxies here.");
            result = new ComponentOccurrenceProxy(occ is ComponentOccurrenceProxy p ? p.NativeObject : occ, this);
        }
    }

    /// <summary>An occurrence of a sub-assembly in the context of the occurrence that holds it; its
    /// visibility and enabled state are its own and are not written to the sub-assembly.</summary>
    public class ComponentOccurrenceProxy : ComponentOccurrence
    {
        private readonly ComponentOccurrence containing;
        internal ComponentOccurrenceProxy(ComponentOccurrence native, ComponentOccurrence containing)
            : base(new ComponentOccurrences(null), native.Descriptor)
        {
            NativeObject = native;
            this.containing = containing;
            Name = native.Name;
            Visible = native.Visible;
            Enabled = native.Enabled;
            Suppressed = native.Suppressed;
        }
        public ComponentOccurrence NativeObject { get; }
        public ComponentOccurrence ContainingOccurrence => containing;
        public override ComponentOccurrence ParentOccurrence => containing;
        /// <summary>Replaces the occurrence in the sub-assembly that holds it.</summary>
        public override void Replace(string fileName, bool replaceAll)
        {
            NativeObject.Replace(fileName, replaceAll);
            Descriptor = NativeObject.Descriptor;
        }
    }

    public class DocumentDescriptor
    {
        internal DocumentDescriptor(string fullDocumentName) { FullDocumentName = fullDocumentName; }
        public string FullDocumentName { get; }
    }
}
