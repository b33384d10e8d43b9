// Stand-in of the Windows API Code Pack's shell objects (not on NuGet here): only what 014's favourites
// preview calls. The thumbnail is drawn with System.Drawing: an image file's own picture, else the icon
// the system associates with the file.
using System.Drawing;

namespace Microsoft.WindowsAPICodePack.Shell
{
    internal class ShellFile
    {
        private readonly string path;
        private ShellFile(string path) { this.path = path; }
        public static ShellFile FromFilePath(string path) => new ShellFile(path);
        public ShellThumbnail Thumbnail => new ShellThumbnail(path);
    }

    internal class ShellThumbnail
    {
        private readonly string path;
        internal ShellThumbnail(string path) { this.path = path; }
        /// <summary>256 x 256 pixels, the picture kept in its proportions.</summary>
        public Bitmap LargeBitmap
        {
            get
            {
                Image bild;
                try { bild = Image.FromFile(path); }
                catch (System.OutOfMemoryException) { bild = Icon.ExtractAssociatedIcon(path).ToBitmap(); }
                using (bild)
                {
                    float faktor = 256f / System.Math.Max(bild.Width, bild.Height);
                    return new Bitmap(bild, (int)(bild.Width * faktor), (int)(bild.Height * faktor));
                }
            }
        }
    }
}
