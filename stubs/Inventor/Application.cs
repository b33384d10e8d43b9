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
        /// <summary>The document being edited: the active one (editing a part in place in an assembly is not modelled).</summary>
        public Document ActiveEditDocument => Session.Active;
        public DocumentTypeEnum ActiveDocumentType => Session.Active?.DocumentType ?? DocumentTypeEnum.kUnknownDocumentObject;
        public TransactionManager TransactionManager => Session.TransactionManager;
        public AssetLibraries AssetLibraries => Session.AssetLibraries;
        public AssetLibrary ActiveMaterialLibrary { get => Session.MaterialLibrary; set => Session.MaterialLibrary = value; }
        public AssetLibrary ActiveAppearanceLibrary { get => Session.AppearanceLibrary; set => Session.AppearanceLibrary = value; }
        public DesignProjectManager DesignProjectManager => Session.DesignProjectManager;
        public int MainFrameHWND => 0;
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
        public FileLocations FileLocations { get; } = new FileLocations();
        public FileManager FileManager { get; } = new FileManager();
        public void CreateFileDialog(out FileDialog dialog) { dialog = new FileDialog(); }
    }

    public class FileLocations
    {
        /// <summary>The active project's workspace.</summary>
        public string Workspace => Session.DesignProjectManager.ActiveDesignProject.WorkspacePath;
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
        /// <summary>Drops the transaction: it is not kept among the undo steps (undoing its changes is not modelled).</summary>
        public void Abort() { }
    }

    /// <summary>The active project: its workspace folder and the asset libraries it names (host side sets them).</summary>
    public class DesignProjectManager
    {
        public DesignProject ActiveDesignProject { get; } = new DesignProject();
    }

    public class DesignProject
    {
        public string WorkspacePath { get; set; } = "";
        public List<ProjectAssetLibrary> ProjectAssetLibraries { get; } = new List<ProjectAssetLibrary>();
        public List<ProjectAssetLibrary> ExternalAssetLibraries { get; } = new List<ProjectAssetLibrary>();
    }

    public class ProjectAssetLibrary
    {
        public string FullFileName { get; set; }
    }

    public class SoftwareVersion
    {
        /// <summary>Host side: the version the session reports can be set (27 = 2023).</summary>
        public int Major { get; set; } = 27;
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

    /// <summary>The object behind a COM indexed property, such as X.ItemById["id"].</summary>
    public class Indexer<TKey, TValue>
    {
        private readonly Func<TKey, TValue> get;
        public Indexer(Func<TKey, TValue> get) { this.get = get; }
        public TValue this[TKey key] => get(key);
    }
}
