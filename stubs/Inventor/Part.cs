// Stand-in of Inventor's API (the host program is not rebuilt): the definition of a part or an
// assembly. No geometry is modelled; here only its document and attribute sets.
namespace Inventor
{
    public class ComponentDefinition
    {
        internal ComponentDefinition(Document document) { Document = document; AttributeSets = new AttributeSets(document); }
        public Document Document { get; }
        public AttributeSets AttributeSets { get; }
    }
}
