/// <summary>
/// Describes one toolbar or menu entry as plain mutable properties: its kind, label, tooltip, help
/// file and topic and shortcut text, plus ItemReference links to a command, an icon and a submenu.
/// No property is initialized or checked, so each stays null or default until set.
/// </summary>
internal class ToolbarItem
{
    private ItemKind kind;
    private string label;
    private string tooltip;
    private ItemReference command;
    private string helpFile;
    private string helpTopic;
    private ItemReference icon;
    private string shortcut;
    private ItemReference submenu;

    public ItemKind Kind { get { return kind; } set { kind = value; } }
    public string Label { get { return label; } set { label = value; } }
    public string Tooltip { get { return tooltip; } set { tooltip = value; } }
    public ItemReference Command { get { return command; } set { command = value; } }

    public string HelpFile { get { return helpFile; } set { helpFile = value; } }
    public string HelpTopic { get { return helpTopic; } set { helpTopic = value; } }
    public ItemReference Icon { get { return icon; } set { icon = value; } }
    public string Shortcut { get { return shortcut; } set { shortcut = value; } }
    public ItemReference Submenu { get { return submenu; } set { submenu = value; } }
}
