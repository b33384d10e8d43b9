// Stand-in of Inventor's API (the host program is not rebuilt): part documents and the definition of
// a part or an assembly. No geometry is modelled; here only attribute sets and a part's materials.
using System.Collections;
using System.Collections.Generic;

namespace Inventor
{
    public class ComponentDefinition
    {
        internal ComponentDefinition(Document document) { AttributeSets = new AttributeSets(document); }
        public AttributeSets AttributeSets { get; }
    }

    public class PartDocument : Document
    {
        internal PartDocument() : base(DocumentTypeEnum.kPartDocumentObject) { ComponentDefinition = new PartComponentDefinition(this); }
        public PartComponentDefinition ComponentDefinition { get; }
        /// <summary>The materials of the part's library (the document file's Material lines).</summary>
        public Materials Materials { get; } = new Materials();
    }

    public class PartComponentDefinition : ComponentDefinition
    {
        internal PartComponentDefinition(Document document) : base(document) { }
        /// <summary>Host side: true for a part placed from the content library.</summary>
        public bool IsContentMember { get; set; }
    }

    public class Materials : IEnumerable
    {
        private readonly List<Material> items = new List<Material>();
        public int Count => items.Count;
        public IEnumerator GetEnumerator() => items.GetEnumerator();
        internal void Add(Material material) => items.Add(material);
    }

    public class Material
    {
        public string Name { get; internal set; }
    }
}
