namespace InventorToolsServer.Modelle {
    /// <summary>
    /// Plain data holder for one server licence file; every field starts null until set, and
    /// LastWrite is kept as text, so no date format is enforced here.
    /// </summary>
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
    }
}
