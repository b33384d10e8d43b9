/*
 * Holds one command's settings as plain mutable properties; the constructor starts Items as an
 * empty list, and only the HelpFileName setter has a side effect, deriving HelpFilePath from the
 * shared ResourceKey folder.
 */
using System.Collections.Generic;
using System.IO;

internal class CommandDefinition
{
    private string name;
    private string tooltip;
    private string helpFileName;
    private string helpFilePath;
    private Inventor.CommandTypesEnum commandType;
    private string clientId;
    private string iconPath;
    private string category;
    private List<ToolbarItem> items;
    private bool isEnabled;

    public string Name { get { return name; } set { name = value; } }
    public string Tooltip { get { return tooltip; } set { tooltip = value; } }
    /// <summary>
    /// HelpFilePath is set only here and through its own setter, so whichever runs last wins;
    /// Path.Combine throws on a null value and returns the value itself when it is a rooted path.
    /// </summary>
    public string HelpFileName { get { return helpFileName; } set { helpFileName = value; HelpFilePath = Path.Combine(ResourceKey, value); } }
    public string HelpFilePath { get { return helpFilePath; } set { helpFilePath = value; } }
    public Inventor.CommandTypesEnum CommandType { get { return commandType; } set { commandType = value; } }
    public string ClientId { get { return clientId; } set { clientId = value; } }
    public string IconPath { get { return iconPath; } set { iconPath = value; } }
    public string Category { get { return category; } set { category = value; } }
    public List<ToolbarItem> Items { get { return items; } set { items = value; } }
    public bool IsEnabled { get { return isEnabled; } set { isEnabled = value; } }

    public CommandDefinition()
    {
        Items = new List<ToolbarItem>();
    }

    /// <summary>
    /// Read on each HelpFileName set, so changing it leaves HelpFilePath values already derived as
    /// they were.
    /// </summary>
    public static string ResourceKey = "C:\\GDK_Office_Einstellungen\\ITTools(2023)";
}
