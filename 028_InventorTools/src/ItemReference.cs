/// <summary>
/// The kind of a ToolbarItem: a command button, a separator line or a sub-menu.
/// </summary>
internal enum ItemKind
{
    Command,
    Separator,
    Submenu
}

/// <summary>
/// Names a command, icon or sub-menu of a ToolbarItem by its key instead of holding the object.
/// </summary>
internal class ItemReference
{
    public string Key { get; set; }
}
