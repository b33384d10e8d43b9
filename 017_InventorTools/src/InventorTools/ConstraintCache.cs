using System;
using Inventor;

namespace InventorTools
{
    /// <summary>One link of a chain of insert constraints, oriented from the side the walk came from.</summary>
    public class ConstraintCache
    {
        public string name;
        public Edge Edge1;
        public Edge Edge2;
        public ComponentOccurrence Occurrence1;
        public ComponentOccurrence Occurrence2;
        public bool AxesOpposed;
        public double Offset;
        public string OffsetID;
    }

    /// <summary>Finds the cached link of a constraint (by the constraint's name).</summary>
    public class ConstraintFilter
    {
        public AssemblyConstraint Constraint;

        public bool Matches(ConstraintCache cache)
        {
            return cache.name == Constraint.Name;
        }
    }

    /// <summary>A time stamp of the placement run (frmMeinfüg.perfomanceTest).</summary>
    public class StopUhr
    {
        public string Text;
        public DateTime Stopzeit;
    }

    /// <summary>The command manager of the application, whose commands the picks switch.</summary>
    internal static class UploadHandler
    {
        internal static CommandManager Resolve(Inventor.Application app)
        {
            return app.CommandManager;
        }
    }

    /// <summary>Switches the display of the assembly constraints off for a pick and on after it, as the template pick does.</summary>
    internal static class SelectionSetToggler
    {
        internal static void Apply(CommandManager commandManager, bool synchronous)
        {
            commandManager.ControlDefinitions["AssemblyConstraintVisibilityCmd"].Execute2(synchronous);
        }
    }

    /// <summary>Ends a pick that is still running.</summary>
    internal static class FeatureToggle
    {
        internal static void Apply(CommandManager commandManager)
        {
            commandManager.StopActiveCommand();
        }
    }
}
