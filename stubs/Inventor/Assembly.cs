// Stand-in of Inventor's API (the host program is not rebuilt): assembly documents.
namespace Inventor
{
    public class AssemblyDocument : Document
    {
        internal AssemblyDocument() : base(DocumentTypeEnum.kAssemblyDocumentObject) { }
    }
}
