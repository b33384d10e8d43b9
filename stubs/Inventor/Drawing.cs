// Stand-in of Inventor's API (the host program is not rebuilt): drawing documents. Nothing is
// drawn; sheets and sketches keep what the project puts in them.
namespace Inventor
{
    public class DrawingDocument : Document
    {
        internal DrawingDocument() : base(DocumentTypeEnum.kDrawingDocumentObject) { }
    }
}
