// Stand-in of Inventor's API (the host program is not rebuilt): assemblies and their occurrences.
// Their levels of detail stand in the assembly file as lines "LevelOfDetail|<name>"; the one last
// active is marked "LevelOfDetail|<name>|LastActive". The file manager reads them from the file, as
// the host does without opening the document.
// An occurrence is a line "Occurrence|<name>=<file>" (relative to the assembly's folder), optionally
// followed by "|Suppressed=true", "|Visible=false", "|Enabled=false". Its file is one of the assembly's
// referenced files; the referenced document is opened (not shown) when the occurrence's definition is asked for.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Inventor
{
    public class AssemblyDocument : Document
    {
        internal AssemblyDocument() : base(DocumentTypeEnum.kAssemblyDocumentObject) { ComponentDefinition = new AssemblyComponentDefinition(this); }
        public AssemblyComponentDefinition ComponentDefinition { get; }
        /// <summary>Brings the assembly up to date; no geometry is computed here.</summary>
        public void Update() { }

        internal override bool ReadLine(string kind, string rest)
        {
            var fields = rest.Split('|');
            var e = fields[0].IndexOf('=');
            if (kind != "Occurrence" || e < 0) return base.ReadLine(kind, rest);
            var occ = ComponentDefinition.Occurrences.Add(fields[0].Substring(0, e), Path.Combine(Path.GetDirectoryName(FullFileName), fields[0].Substring(e + 1)));
            occ.Suppressed = fields.Contains("Suppressed=true");
            occ.Visible = !fields.Contains("Visible=false");
            occ.Enabled = !fields.Contains("Enabled=false");
            return true;
        }

        internal override IEnumerable<string> WriteLines() =>
            base.WriteLines().Concat(ComponentDefinition.Occurrences.Select(o => "Occurrence|" + o.Name + "=" + o.file.FullFileName
                + (o.Suppressed ? "|Suppressed=true" : "") + (o.Visible ? "" : "|Visible=false") + (o.Enabled ? "" : "|Enabled=false")));
        public AssetsEnumerator AppearanceAssets => new AssetsEnumerator(System.Linq.Enumerable.Where(assets.items, a => !a.IsMaterial));
        public Assets Assets => assets;
    }

    public class AssemblyComponentDefinition : ComponentDefinition
    {
        internal AssemblyComponentDefinition(AssemblyDocument document) : base(document) { Occurrences = new ComponentOccurrences(document); }
        public ComponentOccurrences Occurrences { get; }
        public RepresentationsManager RepresentationsManager => new RepresentationsManager(Document);
        public BOM BOM => new BOM(this);
    }

    /// <summary>The occurrences of one assembly, 1-based.</summary>
    public class ComponentOccurrences : IEnumerable<ComponentOccurrence>
    {
        internal readonly AssemblyDocument document;
        internal readonly List<ComponentOccurrence> items = new List<ComponentOccurrence>();
        internal ComponentOccurrences(AssemblyDocument document) { this.document = document; }
        public int Count => items.Count;
        public ComponentOccurrence this[int index] => items[index - 1];
        public IEnumerator<ComponentOccurrence> GetEnumerator() => items.ToList().GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        internal ComponentOccurrence Add(string name, string fullFileName)
        {
            var occ = new ComponentOccurrence(this, document.File.ReferencedFileDescriptors.Add(Path.GetFullPath(fullFileName)));
            items.Add(occ);
            occ.Name = name;
            return occ;
        }

        /// <summary>Places the component of that definition's document; the position is not modelled.</summary>
        public ComponentOccurrence AddByComponentDefinition(ComponentDefinition ComponentDefinition, Matrix Position) =>
            Add(null, ComponentDefinition.Document.FullFileName);

        /// <summary>The occurrences, at any depth, whose component is that document (or definition).</summary>
        public ComponentOccurrencesEnumerator AllReferencedOccurrences(object DocumentOrDefinition)
        {
            var doc = DocumentOrDefinition as Document ?? ((ComponentDefinition)DocumentOrDefinition).Document;
            var found = new List<ComponentOccurrence>();
            foreach (var occ in items)
            {
                if (string.Equals(occ.file.FullFileName, doc.FullFileName, System.StringComparison.OrdinalIgnoreCase)) found.Add(occ);
                else if (!occ.Suppressed && occ.Definition is AssemblyComponentDefinition sub) found.AddRange(sub.Occurrences.AllReferencedOccurrences(doc));
            }
            return new ComponentOccurrencesEnumerator(found);
        }

        /// <summary>"file name:n" with the first n not used yet.</summary>
        internal string DefaultName(string fullFileName)
        {
            var n = 1;
            while (items.Any(o => o.Name == Path.GetFileNameWithoutExtension(fullFileName) + ":" + n)) n++;
            return Path.GetFileNameWithoutExtension(fullFileName) + ":" + n;
        }
    }

    public class ComponentOccurrencesEnumerator : IEnumerable<ComponentOccurrence>
    {
        private readonly List<ComponentOccurrence> items;
        internal ComponentOccurrencesEnumerator(List<ComponentOccurrence> items) { this.items = items; }
        public int Count => items.Count;
        public ComponentOccurrence this[int index] => items[index - 1];
        public IEnumerator<ComponentOccurrence> GetEnumerator() => items.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A component placed in an assembly; its appearance overrides the part's.</summary>
    public class ComponentOccurrence
    {
        private readonly ComponentOccurrences parent;
        internal FileDescriptor file;
        private string name;
        internal ComponentOccurrence(ComponentOccurrences parent, FileDescriptor file) { this.parent = parent; this.file = file; }

        /// <summary>Setting it empty gives the default name of the component's file.</summary>
        public string Name
        {
            get => name;
            set => name = string.IsNullOrEmpty(value) ? parent.DefaultName(file.FullFileName) : value;
        }
        public Application Application => new Application();
        public Asset Appearance { get; set; }
        public bool Suppressed { get; internal set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;

        /// <summary>The definition of the component's document, which is opened (not shown) if it is not open.</summary>
        public ComponentDefinition Definition
        {
            get
            {
                var doc = new Documents().Open(file.FullFileName, false);
                return doc is AssemblyDocument a ? a.ComponentDefinition : (doc as PartDocument)?.ComponentDefinition;
            }
        }

        /// <summary>Puts another file in this occurrence's place, or in the place of all occurrences of its
        /// component in the same assembly.</summary>
        public void Replace(string FileName, bool ReplaceAll)
        {
            var path = Path.GetFullPath(FileName);
            if (!System.IO.File.Exists(path)) throw new FileNotFoundException("File not found", path);
            var old = file;
            var target = parent.document.File.ReferencedFileDescriptors.Add(path);
            foreach (var occ in ReplaceAll ? parent.items.Where(o => o.file == old).ToList() : new List<ComponentOccurrence> { this })
                occ.file = target;
            if (!parent.items.Any(o => o.file == old)) parent.document.File.ReferencedFileDescriptors.Remove(old);
        }
    }

    /// <summary>An occurrence seen from an assembly above the one it is placed in.</summary>
    public class ComponentOccurrenceProxy : ComponentOccurrence
    {
        internal ComponentOccurrenceProxy(ComponentOccurrence native, ComponentOccurrence containing) : base(null, native.file)
        {
            NativeObject = native;
            ContainingOccurrence = containing;
        }
        public ComponentOccurrence NativeObject { get; }
        public ComponentOccurrence ContainingOccurrence { get; }
    }

    /// <summary>Representations of an assembly: no positional ones (the master is active); the level of
    /// detail is the master one unless the document was opened in a named level of detail.</summary>
    public class RepresentationsManager
    {
        private readonly Document document;
        internal RepresentationsManager(Document document) { this.document = document; }
        public PositionalRepresentation ActivePositionalRepresentation => new PositionalRepresentation();
        public LevelOfDetailRepresentation ActiveLevelOfDetailRepresentation => new LevelOfDetailRepresentation
        {
            LevelOfDetail = document.LevelOfDetail == null ? LevelOfDetailEnum.kMasterLevelOfDetail : LevelOfDetailEnum.kCustomLevelOfDetail
        };
    }

    public class PositionalRepresentation
    {
        public bool Master => true;
    }

    public class LevelOfDetailRepresentation
    {
        public LevelOfDetailEnum LevelOfDetail { get; internal set; }
    }

    /// <summary>The bill of materials: one (structured) view, one row per component, computed from the occurrences that are not suppressed.</summary>
    public class BOM
    {
        private readonly AssemblyComponentDefinition definition;
        internal BOM(AssemblyComponentDefinition definition) { this.definition = definition; }
        public BOMViews BOMViews => new BOMViews(new BOMView(definition));
    }

    public class BOMViews
    {
        private readonly BOMView structured;
        internal BOMViews(BOMView structured) { this.structured = structured; }
        public int Count => 1;
        public BOMView this[object index] => structured;
    }

    public class BOMView
    {
        private readonly AssemblyComponentDefinition definition;
        internal BOMView(AssemblyComponentDefinition definition) { this.definition = definition; }
        public BOMRowsEnumerator BOMRows => new BOMRowsEnumerator(definition.Occurrences.items.Where(o => !o.Suppressed)
            .GroupBy(o => o.file).Select(g => new BOMRow(g.First().Definition, g.Count())).ToList());
    }

    public class BOMRowsEnumerator : IEnumerable<BOMRow>
    {
        private readonly List<BOMRow> items;
        internal BOMRowsEnumerator(List<BOMRow> items) { this.items = items; }
        public int Count => items.Count;
        public BOMRow this[int index] => items[index - 1];
        public IEnumerator<BOMRow> GetEnumerator() => items.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A component of the bill of materials; a subassembly's row has the rows of its components.</summary>
    public class BOMRow
    {
        internal BOMRow(ComponentDefinition definition, int quantity)
        {
            ComponentDefinitions = new ComponentDefinitionsEnumerator(definition);
            ItemQuantity = quantity;
            if (definition is AssemblyComponentDefinition sub) ChildRows = new BOMView(sub).BOMRows;
        }
        public ComponentDefinitionsEnumerator ComponentDefinitions { get; }
        public int ItemQuantity { get; }
        /// <summary>Null for a part.</summary>
        public BOMRowsEnumerator ChildRows { get; }
    }

    public class ComponentDefinitionsEnumerator
    {
        private readonly ComponentDefinition definition;
        internal ComponentDefinitionsEnumerator(ComponentDefinition definition) { this.definition = definition; }
        public int Count => 1;
        public ComponentDefinition this[int index] => index == 1 ? definition : throw new System.ArgumentException("No definition " + index);
    }

    public class FileManager
    {
        /// <summary>The default template of that kind: the stand-in has none ("").</summary>
        public string GetTemplateFile(DocumentTypeEnum DocumentType) => "";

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
