// Stand-in of Inventor's API (the host program is not rebuilt): the application object and the
// session it shares with every other Application object of this process, plus the add-in
// interfaces. Only the members the project calls are here.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>What every add-in server implements; the host calls it.</summary>
    public interface ApplicationAddInServer
    {
        void Activate(ApplicationAddInSite AddInSiteObject, bool FirstTime);
        void Deactivate();
        void ExecuteCommand(int CommandID);
        object Automation { get; }
    }

    public class ApplicationAddInSite
    {
        public ApplicationAddInSite(Application application) { Application = application; }
        public Application Application { get; }
    }

    /// <summary>The state of the one running host: open documents, commands, options.</summary>
    internal static class Session
    {
        internal static readonly List<Document> Documents = new List<Document>();
        internal static Document Active;
        internal static Document EditDocument;
        internal static object EditObject;
        internal static readonly ControlDefinitions ControlDefinitions = new ControlDefinitions();
        internal static readonly TransactionManager TransactionManager = new TransactionManager();
        internal static readonly GeneralOptions GeneralOptions = new GeneralOptions();
        internal static readonly ApplicationEvents ApplicationEvents = new ApplicationEvents();
        internal static readonly ApplicationAddIns ApplicationAddIns = new ApplicationAddIns();
        internal static readonly UserInterfaceManager UserInterfaceManager = new UserInterfaceManager();
        internal static readonly CommandManager CommandManager = new CommandManager();
        internal static readonly FileOptions FileOptions = new FileOptions();
        internal static readonly SoftwareVersion SoftwareVersion = new SoftwareVersion();
    }

    [ProgId("Inventor.Application")]
    [ComVisible(true)]
    public class Application
    {
        public Documents Documents { get; } = new Documents();
        public Document ActiveDocument => Session.Active;
        public DocumentTypeEnum ActiveDocumentType => Session.Active?.DocumentType ?? DocumentTypeEnum.kUnknownDocumentObject;
        /// <summary>The document being edited in place, else the active document.</summary>
        public Document ActiveEditDocument => Session.EditDocument ?? Session.Active;
        public object ActiveEditObject => Session.EditObject ?? (object)ActiveEditDocument;
        public int MainFrameHWND => 0;
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; } = 1280;
        public int Height { get; set; } = 1024;
        public string Caption => "Inventor";
        public bool Visible { get; set; } = true;
        public bool SilentOperation { get; set; }
        public bool ScreenUpdating { get; set; } = true;
        public View ActiveView => Session.Active == null ? null : new View(Session.Active);
        public TransientObjects TransientObjects { get; } = new TransientObjects();
        public TransientGeometry TransientGeometry { get; } = new TransientGeometry();
        public TransactionManager TransactionManager => Session.TransactionManager;
        public CommandManager CommandManager => Session.CommandManager;
        public UserInterfaceManager UserInterfaceManager => Session.UserInterfaceManager;
        public ApplicationEvents ApplicationEvents => Session.ApplicationEvents;
        public ApplicationAddIns ApplicationAddIns => Session.ApplicationAddIns;
        public GeneralOptions GeneralOptions => Session.GeneralOptions;
        public FileOptions FileOptions => Session.FileOptions;
        public SoftwareVersion SoftwareVersion => Session.SoftwareVersion;
        public string InstallPath => AppDomain.CurrentDomain.BaseDirectory;
        public LanguageCodeEnum Locale => LanguageCodeEnum.kGerman;
        public string LanguageName => "DEUTSCH";
        public string LanguageCode => "de-DE";
        public void Quit() { }
    }

    public enum LanguageCodeEnum { kGerman = 1031, kEnglish = 1033 }

    public class SoftwareVersion
    {
        /// <summary>Host side: the version the session reports can be set (27 = 2023).</summary>
        public int Major { get; set; } = 27;
        public int Minor => 0;
        public string DisplayVersion => "2023";
        public string DisplayName => "2023";
    }

    public class GeneralOptions
    {
        public string UserName { get; set; } = Environment.UserName;
    }

    public class FileOptions
    {
        public string WorkspacePath { get; set; } = Environment.CurrentDirectory;
    }

    /// <summary>An on-screen view of a document; here only its place on screen.</summary>
    public class View
    {
        internal View(Document document) { Document = document; }
        public Document Document { get; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; } = 1000;
        public int Height { get; set; } = 800;
        public void Fit(bool update = true) { }
        public void Update() { }
    }

    /// <summary>Add-ins the host knows: the project's own add-in servers register here when activated.</summary>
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
        public int Count => items.Count;
        public IEnumerator<ApplicationAddIn> GetEnumerator() => items.Values.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ApplicationAddIn
    {
        public string ClassIdString { get; set; }
        public string DisplayName { get; set; }
        public bool Activated { get; private set; }
        public object Automation { get; set; }
        public void Activate() { Activated = true; }
        public void Deactivate() { Activated = false; }
    }

    /// <summary>The getter-and-setter object behind a COM indexed property, such as X.ItemById["id"].</summary>
    public class Indexer<TKey, TValue>
    {
        private readonly Func<TKey, TValue> get;
        private readonly Action<TKey, TValue> set;
        public Indexer(Func<TKey, TValue> get, Action<TKey, TValue> set = null) { this.get = get; this.set = set; }
        public TValue this[TKey key]
        {
            get => get(key);
            set
            {
                if (set == null) throw new InvalidOperationException("read-only");
                set(key, value);
            }
        }
    }
}
