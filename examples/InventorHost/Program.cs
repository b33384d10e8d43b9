// The host's part of a run, and no more (Inventor itself is not rebuilt; stubs/Inventor stands in
// for its API). It opens the document files named in the stand-in session (--select <occurrence> after them selects a
// component of the active assembly; on a drawing, --select <number> a surface texture symbol of the active sheet), then either
//   --addin <server class> [--command <internal command name>]
//     loads InventorTools.dll beside it, creates the add-in server, calls Activate(site, true), says that the start is
//     done (ApplicationEvents.OnReady) and executes the named command as a click on its button does; without a command it prints the
//     commands Activate created (internal name, display name, where they were placed), or
//   --program <program.exe> [args...]
//     runs that program's entry point in this process, so that it reaches the same session;
// then it runs the message loop until the last visible form is closed and saves the open documents, as the user does
// before closing the host.
// The host has no graphics window: when a command waits for picks in the model, the user types them,
// one per line: the path of an edge, face or work plane of the active assembly ("Platte:1/Edge2"), or a
// command's internal name to click it (e.g. AppUndoCmd); an empty line is Escape.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Inventor;
using Forms = System.Windows.Forms;

static class InventorHost
{
    [STAThread]
    static int Main(string[] args)
    {
        var app = new Inventor.Application();
        app.CommandManager.InteractionStarted += Picks;
        int i = 0;
        for (; i < args.Length && (!args[i].StartsWith("--") || args[i] == "--select"); i++)
            if (args[i] == "--select") // the user selects a component of the active assembly (a symbol of a drawing) before the command
                app.ActiveDocument.SelectSet.Select(app.ActiveDocument is DrawingDocument drawing ? (object)drawing.ActiveSheet.SurfaceTextureSymbols[int.Parse(args[++i])]
                    : ((AssemblyDocument)app.ActiveDocument).ComponentDefinition.Occurrences.ItemByName[args[++i]]);
            else app.Documents.Open(args[i]);
        int exitCode = 0;
        if (i + 1 < args.Length && args[i] == "--addin")
        {
            var dll = Path.Combine(Path.GetDirectoryName(typeof(InventorHost).Assembly.Location), "InventorTools.dll");
            var server = (ApplicationAddInServer)Activator.CreateInstance(Assembly.LoadFrom(dll).GetType(args[i + 1], true));
            server.Activate(new ApplicationAddInSite(app), true);
            app.ApplicationEvents.Ready();
            if (i + 3 < args.Length && args[i + 2] == "--command")
                app.CommandManager.ControlDefinitions[args[i + 3]].Execute();
            else if (app.CommandManager.ControlDefinitions.Count == 0)
                Console.WriteLine("Activate created no commands");
            else
                foreach (ControlDefinition command in app.CommandManager.ControlDefinitions)
                    Console.WriteLine(command.InternalName + "\t" + command.DisplayName + "\t" + Placement(app, command));
        }
        else if (i + 1 < args.Length && args[i] == "--program")
        {
            var entry = Assembly.LoadFrom(Path.GetFullPath(args[i + 1])).EntryPoint;
            var result = entry.Invoke(null, entry.GetParameters().Length == 0 ? null : new object[] { args.Skip(i + 2).ToArray() });
            exitCode = result is int code ? code : 0;
        }
        else
        {
            Console.Error.WriteLine("usage: InventorHost [document files...] [--select <occurrence or symbol number>] --addin <server class> [--command <internal command name>]");
            Console.Error.WriteLine("       InventorHost [document files...] --program <program.exe> [args...]");
            return 2;
        }
        // A form that its add-in only hides on close (017) stays open: the loop ends with the last visible form.
        Func<bool> visibleForms = () => Forms.Application.OpenForms.Cast<Forms.Form>().Any(f => f.Visible);
        if (visibleForms())
        {
            Forms.Application.Idle += (s, e) => { if (!visibleForms()) Forms.Application.ExitThread(); };
            Forms.Application.Run();
        }
        foreach (Document doc in app.Documents)
            if (doc.FullFileName != "") doc.Save();
        return exitCode;
    }

    static void Picks(InteractionEvents interaction)
    {
        var app = new Inventor.Application();
        while (interaction.Running)
        {
            Console.Write(interaction.StatusBarText + "> ");
            var line = Console.ReadLine();
            try
            {
                if (string.IsNullOrEmpty(line)) interaction.Stop();
                else if (!line.Contains("/")) app.CommandManager.ControlDefinitions[line].Execute();
                else if (!interaction.SelectEvents.Pick(((AssemblyDocument)app.ActiveDocument).GetEntity(line))) Console.WriteLine("(not taken)");
            }
            catch (Exception e) { Console.WriteLine(e.Message); }
        }
    }

    /// <summary>Where the command's buttons are: "ribbon > tab > panel", several joined by ", ".</summary>
    static string Placement(Inventor.Application app, ControlDefinition command) => string.Join(", ",
        from Ribbon ribbon in app.UserInterfaceManager.Ribbons
        from RibbonTab tab in ribbon.RibbonTabs
        from RibbonPanel panel in tab.RibbonPanels
        from CommandControl control in panel.CommandControls
        where control.ControlDefinition == command
        select ribbon.InternalName + " > " + tab.DisplayName + " > " + panel.DisplayName);
}
