// Stand-in of Inventor's API (the host program is not rebuilt): assemblies and their occurrences.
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
}
