// Stand-in of Inventor's API (the host program is not rebuilt): commands and buttons, the
// selection, browser panes and application events. Executing a control definition raises its
// OnExecute event, as a click on its button would; nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Inventor
{
    public delegate void ButtonDefinitionSink_OnExecuteEventHandler(NameValueMap Context);
    public delegate void ApplicationEventsSink_OnOpenDocumentEventHandler(_Document DocumentObject, string FullDocumentName, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void ApplicationEventsSink_OnSaveDocumentEventHandler(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void ApplicationEventsSink_OnCloseDocumentEventHandler(_Document DocumentObject, string FullDocumentName, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void ApplicationEventsSink_OnActivateDocumentEventHandler(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void ApplicationEventsSink_OnReadyEventHandler(EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);

    public class ControlDefinitions : IEnumerable
    {
        private readonly List<ControlDefinition> items = new List<ControlDefinition>();
        public int Count => items.Count;
        public IEnumerator GetEnumerator() => items.ToList().GetEnumerator();

        public ControlDefinition this[object indexOrName]
        {
            get
            {
                if (indexOrName is int i) return items[i - 1];
                var n = Convert.ToString(indexOrName);
                return items.FirstOrDefault(c => c.InternalName == n) ?? throw new ArgumentException("No control definition " + n);
            }
        }

        public ButtonDefinition AddButtonDefinition(string displayName, string internalName, CommandTypesEnum classification,
            object clientId = null, string descriptionText = "", string toolTipText = "", object standardIcon = null, object largeIcon = null,
            ButtonDisplayEnum buttonDisplay = ButtonDisplayEnum.kDisplayTextInLearningMode)
        {
            if (items.Any(c => c.InternalName == internalName)) throw new ArgumentException("Control definition exists: " + internalName);
            var b = new ButtonDefinition(this, displayName, internalName)
            {
                DescriptionText = descriptionText,
                ToolTipText = toolTipText,
                StandardIcon = standardIcon,
                LargeIcon = largeIcon,
                ClientId = Convert.ToString(clientId)
            };
            items.Add(b);
            return b;
        }

        internal void Remove(ControlDefinition c) => items.Remove(c);
    }

    public class ControlDefinition
    {
        private readonly ControlDefinitions parent;
        internal ControlDefinition(ControlDefinitions parent, string displayName, string internalName)
        {
            this.parent = parent;
            DisplayName = displayName;
            InternalName = internalName;
        }
        public string DisplayName { get; set; }
        public string InternalName { get; }
        public string DescriptionText { get; set; }
        public string ToolTipText { get; set; }
        public string ClientId { get; internal set; }
        public object StandardIcon { get; set; }
        public object LargeIcon { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Pressed { get; set; }
        public virtual void Execute() { Session.CommandManager.Run(this); }
        public void Execute2(bool synchronous = true) => Execute();
        public void Delete() => parent.Remove(this);
    }

    public class ButtonDefinition : ControlDefinition
    {
        internal ButtonDefinition(ControlDefinitions parent, string displayName, string internalName) : base(parent, displayName, internalName) { }
        public event ButtonDefinitionSink_OnExecuteEventHandler OnExecute;
        public override void Execute()
        {
            if (!Enabled) return;
            base.Execute();
            OnExecute?.Invoke(new NameValueMap());
        }
    }

    public class CommandManager
    {
        public ControlDefinitions ControlDefinitions => Session.ControlDefinitions;
        public string ActiveCommand { get; private set; } = "";
        public UserInputEvents UserInputEvents { get; } = new UserInputEvents();
        internal void Run(ControlDefinition c)
        {
            ActiveCommand = c.InternalName;
            UserInputEvents.RaiseActivateCommand(c.InternalName);
        }
        public void StopActiveCommand() { ActiveCommand = ""; }
        /// <summary>Private events: data one add-in posts for another (or for a rule) to read; first in, first out.</summary>
        private readonly Queue<KeyValuePair<PrivateEventTypeEnum, object>> privateEvents = new Queue<KeyValuePair<PrivateEventTypeEnum, object>>();
        public void PostPrivateEvent(PrivateEventTypeEnum EventType, object EventData) =>
            privateEvents.Enqueue(new KeyValuePair<PrivateEventTypeEnum, object>(EventType, EventData));
        /// <summary>Reads the oldest posted event without taking it from the queue; none gives (0, null).</summary>
        public void PeekPrivateEvent(out PrivateEventTypeEnum EventType, out object EventData)
        {
            var e = privateEvents.Count > 0 ? privateEvents.Peek() : default(KeyValuePair<PrivateEventTypeEnum, object>);
            EventType = e.Key;
            EventData = e.Value;
        }
    }

    public delegate void UserInputEventsSink_OnActivateCommandEventHandler(string CommandName, NameValueMap Context);

    public class UserInputEvents
    {
        public event UserInputEventsSink_OnActivateCommandEventHandler OnActivateCommand;
        internal void RaiseActivateCommand(string name) => OnActivateCommand?.Invoke(name, new NameValueMap());
    }

    public class UserInterfaceManager
    {
        public InterfaceStyleEnum InterfaceStyle => InterfaceStyleEnum.kRibbonInterface;
    }

    public class ApplicationEvents
    {
        public event ApplicationEventsSink_OnOpenDocumentEventHandler OnOpenDocument;
        public event ApplicationEventsSink_OnSaveDocumentEventHandler OnSaveDocument;
        public event ApplicationEventsSink_OnCloseDocumentEventHandler OnCloseDocument;
        public event ApplicationEventsSink_OnActivateDocumentEventHandler OnActivateDocument;
        public event ApplicationEventsSink_OnReadyEventHandler OnReady;

        internal void RaiseOpenDocument(Document d) => OnOpenDocument?.Invoke(d, d.FullFileName, EventTimingEnum.kAfter, new NameValueMap(), out _);
        internal void RaiseSaveDocument(Document d, EventTimingEnum t) => OnSaveDocument?.Invoke(d, t, new NameValueMap(), out _);
        internal void RaiseCloseDocument(Document d) => OnCloseDocument?.Invoke(d, d.FullFileName, EventTimingEnum.kBefore, new NameValueMap(), out _);
        internal void RaiseActivateDocument(Document d) => OnActivateDocument?.Invoke(d, EventTimingEnum.kAfter, new NameValueMap(), out _);
        public void RaiseReady() => OnReady?.Invoke(EventTimingEnum.kAfter, new NameValueMap(), out _);
    }

    /// <summary>What the user has selected in a document.</summary>
    public class SelectSet : IEnumerable
    {
        private readonly List<object> items = new List<object>();
        internal SelectSet(Document parent) { Parent = parent; }
        public Document Parent { get; }
        public int Count => items.Count;
        public object this[int index] => items[index - 1];
        public IEnumerator GetEnumerator() => items.ToList().GetEnumerator();
        public void Select(object entity) { if (!items.Contains(entity)) items.Add(entity); }
        public void SelectMultiple(ObjectCollection entities) { foreach (var o in entities) Select(o); }
        public void Remove(object entity) => items.Remove(entity);
        public void Clear() => items.Clear();
    }

    public class BrowserPanes : IEnumerable
    {
        private readonly List<BrowserPane> panes = new List<BrowserPane>();
        internal BrowserPanes(Document doc)
        {
            panes.Add(new BrowserPane(doc, "Modell", "AmBrowserArrangement"));
        }
        public int Count => panes.Count;
        public IEnumerator GetEnumerator() => panes.ToList().GetEnumerator();
        public BrowserPane ActivePane => panes[0];
        public BrowserPane this[object indexOrName]
        {
            get
            {
                if (indexOrName is int i) return panes[i - 1];
                var n = Convert.ToString(indexOrName);
                return panes.FirstOrDefault(p => p.Name == n || p.InternalName == n) ?? throw new ArgumentException("No browser pane " + n);
            }
        }
    }

    /// <summary>A browser tree; its nodes stand for the objects of the document.</summary>
    public class BrowserPane
    {
        private readonly Document doc;
        private readonly Dictionary<object, BrowserNode> nodes = new Dictionary<object, BrowserNode>();
        internal BrowserPane(Document doc, string name, string internalName)
        {
            this.doc = doc;
            Name = name;
            InternalName = internalName;
            TopNode = new BrowserNode(this, doc);
        }
        public string Name { get; }
        public string InternalName { get; }
        public bool Visible { get; set; } = true;
        public BrowserNode TopNode { get; }
        public void Activate() { }
        public void Update() { }
        public void Refresh() { }
        public BrowserNode GetBrowserNodeFromObject(object o)
        {
            if (o == doc) return TopNode;
            if (!nodes.TryGetValue(o, out var n)) nodes[o] = n = new BrowserNode(this, o);
            return n;
        }
    }

    public class BrowserNode
    {
        private readonly BrowserPane pane;
        internal BrowserNode(BrowserPane pane, object nativeObject) { this.pane = pane; NativeObject = nativeObject; }
        public object NativeObject { get; }
        public bool Expanded { get; set; }
        public bool Visible { get; set; } = true;
        public bool Selected { get; set; }
        public void EnsureVisible() { Visible = true; }
        public void DoSelect() { Selected = true; }
        public BrowserNodeDefinition BrowserNodeDefinition => new BrowserNodeDefinition(Convert.ToString(NativeObject));
        public BrowserNodesEnumerator BrowserNodes => new BrowserNodesEnumerator(Children().Select(pane.GetBrowserNodeFromObject));
        private IEnumerable<object> Children()
        {
            var p = NativeObject.GetType().GetProperty("BrowserChildren", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return p?.GetValue(NativeObject) as IEnumerable<object> ?? Enumerable.Empty<object>();
        }
    }

    public class BrowserNodeDefinition
    {
        internal BrowserNodeDefinition(string label) { Label = label; }
        public string Label { get; set; }
    }

    public class BrowserNodesEnumerator : IEnumerable
    {
        private readonly List<BrowserNode> items;
        internal BrowserNodesEnumerator(IEnumerable<BrowserNode> items) { this.items = items.ToList(); }
        public int Count => items.Count;
        public BrowserNode this[int index] => items[index - 1];
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
