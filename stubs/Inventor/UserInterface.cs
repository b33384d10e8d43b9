// Stand-in of Inventor's API (the host program is not rebuilt): the add-in side and the user
// interface. An add-in gets the application through its site, creates control definitions
// (commands) and places them in ribbon panels; nothing is drawn, the ribbons keep what was placed.
// Executing a control definition raises the command events in the order the host runs a command:
// ApplicationEvents.OnExecuteCommand, UserInputEvents.OnActivateCommand, OnCommandExecution
// (before), the definition's own OnExecute, OnCommandExecution (after). The host's file dialog is
// shown as a Windows Forms open or save dialog.
// The host's own commands that the project runs or asks for (undo, constraint visibility, lock) are found by name; they
// raise the command events and change nothing (undo and display are not modelled). Inserting a sketched
// symbol stays the active command (CommandManager.ActiveCommand), waiting for the user's point.
// CommandManager.Pick takes the selected object that fits the filter, else the user chooses from a list.
// Picking: there is no graphics window, so when a command starts an interaction the host side is told
// (CommandManager.InteractionStarted) and answers as the user would: SelectEvents.Pick(object) for a
// click on an object, InteractionEvents.Stop() for Escape.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Inventor
{
    /// <summary>What an add-in implements; the host creates it and calls Activate.</summary>
    public interface ApplicationAddInServer
    {
        void Activate(ApplicationAddInSite addInSiteObject, bool firstTime);
        void Deactivate();
        void ExecuteCommand(int commandID);
        object Automation { get; }
    }

    /// <summary>The host's side of an add-in: it hands the add-in the application.</summary>
    public class ApplicationAddInSite
    {
        public ApplicationAddInSite(Application application) { Application = application; }
        public Application Application { get; }
    }

    /// <summary>Names and values handed to and from events and commands.</summary>
    public class NameValueMap
    {
        internal readonly List<KeyValuePair<string, object>> items = new List<KeyValuePair<string, object>>();
        public int Count => items.Count;
        public void Add(string Name, object Value) => items.Add(new KeyValuePair<string, object>(Name, Value));
        public object this[string name] => items.FirstOrDefault(i => i.Key == name).Value;
        public object get_Value(string Name) => this[Name];
        /// <summary>Sets the value of a name, adding the name if it is not there.</summary>
        public void set_Value(string Name, object Value)
        {
            var i = items.FindIndex(x => x.Key == Name);
            if (i < 0) Add(Name, Value);
            else items[i] = new KeyValuePair<string, object>(Name, Value);
        }
        public Indexer<string, object> Value => new Indexer<string, object>(get_Value, set_Value);
        public string get_Name(int Index) => items[Index - 1].Key;
        public Indexer<int, string> Name => new Indexer<int, string>(get_Name);
    }

    public delegate void CommandNameEventHandler(string CommandName, NameValueMap Context);
    public delegate void CommandExecutionEventHandler(CommandTypesEnum CommandType, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void ButtonDefinitionExecuteEventHandler(NameValueMap Context);

    public delegate void ApplicationEventHandler(EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);

    public delegate void DocumentEventHandler(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);

    public class ApplicationEvents
    {
        /// <summary>A document becomes the active one (opened visibly, activated, or left active by a close).</summary>
        public event DocumentEventHandler OnActivateDocument;
        internal void RaiseActivateDocument(Document document, EventTimingEnum timing) => OnActivateDocument?.Invoke(document, timing, new NameValueMap(), out _);
        /// <summary>A command is being executed (raised first).</summary>
        public event CommandNameEventHandler OnExecuteCommand;
        internal void RaiseExecuteCommand(string name, NameValueMap context) => OnExecuteCommand?.Invoke(name, context);
        /// <summary>The host has started and activated its add-ins.</summary>
        public event ApplicationEventHandler OnReady;
        /// <summary>Host side: the start is done (raised once, after the add-ins' Activate).</summary>
        public void Ready() => OnReady?.Invoke(EventTimingEnum.kAfter, new NameValueMap(), out _);
    }

    /// <summary>A document's events (none raised yet).</summary>
    public class DocumentEvents
    {
    }

    public class UserInputEvents
    {
        /// <summary>A command starts, by its internal name.</summary>
        public event CommandNameEventHandler OnActivateCommand;
        /// <summary>Before and after a command runs; Context["CommandName"] is its internal name.</summary>
        public event CommandExecutionEventHandler OnCommandExecution;
        internal void RaiseActivateCommand(string name, NameValueMap context) => OnActivateCommand?.Invoke(name, context);
        internal void RaiseCommandExecution(CommandTypesEnum type, EventTimingEnum timing, NameValueMap context)
        {
            if (OnCommandExecution == null) return;
            foreach (CommandExecutionEventHandler handler in OnCommandExecution.GetInvocationList())
                handler(type, timing, context, out _);
        }
    }

    public class CommandManager
    {
        private readonly Queue<KeyValuePair<PrivateEventTypeEnum, object>> privateEvents = new Queue<KeyValuePair<PrivateEventTypeEnum, object>>();
        internal InteractionEvents activeInteraction;
        /// <summary>Host side: an interaction has started and waits for the user's picks.</summary>
        public event Action<InteractionEvents> InteractionStarted;
        internal void RaiseInteractionStarted(InteractionEvents interaction) => InteractionStarted?.Invoke(interaction);
        public InteractionEvents CreateInteractionEvents() => new InteractionEvents(this);
        /// <summary>Ends what runs now: the running interaction is stopped.</summary>
        public void StopActiveCommand() => activeInteraction?.Stop();
        public ControlDefinitions ControlDefinitions { get; } = new ControlDefinitions();
        public UserInputEvents UserInputEvents { get; } = new UserInputEvents();
        /// <summary>The internal name of the host's command that is running and waiting for the user's input; empty when none.</summary>
        public string ActiveCommand { get; internal set; } = "";

        /// <summary>The objects of a document that a selection filter lets the user pick.</summary>
        private static readonly Dictionary<SelectionFilterEnum, Func<Document, IEnumerable>> pickable = new Dictionary<SelectionFilterEnum, Func<Document, IEnumerable>>
        {
            [SelectionFilterEnum.kDrawingSketchedSymbolFilter] = d => (d as DrawingDocument)?.ActiveSheet.SketchedSymbols,
            [SelectionFilterEnum.kAssemblyOccurrenceFilter] = d => (d as AssemblyDocument)?.ComponentDefinition.Occurrences,
        };

        /// <summary>The user picks an object of the active document that fits the filter: the first selected one; with none
        /// selected, the host's pick is a list of the fitting objects (by name) in a window of its own. Cancelled, or nothing
        /// to pick: null.</summary>
        public object Pick(SelectionFilterEnum Filter, string Prompt)
        {
            var fitting = Session.Active != null && pickable.TryGetValue(Filter, out var find) ? find(Session.Active)?.Cast<object>().ToList() : null;
            if (fitting == null || fitting.Count == 0) return null;
            var selected = Session.Active.SelectSet.Cast<object>().FirstOrDefault(fitting.Contains);
            if (selected != null) return selected;
            using (var window = new System.Windows.Forms.Form { Text = Prompt, Width = 400, Height = 300 })
            {
                var list = new System.Windows.Forms.ListBox { Dock = System.Windows.Forms.DockStyle.Fill, DisplayMember = "Name" };
                var ok = new System.Windows.Forms.Button { Text = "OK", DialogResult = System.Windows.Forms.DialogResult.OK, Dock = System.Windows.Forms.DockStyle.Bottom };
                list.Items.AddRange(fitting.ToArray());
                list.SelectedIndex = 0;
                window.Controls.Add(list);
                window.Controls.Add(ok);
                window.AcceptButton = ok;
                return window.ShowDialog() == System.Windows.Forms.DialogResult.OK ? list.SelectedItem : null;
            }
        }

        public void PostPrivateEvent(PrivateEventTypeEnum EventType, object EventData) =>
            privateEvents.Enqueue(new KeyValuePair<PrivateEventTypeEnum, object>(EventType, EventData));
        /// <summary>Reads the oldest posted event without taking it from the queue; none gives (0, null).</summary>
        public void PeekPrivateEvent(out PrivateEventTypeEnum EventType, out object EventData)
        {
            var e = privateEvents.Count > 0 ? privateEvents.Peek() : default(KeyValuePair<PrivateEventTypeEnum, object>);
            EventType = e.Key;
            EventData = e.Value;
        }

        /// <summary>Runs a command with its events around it.</summary>
        internal void Run(ControlDefinition command)
        {
            ActiveCommand = ""; // a command that was waiting for input ends when another one starts
            var context = new NameValueMap();
            context.Add("CommandName", command.InternalName);
            Session.ApplicationEvents.RaiseExecuteCommand(command.InternalName, context);
            UserInputEvents.RaiseActivateCommand(command.InternalName, context);
            UserInputEvents.RaiseCommandExecution(command.Classification, EventTimingEnum.kBefore, context);
            (command as ButtonDefinition)?.RaiseExecute(context);
            UserInputEvents.RaiseCommandExecution(command.Classification, EventTimingEnum.kAfter, context);
        }
    }

    /// <summary>The commands of the session, by internal name (unique) or 1-based index.</summary>
    public class ControlDefinitions : IEnumerable
    {
        private readonly List<ControlDefinition> items = new List<ControlDefinition>();
        /// <summary>The host's own commands the project runs or asks for; found by name, not listed with the add-ins' commands.</summary>
        private readonly List<ControlDefinition> hostCommands = new List<ControlDefinition>
        {
            HostCommand("AppUndoCmd", false), HostCommand("AssemblyConstraintVisibilityCmd", false), HostCommand("AssemblyLockCmd", false),
            HostCommand("InsertSketchedSymbolCmd", true)
        };
        public int Count => items.Count;
        public IEnumerator GetEnumerator() => items.ToList().GetEnumerator();
        public ControlDefinition this[object indexOrInternalName] => indexOrInternalName is int i ? items[i - 1]
            : items.Concat(hostCommands).FirstOrDefault(d => d.InternalName == Convert.ToString(indexOrInternalName)) ?? throw new ArgumentException("No control definition " + indexOrInternalName);

        /// <summary>A host command; one that asks the user for input (e.g. where to place the selected symbol) stays the active command.</summary>
        private static ControlDefinition HostCommand(string name, bool waitsForInput)
        {
            var command = new ButtonDefinition
            {
                InternalName = name, DisplayName = name, Classification = waitsForInput ? CommandTypesEnum.kShapeEditCmdType : CommandTypesEnum.kNonShapeEditCmdType
            };
            if (waitsForInput) command.OnExecute += context => Session.CommandManager.ActiveCommand = name;
            return command;
        }

        public ButtonDefinition AddButtonDefinition(string DisplayName, string InternalName, CommandTypesEnum Classification, object ClientId = null,
            string DescriptionText = "", string ToolTipText = "", object StandardIcon = null, object LargeIcon = null)
        {
            if (items.Any(d => d.InternalName == InternalName)) throw new ArgumentException("Control definition exists: " + InternalName);
            var button = new ButtonDefinition
            {
                DisplayName = DisplayName, InternalName = InternalName, Classification = Classification, ClientId = Convert.ToString(ClientId),
                DescriptionText = DescriptionText, ToolTipText = ToolTipText, StandardIcon = StandardIcon, LargeIcon = LargeIcon
            };
            items.Add(button);
            return button;
        }
    }

    public class ControlDefinition
    {
        public string DisplayName { get; set; }
        public string InternalName { get; internal set; }
        public CommandTypesEnum Classification { get; internal set; }
        public string ClientId { get; internal set; }
        public string DescriptionText { get; set; }
        public string ToolTipText { get; set; }
        public object StandardIcon { get; set; }
        public object LargeIcon { get; set; }
        /// <summary>A disabled command can't be run.</summary>
        public bool Enabled { get; set; } = true;
        public void Execute() => Execute2(true);
        /// <summary>Runs the command as a click on its button does.</summary>
        public void Execute2(bool Synchronous)
        {
            if (Enabled) Session.CommandManager.Run(this);
        }
    }

    public class ButtonDefinition : ControlDefinition
    {
        public event ButtonDefinitionExecuteEventHandler OnExecute;
        internal void RaiseExecute(NameValueMap context) => OnExecute?.Invoke(context);
    }

    /// <summary>The host's user interface: one ribbon per environment.</summary>
    public class UserInterfaceManager
    {
        public Ribbons Ribbons { get; } = new Ribbons();
        public DockableWindows DockableWindows { get; } = new DockableWindows();
        /// <summary>Where the host suggests placing a dialog (pixels); the host side sets it.</summary>
        public int DialogLeft { get; set; }
        public int DialogTop { get; set; }
    }

    /// <summary>The host's ribbons by environment: ZeroDoc (no document open), Part, Assembly, Drawing, Presentation.</summary>
    public class Ribbons : IEnumerable
    {
        private readonly List<Ribbon> items = new[] { "ZeroDoc", "Part", "Assembly", "Drawing", "Presentation" }.Select(n => new Ribbon(n)).ToList();
        public IEnumerator GetEnumerator() => items.GetEnumerator();
        public Ribbon this[string internalName] => items.FirstOrDefault(r => r.InternalName == internalName) ?? throw new ArgumentException("No ribbon " + internalName);
    }

    public class Ribbon
    {
        internal Ribbon(string name) { InternalName = name; }
        public string InternalName { get; }
        public RibbonTabs RibbonTabs { get; } = new RibbonTabs();
    }

    /// <summary>A ribbon's tabs or a tab's panels, by internal name; an add-in adds its own.</summary>
    public class RibbonItems<T> : IEnumerable where T : RibbonItem, new()
    {
        private readonly List<T> items = new List<T>();
        public IEnumerator GetEnumerator() => items.ToList().GetEnumerator();
        public T this[string internalName] => items.FirstOrDefault(t => t.InternalName == internalName) ?? throw new ArgumentException("No " + typeof(T).Name + " " + internalName);
        public T Add(string DisplayName, string InternalName, string ClientId)
        {
            if (items.Any(t => t.InternalName == InternalName)) throw new ArgumentException(typeof(T).Name + " exists: " + InternalName);
            var item = new T { DisplayName = DisplayName, InternalName = InternalName };
            items.Add(item);
            return item;
        }
    }

    public class RibbonItem
    {
        public string DisplayName { get; internal set; }
        public string InternalName { get; internal set; }
    }

    public class RibbonTabs : RibbonItems<RibbonTab> { }

    public class RibbonTab : RibbonItem
    {
        public RibbonPanels RibbonPanels { get; } = new RibbonPanels();
    }

    public class RibbonPanels : RibbonItems<RibbonPanel> { }

    public class RibbonPanel : RibbonItem
    {
        public CommandControls CommandControls { get; } = new CommandControls();
    }

    /// <summary>The buttons placed in a panel or command bar, in order.</summary>
    public class CommandControls : IEnumerable
    {
        private readonly List<CommandControl> items = new List<CommandControl>();
        public int Count => items.Count;
        public IEnumerator GetEnumerator() => items.ToList().GetEnumerator();
        public CommandControl AddButton(ButtonDefinition ButtonDefinition, bool UseLargeIcon = false, bool ShowText = true,
            string TargetControlInternalName = "", bool InsertBeforeTargetControl = false)
        {
            var control = new CommandControl { ControlDefinition = ButtonDefinition, UseLargeIcon = UseLargeIcon, ShowText = ShowText };
            var target = items.FindIndex(c => c.ControlDefinition.InternalName == TargetControlInternalName);
            if (target < 0) items.Add(control);
            else items.Insert(InsertBeforeTargetControl ? target : target + 1, control);
            return control;
        }
    }

    public class CommandControl
    {
        public ControlDefinition ControlDefinition { get; internal set; }
        public bool UseLargeIcon { get; internal set; }
        public bool ShowText { get; internal set; }
    }

    public class FileDialog
    {
        public string FileName { get; set; } = "";
        public string Filter { get; set; } = "";
        public string DialogTitle { get; set; } = "";
        public string InitialDirectory { get; set; } = "";
        /// <summary>When set, a cancelled dialog throws, as the host does.</summary>
        public bool CancelError { get; set; }

        /// <summary>A filter with no pattern part ("description|pattern") shows all files.</summary>
        public void ShowOpen() => Show(new System.Windows.Forms.OpenFileDialog());
        public void ShowSave() => Show(new System.Windows.Forms.SaveFileDialog());

        private void Show(System.Windows.Forms.FileDialog dialog)
        {
            dialog.FileName = FileName;
            dialog.Filter = Filter.Contains("|") ? Filter : "";
            dialog.Title = DialogTitle;
            dialog.InitialDirectory = InitialDirectory;
            using (dialog)
            {
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) FileName = dialog.FileName;
                else if (CancelError) throw new System.Runtime.InteropServices.COMException("Cancelled");
            }
        }
    }
    /// <summary>The add-ins' dockable windows, by internal name.</summary>
    public class DockableWindows : IEnumerable
    {
        private readonly List<DockableWindow> items = new List<DockableWindow>();
        public int Count => items.Count;
        public IEnumerator GetEnumerator() => items.ToList().GetEnumerator();
        public DockableWindow Add(string ClientId, string InternalName, string Title)
        {
            if (items.Any(w => w.InternalName == InternalName)) throw new ArgumentException("Dockable window exists: " + InternalName);
            var window = new DockableWindow { ClientId = ClientId, InternalName = InternalName, Title = Title };
            items.Add(window);
            return window;
        }
    }

    /// <summary>
    /// A window docked in the host's frame. Nothing is drawn: it keeps the child windows handed to it, where and how it
    /// docks, and its size; the user has not customised it.
    /// </summary>
    public class DockableWindow
    {
        public string ClientId { get; internal set; }
        public string InternalName { get; internal set; }
        public string Title { get; internal set; }
        public List<IntPtr> Children { get; } = new List<IntPtr>();
        public bool IsCustomized => false;
        public DockingStateEnum DockingState { get; set; } = DockingStateEnum.kFloat;
        public bool ShowVisibilityCheckBox { get; set; }
        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Width { get; private set; }
        public int Height { get; private set; }
        public int MinimumHeight { get; private set; }
        public int MinimumWidth { get; private set; }
        public void AddChild(IntPtr HWND) => Children.Add(HWND);
        public void Move(int Left, int Top, int Width, int Height) { this.Left = Left; this.Top = Top; this.Width = Width; this.Height = Height; }
        public void SetMinimumSize(int Height, int Width) { MinimumHeight = Height; MinimumWidth = Width; }
    }

    /// <summary>A command bar (toolbar) of the older user interface.</summary>
    public class CommandBar { }

    public delegate void InteractionEventsSink_OnTerminateEventHandler();
    public delegate void SelectEventsSink_OnPreSelectEventHandler(ref object PreSelectEntity, out bool DoHighlight, ref ObjectCollection MorePreSelectEntities,
        SelectionDeviceEnum SelectionDevice, Point ModelPosition, Point2d ViewPosition, View View);
    public delegate void SelectEventsSink_OnSelectEventHandler(ObjectsEnumerator JustSelectedEntities, SelectionDeviceEnum SelectionDevice, Point ModelPosition, Point2d ViewPosition, View View);

    /// <summary>An interaction a command starts to let the user pick objects; Start tells the host side, Stop (Escape) ends it.</summary>
    public class InteractionEvents
    {
        private readonly CommandManager manager;
        internal InteractionEvents(CommandManager manager) { this.manager = manager; }
        public SelectEvents SelectEvents { get; } = new SelectEvents();
        public string StatusBarText { get; set; }
        public bool Running { get; private set; }
        public event InteractionEventsSink_OnTerminateEventHandler OnTerminate;

        public void Start()
        {
            manager.activeInteraction?.Stop();
            manager.activeInteraction = this;
            Running = true;
            manager.RaiseInteractionStarted(this);
        }

        /// <summary>Ends the interaction; OnTerminate is raised once.</summary>
        public void Stop()
        {
            if (!Running) return;
            Running = false;
            if (manager.activeInteraction == this) manager.activeInteraction = null;
            OnTerminate?.Invoke();
        }
    }

    /// <summary>The picks of an interaction. The filters are kept; whether an object may be picked is decided by the OnPreSelect handlers.</summary>
    public class SelectEvents
    {
        private readonly List<object> selected = new List<object>();
        public event SelectEventsSink_OnPreSelectEventHandler OnPreSelect;
        public event SelectEventsSink_OnSelectEventHandler OnSelect;
        /// <summary>The stand-in takes every pick the user types; the caller's OnPreSelect decides.</summary>
        public void AddSelectionFilter(SelectionFilterEnum Filter) { }
        public void ResetSelections() => selected.Clear();
        public ObjectsEnumerator SelectedEntities => new ObjectsEnumerator(selected);

        /// <summary>Host side: the user clicks the object. It is picked unless OnPreSelect refuses to highlight it; false if refused.</summary>
        public bool Pick(object entity)
        {
            bool highlight = true;
            ObjectCollection more = null;
            OnPreSelect?.Invoke(ref entity, out highlight, ref more, SelectionDeviceEnum.kGraphicsWindowSelection, null, null, null);
            if (!highlight) return false;
            selected.Add(entity);
            OnSelect?.Invoke(new ObjectsEnumerator(new[] { entity }), SelectionDeviceEnum.kGraphicsWindowSelection, null, null, null);
            return true;
        }
    }
}
