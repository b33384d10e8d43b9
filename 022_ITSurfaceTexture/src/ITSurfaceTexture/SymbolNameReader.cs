using Inventor;

namespace ITSurfaceTexture
{
    /// <summary>
    /// Reads the texts of a surface texture symbol.
    /// </summary>
    public static class SymbolNameReader
    {
        /// <summary>
        /// The roughness value the symbol shows first, e.g. "Rz 6,3".
        /// </summary>
        public static string GetRz(SurfaceTextureSymbol symbol)
        {
            return symbol.MaximumRoughness;
        }
    }
}
