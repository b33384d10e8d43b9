// Stand-in of Inventor's API (the host program is not rebuilt): assemblies and their occurrences.
// Each occurrence is one line of the assembly file:
//   Occurrence|<name>|<referenced file>[|Visible=False][|Enabled=False][|Suppressed=True]
// The referenced document is opened (invisibly) when the occurrence's definition is first asked for;
// no placement is modelled. Their levels of detail stand in the assembly file as lines "LevelOfDetail|<name>"; the one last
// active is marked "LevelOfDetail|<name>|LastActive". The file manager reads them from the file, as
// the host does without opening the document.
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
        public AssetsEnumerator AppearanceAssets => new AssetsEnumerator(System.Linq.Enumerable.Where(assets.items, a => !a.IsMaterial));
        public Assets Assets => assets;

        internal override bool ReadLine(string kind, string rest)
        {
            if (kind != "Occurrence") return base.ReadLine(kind, rest);
            var parts = rest.Split('|');
            if (parts.Length < 2) return false;
            var occ = new ComponentOccurrence(ComponentDefinition.Occurrences, Path.GetFullPath(parts[1])) { Name = parts[0] };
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
            "Occurrence|" + o.Name + "|" + o.fileName + (o.Visible ? "" : "|Visible=False")
            + (o.Enabled ? "" : "|Enabled=False") + (o.Suppressed ? "|Suppressed=True" : "")));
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

    /// <summary>A component placed in an assembly; its appearance overrides the part's.</summary>
    public class ComponentOccurrence
    {
        private readonly ComponentOccurrences owner;
        private string name;

        internal ComponentOccurrence(ComponentOccurrences owner, string fileName) { this.owner = owner; this.fileName = fileName; }
        internal string fileName;
        public Application Application => new Application();
        public Asset Appearance { get; set; }

        /// <summary>An empty name gives the default one: the file name and the first free ":n".</summary>
        public string Name
        {
            get => name;
            set
            {
                name = value;
                if (value.Length > 0) return;
                var stem = Path.GetFileNameWithoutExtension(fileName) + ":";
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
        public DocumentDescriptor ReferencedDocumentDescriptor => new DocumentDescriptor(new ReferencedFileDescriptor(fileName));

        public ComponentDefinition Definition
        {
            get
            {
                var doc = new Documents().Open(fileName, false);
                return (doc as AssemblyDocument)?.ComponentDefinition ?? (doc as PartDocument)?.ComponentDefinition ?? new ComponentDefinition(doc);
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
            var old = this.fileName;
            foreach (var o in owner.items.Where(o => o == this || (replaceAll && o.fileName == old)).ToList())
                o.fileName = path;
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
            : base(new ComponentOccurrences(null), native.fileName)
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
            this.fileName = NativeObject.fileName;
        }
    }

    public class FileManager
    {
        public string[] GetLevelOfDetailRepresentations(string fullFileName) =>
            LevelOfDetailLines(fullFileName).Select(l => l[0]).ToArray();

        /// <summary>The level of detail marked last active, else the first one; "" if the file has none.</summary>
        public string GetLastActiveLevelOfDetailRepresentation(string fullFileName)
        {
            var lines = LevelOfDetailLines(fullFileName);
            return (lines.FirstOrDefault(l => l.Length > 1 && l[1] == "LastActive") ?? lines.FirstOrDefault())?[0] ?? "";
        }

        /// <summary>"path&lt;level of detail&gt;", or the path alone for an empty name.</summary>
        public string GetFullDocumentName(string fullFileName, string representationName) =>
            string.IsNullOrEmpty(representationName) ? fullFileName : fullFileName + "<" + representationName + ">";

        /// <summary>The file name of a full document name, and the level of detail named in it (null if none).</summary>
        internal static string FileNameOf(string fullDocumentName, out string levelOfDetail)
        {
            levelOfDetail = null;
            var open = fullDocumentName.LastIndexOf('<');
            if (open < 0 || !fullDocumentName.EndsWith(">")) return fullDocumentName;
            levelOfDetail = fullDocumentName.Substring(open + 1, fullDocumentName.Length - open - 2);
            return fullDocumentName.Substring(0, open);
        }

        private static string[][] LevelOfDetailLines(string fullFileName) =>
            System.IO.File.ReadAllLines(fullFileName).Select(l => l.Trim().Split('|'))
                .Where(p => p.Length > 1 && p[0] == "LevelOfDetail").Select(p => p.Skip(1).ToArray()).ToArray();
    }
}
