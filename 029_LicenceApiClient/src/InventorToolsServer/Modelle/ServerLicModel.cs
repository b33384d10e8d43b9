/*
 * Holds a licence file's name, last-write text and content as plain strings, and can write the
 * content to disk or store all three values under the current user's registry.
 */
namespace InventorToolsServer.Modelle {
    public class ServerLicModel {
        string fileName;
        string lastWrite;
        string fileContent;
        public string FileName {
            get {
                return fileName;
            }

            set {
                fileName = value;
            }
        }
        public string LastWrite {
            get {
                return lastWrite;
            }

            set {
                lastWrite = value;
            }
        }
        public string FileContent {
            get {
                return fileContent;
            }

            set {
                fileContent = value;
            }
        }

        /// <summary>
        /// Writes the licence file content to the given file.
        /// </summary>
        public void ToFile(string filename) {
            // A null content produces an empty file, and any existing file at that path is
            // overwritten.
            System.IO.File.WriteAllText(filename, FileContent ?? string.Empty);
        }

        /// <summary>
        /// Keeps the licence (file name, last write, content) in the current user's registry.
        /// </summary>
        public void WriteToRegistry() {
            // CreateSubKey opens the key if it exists or creates it, so repeated calls overwrite
            // the earlier values; the using block closes the key.
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\InventorToolsServer\ServerLic")) {
                // Null properties are stored as empty strings because SetValue rejects a null
                // value.
                key.SetValue("FileName", FileName ?? string.Empty);
                key.SetValue("LastWrite", LastWrite ?? string.Empty);
                key.SetValue("FileContent", FileContent ?? string.Empty);
            }
        }
    }
}
