using Inventor;
using Path = System.IO.Path;

namespace InventorTools
{
    public static partial class ITExport
    {
        /// <summary>
        /// Exports a copy of the document into the export folder under the model's name, in the format
        /// whose name is the file extension (Inventor picks the translator by it). Returns the files
        /// written, each followed by the separator; "" when the copy could not be saved.
        /// </summary>
        public static string Export(Document oDoc, string formatName, string exportpfad)
        {
            return CreateFileName(oDoc, exportpfad, Path.GetFileNameWithoutExtension(oDoc.FullFileName), formatName, false);
        }
    }
}
