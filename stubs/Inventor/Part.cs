// Stand-in of Inventor's API (the host program is not rebuilt): part documents. No geometry is
// modelled; what the project reads or writes stays as visible state.
namespace Inventor
{
    public class PartDocument : Document
    {
        internal PartDocument() : base(DocumentTypeEnum.kPartDocumentObject) { }
        /// <summary>Set by a line "Part|SheetMetal=true" in the document file.</summary>
        public bool IsSheetMetal { get; set; }
        protected override bool ReadLine(string kind, string rest)
        {
            if (kind == "Part" && rest == "SheetMetal=true") { IsSheetMetal = true; return true; }
            return base.ReadLine(kind, rest);
        }
        protected override System.Collections.Generic.IEnumerable<string> WriteLines()
        {
            if (IsSheetMetal) yield return "Part|SheetMetal=true";
            foreach (var l in base.WriteLines()) yield return l;
        }
    }

    /// <summary>The definition of a part or an assembly; here only its attribute sets.</summary>
    public class ComponentDefinition
    {
        internal ComponentDefinition(Document document) { Document = document; AttributeSets = new AttributeSets(this, document); }
        public Document Document { get; }
        public AttributeSets AttributeSets { get; }
    }
}
