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
        internal static readonly DesignProjectManager DesignProjectManager = new DesignProjectManager();
    }

    [ProgId("Inventor.Application")]
    [ComVisible(true)]
    public class Application
    {
        public Documents Documents { get; } = new Documents();
        public Document ActiveDocument => Session.Active;
        public int MainFrameHWND => 0;
        public TransientGeometry TransientGeometry { get; } = new TransientGeometry();
        public CommandManager CommandManager => Session.CommandManager;
        public ApplicationAddIns ApplicationAddIns => Session.ApplicationAddIns;
        public GeneralOptions GeneralOptions => Session.GeneralOptions;
        public SoftwareVersion SoftwareVersion => Session.SoftwareVersion;
        public DesignProjectManager DesignProjectManager => Session.DesignProjectManager;
    }

    public class DesignProjectManager
    {
        public DesignProject ActiveDesignProject { get; } = new DesignProject();
    }

    public class DesignProject
    {
        /// <summary>Host side: how the project is shared (a single user's by default).</summary>
        public MultiUserModeEnum ProjectType { get; set; } = MultiUserModeEnum.kSingleUserMode;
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
