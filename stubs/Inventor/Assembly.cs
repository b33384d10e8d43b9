// Stand-in of Inventor's API (the host program is not rebuilt): assembly documents. Each
// "Occurrence|<name>|<file>" line of the document file is one component.
namespace Inventor
{
    public class AssemblyDocument : Document
    {
        internal AssemblyDocument() : base(DocumentTypeEnum.kAssemblyDocumentObject) { }
    }
}
