// Stand-in of Inventor's API (the host program is not rebuilt): the definition of a part or an
// assembly. No geometry is modelled; here only its attribute sets, and the feature types the code tests for.
namespace Inventor
{
    public class ComponentDefinition
    {
        internal ComponentDefinition(Document document) { AttributeSets = new AttributeSets(document); }
        public AttributeSets AttributeSets { get; }
    }

    public class HoleFeature { }

    /// <summary>A hole of a part as seen in an assembly.</summary>
    public class HoleFeatureProxy : HoleFeature { }
}
