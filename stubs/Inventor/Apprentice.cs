// Stand-in of Inventor's API (the host program is not rebuilt): Apprentice, the host's access to
// document files without a session. A document is read from its file (see Documents.cs) apart from
// the session's open documents, and FileSaveAs writes it back.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Inventor
{
    public class ApprenticeServerComponent
    {
        public SoftwareVersion SoftwareVersion => Session.SoftwareVersion;
        public FileSaveAs FileSaveAs => new FileSaveAs();

        public ApprenticeServerDocument Open(string FullDocumentName)
        {
            var doc = Document.Read(Path.GetFullPath(FullDocumentName));
            return doc is DrawingDocument drawing ? new ApprenticeServerDrawingDocument(drawing) : new ApprenticeServerDocument(doc);
        }

        /// <summary>Ends the session; the documents it read hold nothing open.</summary>
        public void Close() { }
    }

    public class ApprenticeServerDocument
    {
        internal readonly Document document;
        internal ApprenticeServerDocument(Document document) { this.document = document; }

        public string FullFileName => document.FullFileName;
        public string DisplayName { get => document.DisplayName; set => document.DisplayName = value; }
        public PropertySets PropertySets => document.PropertySets;
        public ReferencedFileDescriptors ReferencedFileDescriptors => new ReferencedFileDescriptors(document.File.ReferencedFileDescriptors);
        public bool IsModifiable => document.IsModifiable;
        /// <summary>Files here are of the host's own version, and no vault reserves them.</summary>
        public bool NeedsMigrating => false;
        public bool ReservedForWrite => false;
        /// <summary>The add-ins that keep data in the document: none in a file made by hand.</summary>
        public IEnumerable DocumentInterests => new List<DocumentInterest>();
        public bool Dirty { get; set; }
        public void Close() { }
    }

    public class ApprenticeServerDrawingDocument : ApprenticeServerDocument
    {
        internal ApprenticeServerDrawingDocument(DrawingDocument drawing) : base(drawing) { }
        public Sheets Sheets => ((DrawingDocument)document).Sheets;
    }

    public class DocumentInterest
    {
        public string ClientId { get; internal set; }
    }

    public class ReferencedFileDescriptors : ObjectList<ReferencedFileDescriptor>
    {
        internal ReferencedFileDescriptors(FileDescriptorsEnumerator files) : base(files.Select(file => new ReferencedFileDescriptor(file))) { }
    }

    /// <summary>Documents to be saved together; ExecuteSave writes each to the name given.</summary>
    public class FileSaveAs
    {
        private readonly List<KeyValuePair<ApprenticeServerDocument, string>> files = new List<KeyValuePair<ApprenticeServerDocument, string>>();
        public void AddFileToSave(ApprenticeServerDocument Document, string FullFileName) =>
            files.Add(new KeyValuePair<ApprenticeServerDocument, string>(Document, FullFileName));
        public void ExecuteSave()
        {
            foreach (var file in files) file.Key.document.SaveAs(file.Value, false);
            files.Clear();
        }
    }
}
