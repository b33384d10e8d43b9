// Stand-in of Inventor's API (the host program is not rebuilt): assemblies and their occurrences.
// Their levels of detail stand in the assembly file as lines "LevelOfDetail|<name>"; the one last
// active is marked "LevelOfDetail|<name>|LastActive". The file manager reads them from the file, as
// the host does without opening the document.
using System.Linq;

namespace Inventor
{
    public class AssemblyDocument : Document
    {
        internal AssemblyDocument() : base(DocumentTypeEnum.kAssemblyDocumentObject) { ComponentDefinition = new AssemblyComponentDefinition(this); }
        public AssemblyComponentDefinition ComponentDefinition { get; }
        public AssetsEnumerator AppearanceAssets => new AssetsEnumerator(System.Linq.Enumerable.Where(assets.items, a => !a.IsMaterial));
        public Assets Assets => assets;
    }

    public class AssemblyComponentDefinition : ComponentDefinition
    {
        internal AssemblyComponentDefinition(AssemblyDocument document) : base(document) { }
    }

    /// <summary>A component placed in an assembly; its appearance overrides the part's.</summary>
    public class ComponentOccurrence
    {
        public string Name { get; set; }
        public Application Application => new Application();
        public Asset Appearance { get; set; }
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
