/*
 * Checks for and deletes iLogic rules in an Inventor document. Both methods look up the add-in by
 * the id "iLogicAddIn", ignoring lookup errors, and activate it if needed. They then drive its
 * Automation object through dynamic calls, with InternalName set to true, before acting on the
 * given document.
 */
using Inventor;
 using System.Collections.Generic;
 using System.Windows.Forms;

public class ILogicHelper
{
    // true, wenn mind. eine iLogic-Regel vorhanden ist
    public static bool HasRules(Inventor.Application inventorApp, Inventor.Document doc)
    {
        int count = 0;

        Inventor.ApplicationAddIn agLogicAddIn = null;
        // A failed lookup leaves the reference null, so the method returns false instead of
        // throwing.
        try
        {
            agLogicAddIn = inventorApp.ApplicationAddIns.ItemById["iLogicAddIn"];
        }
        catch {}

        if ((agLogicAddIn != null))
        {
            if ((agLogicAddIn.Activated == false))
                agLogicAddIn.Activate();

            dynamic agRuleManager = agLogicAddIn.Automation;
            agRuleManager.InternalName = true;

            dynamic agRules = agRuleManager.Rules(doc);

            if ((agRules != null))
            {
                // Rules are counted by enumeration, so any single rule makes the result true.
                foreach (object agRule in agRules) 
                    count++;
            }
        }

        return (count > 0);
    }


    public static int DeleteRules(Inventor.Application inventorApp, Inventor.Document doc, List<string> ruleNames)
    {
        Inventor.ApplicationAddIn agAddIn = null;
        try
        {
            agAddIn = inventorApp.ApplicationAddIns.ItemById["iLogicAddIn"];
        }
        catch { }

        // Without the add-in nothing is deleted and 0 is returned.
        if (agAddIn == null)
            return 0;

        if (!agAddIn.Activated)
            agAddIn.Activate();

        dynamic agRuleManager = agAddIn.Automation;
        agRuleManager.InternalName = true;

        int c = 0;
        foreach (string name in ruleNames)
        {
            // Each failing deletion is skipped, so the result counts only successful calls. For
            // example, three names with one failure return 2.
            try
            {
                agRuleManager.DeleteRule(doc, name);
                c++;
            }
            catch { }
        }

        return c;
    }
}
