// Stand-in of Inventor's API (the host program is not rebuilt): the application object and the
// session it shares with every other Application object of this process. Only the members the
// project calls are here.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>The state of the one running host: open documents, add-ins, options.</summary>
    internal static class Session
    {
        internal static readonly List<Document> Documents = new List<Document>();
        internal static Document Active;
        internal static readonly GeneralOptions GeneralOptions = new GeneralOptions();
        internal static readonly ApplicationAddIns ApplicationAddIns = new ApplicationAddIns();
        internal static readonly CommandManager CommandManager = new CommandManager();
        internal static readonly SoftwareVersion SoftwareVersion = new SoftwareVersion();
        internal static readonly TransactionManager TransactionManager = new TransactionManager();
        internal static readonly AssetLibraries AssetLibraries = new AssetLibraries();
        internal static AssetLibrary MaterialLibrary = AssetLibraries.items[0], AppearanceLibrary = AssetLibraries.items[0];
        internal static readonly DesignProjectManager DesignProjectManager = new DesignProjectManager();
        internal static readonly ApplicationEvents ApplicationEvents = new ApplicationEvents();
        internal static readonly UserInterfaceManager UserInterfaceManager = new UserInterfaceManager();
    }

    [ProgId("Inventor.Application")]
    [ComVisible(true)]
    public class Application
    {
        public Documents Documents { get; } = new Documents();
        public Document ActiveDocument => Session.Active;
        public DocumentTypeEnum ActiveDocumentType => Session.Active?.DocumentType ?? DocumentTypeEnum.kUnknownDocumentObject;
        public TransactionManager TransactionManager => Session.TransactionManager;
        public AssetLibraries AssetLibraries => Session.AssetLibraries;
        public AssetLibrary ActiveMaterialLibrary { get => Session.MaterialLibrary; set => Session.MaterialLibrary = value; }
        public AssetLibrary ActiveAppearanceLibrary { get => Session.AppearanceLibrary; set => Session.AppearanceLibrary = value; }
        public DesignProjectManager DesignProjectManager => Session.DesignProjectManager;
        public int MainFrameHWND => 0;
        /// <summary>The main window's place and size (the stand-in has no window: empty, at the corner).</summary>
        public System.Drawing.Rectangle MainFrameWindowRectangle => System.Drawing.Rectangle.Empty;
        public int MainFrameHeight => 0;
        public int MainFrameWidth => 0;
        /// <summary>The document being edited: the active one (editing a component in place is not modelled).</summary>
        public Document ActiveEditDocument => Session.Active;
        /// <summary>The object being edited: the edited document (sketches are not modelled).</summary>
        public object ActiveEditObject => ActiveEditDocument;
        public View ActiveView { get; } = new View();
        public TransientBRep TransientBRep { get; } = new TransientBRep();
        public TransientGeometry TransientGeometry { get; } = new TransientGeometry();
        public TransientObjects TransientObjects { get; } = new TransientObjects();
        public ApplicationEvents ApplicationEvents => Session.ApplicationEvents;
        public UserInterfaceManager UserInterfaceManager => Session.UserInterfaceManager;
        public CommandManager CommandManager => Session.CommandManager;
        public ApplicationAddIns ApplicationAddIns => Session.ApplicationAddIns;
        public GeneralOptions GeneralOptions => Session.GeneralOptions;
        public SoftwareVersion SoftwareVersion => Session.SoftwareVersion;
        /// <summary>The main window's screen position (the stand-in has no window: its corner).</summary>
        public int Left => 0;
        public int Top => 0;
        public int WindowLeft => 0;
        public int WindowTop => 0;
        public int MainFrameLeft => 0;
        public int MainFrameTop => 0;
        public FileLocations FileLocations { get; } = new FileLocations();
        public FileManager FileManager { get; } = new FileManager();
        /// <summary>Set: the host asks nothing and shows no dialog.</summary>
        public bool SilentOperation { get; set; }
        public void CreateFileDialog(out FileDialog dialog) { dialog = new FileDialog(); }
    }

    public class FileLocations
    {
        /// <summary>The active project's workspace.</summary>
        public string Workspace => Session.DesignProjectManager.ActiveDesignProject.WorkspacePath;
        /// <summary>The active project's file.</summary>
        public string FileLocationsFile => Session.DesignProjectManager.ActiveDesignProject.FullFileName;
    }

    /// <summary>Transactions group changes into one undo step; ended ones are kept, newest last (undo itself is not modelled).</summary>
    public class TransactionManager
    {
        public List<Transaction> UndoTransactions { get; } = new List<Transaction>();
        public Transaction StartTransaction(object DocumentObject, string DisplayName) => new Transaction(this, DocumentObject, DisplayName);
    }

    public class Transaction
    {
        private readonly TransactionManager manager;
        internal Transaction(TransactionManager manager, object document, string displayName) { this.manager = manager; Document = document; DisplayName = displayName; }
        public object Document { get; }
        public string DisplayName { get; }
        public void End() => manager.UndoTransactions.Add(this);
        /// <summary>Drops the transaction: it is not kept as an undo step.</summary>
        public void Abort() { }
    }

    /// <summary>The active project: its workspace folder and the asset libraries it names (host side sets them).</summary>
    public class DesignProjectManager
    {
        public DesignProject ActiveDesignProject { get; } = new DesignProject();
    }

    public class DesignProject
    {
        /// <summary>Host side: how the project is shared (a single user's by default).</summary>
        public MultiUserModeEnum ProjectType { get; set; } = MultiUserModeEnum.kSingleUserMode;
        public string FullFileName { get; set; } = "";
        public string WorkspacePath { get; set; } = "";
        public string TemplatesPath { get; set; } = "";
        public List<ProjectAssetLibrary> ProjectAssetLibraries { get; } = new List<ProjectAssetLibrary>();
        public List<ProjectAssetLibrary> ExternalAssetLibraries { get; } = new List<ProjectAssetLibrary>();
    }

    public class ProjectAssetLibrary
    {
        public string FullFileName { get; set; }
    }

    public class SoftwareVersion
    {
        /// <summary>Host side: the version the session reports can be set.</summary>
        public int Major { get; set; } = 27;
        /// <summary>The version as the user reads it: here its major number.</summary>
        public string DisplayVersion => Major.ToString();
    }

    public class GeneralOptions
    {
        public string UserName { get; set; } = Environment.UserName;
    }

    /// <summary>Add-ins the host knows; the host side registers them with their automation objects.</summary>
    public class ApplicationAddIns : IEnumerable<ApplicationAddIn>
    {
        private readonly Dictionary<string, ApplicationAddIn> items = new Dictionary<string, ApplicationAddIn>(StringComparer.OrdinalIgnoreCase);
        public ApplicationAddIn get_ItemById(string id)
        {
            if (!items.TryGetValue(id, out var addIn)) throw new ArgumentException("No add-in with id " + id);
            return addIn;
        }
        public Indexer<string, ApplicationAddIn> ItemById => new Indexer<string, ApplicationAddIn>(get_ItemById);
        /// <summary>Host side: makes an add-in known by its class id.</summary>
        public ApplicationAddIn Register(string id, object automation)
        {
            var addIn = new ApplicationAddIn { ClassIdString = id, Automation = automation };
            items[id] = addIn;
            return addIn;
        }
        /// <summary>Host side: makes a translator add-in (STL, PDF, ...) known by its class id.</summary>
        public TranslatorAddIn RegisterTranslator(string id)
        {
            var addIn = new TranslatorAddIn { ClassIdString = id };
            items[id] = addIn;
            return addIn;
        }
        public IEnumerator<ApplicationAddIn> GetEnumerator() => items.Values.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ApplicationAddIn
    {
        public string ClassIdString { get; set; }
        public bool Activated { get; private set; }
        public object Automation { get; set; }
        public void Activate() { Activated = true; }
    }

    /// <summary>
    /// A translator add-in. It renders nothing: the copy it saves is a text file that names the document (and a
    /// drawing's active sheet) and lists the options it was given, one "name=value" a line. Its automation
    /// object is itself (a 3D PDF is saved through it, the file named by the option PDFFilename).
    /// </summary>
    public class TranslatorAddIn : ApplicationAddIn
    {
        public TranslatorAddIn() { Automation = this; }
        public bool get_HasSaveCopyAsOptions(object SourceObject, TranslationContext Context, NameValueMap Options) => SourceObject is Document;
        public void SaveCopyAs(object SourceObject, TranslationContext Context, NameValueMap Options, DataMedium TargetData) =>
            Write((Document)SourceObject, Options, TargetData.FileName);
        public void SaveCopyAs(Document SourceObject, NameValueMap Options) => Write(SourceObject, Options, Convert.ToString(Options["PDFFilename"]));
        private static void Write(Document document, NameValueMap options, string fileName)
        {
            var lines = new List<string> { "Source=" + document.FullFileName };
            if (document is DrawingDocument drawing) lines.Add("Sheet=" + drawing.ActiveSheet.Name);
            foreach (var option in options.items) lines.Add(option.Key + "=" + Convert.ToString(option.Value, System.Globalization.CultureInfo.InvariantCulture));
            System.IO.File.WriteAllLines(fileName, lines);
        }
    }

    /// <summary>The object behind a COM indexed property, such as X.ItemById["id"] (settable where the property is).</summary>
    public class Indexer<TKey, TValue>
    {
        private readonly Func<TKey, TValue> get;
        private readonly Action<TKey, TValue> set;
        public Indexer(Func<TKey, TValue> get, Action<TKey, TValue> set = null) { this.get = get; this.set = set; }
        public TValue this[TKey key] { get => get(key); set => set(key, value); }
    }
}
