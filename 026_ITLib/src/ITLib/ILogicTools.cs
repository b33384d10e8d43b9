/*
 * Static helpers that drive Inventor's iLogic add-in through its late-bound (dynamic) Automation
 * object, plus one check that reads document attributes directly. Apart from
 * DocumentHasIlogicRules, each method repeats the same sequence: look up the add-in by id,
 * activate it if needed, take its Automation object, set Silent to true, then make the actual
 * calls. The shared SilentMode flag decides whether Run and UpdateRules show message boxes when
 * they catch an exception. UpdateRules uses get_RulesEnabled and set_RulesEnabled to switch off
 * ReturnEvents while it edits rules and to restore the saved state afterwards.
 */
using Inventor;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ITLib
{
    public static class ILogicTools
    {
        /// <summary>
        /// Process-wide switch read only by Run and UpdateRules; when true, their caught exceptions
        /// show nothing and the caller learns of failure only through the false return value.
        /// </summary>
        public static bool SilentMode = false;

        /// <summary>
        /// Does not look up the add-in at all: it returns true when the document's AttributeManager
        /// finds at least one attribute set matching "iLogicRules" and "Rule", with Type.Missing
        /// leaving the third argument at its default.
        /// </summary>
        public static bool DocumentHasIlogicRules(Document document)
        {
            return document.AttributeManager.FindAttributeSets("iLogicRules", "Rule", Type.Missing).Count > 0;
        }

        /// <summary>
        /// Counts the items yielded by the add-in's Rules(doc) collection and returns true only for
        /// a count above zero, so a missing add-in or a null collection both give false.
        /// </summary>
        public static bool HasRules(Inventor.Application inventorApp, Document doc)
        {
            int ruleCount = 0;
            dynamic iLogic;

            string id = "{3BDD8D79-2179-4B11-8A5A-257B1C0263AC}";

            ApplicationAddIn addin = null;

            try
            {
                // A failed lookup is swallowed; addin stays null and the method falls through to
                // return false.
                addin = inventorApp.ApplicationAddIns.get_ItemById(id);
            }
            catch { }

            if (addin != null) //ilogic is available
            {
                // The add-in is activated before its Automation property is read, since the rule
                // calls below all go through that object.
                if (!addin.Activated)
                    addin.Activate();

                iLogic = addin.Automation;

                iLogic.Silent = true;

                dynamic ruleList = iLogic.Rules(doc);

                if (ruleList != null)
                {
                    // The loop only counts; the item itself is never used.
                    foreach (dynamic ruleName in ruleList)
                    {
                        ruleCount++;
                    }
                }
            }

            return (ruleCount > 0);
        }

        /// <summary>
        /// Returns how many names DeleteRule accepted without throwing, for example names
        /// {"A","B","C"} where only "B" throws gives 2; returns 0 without trying any name when the
        /// add-in is not found.
        /// </summary>
        public static int DeleteRules(Inventor.Application inventorApp, Document doc, List<string> ruleNames)
        {
            dynamic iLogic;

            string id = "{3BDD8D79-2179-4B11-8A5A-257B1C0263AC}";

            ApplicationAddIn addin = null;

            try
            {
                addin = inventorApp.ApplicationAddIns.get_ItemById(id);
            }
            catch { }

            if (addin != null) //ilogic is available
            {
                if (!addin.Activated)
                    addin.Activate();

                iLogic = addin.Automation;

                iLogic.Silent = true;
            }
            else
            {
                // Returning here means iLogic is definitely assigned on every path that reaches
                // the loop below.
                return 0;
            }

            int deletedRules = 0;

            foreach (string ruleName in ruleNames)
            {
                // Each name has its own try so that one failed deletion neither stops the rest nor
                // adds to the count.
                try
                {
                    iLogic.DeleteRule(doc, ruleName);

                    deletedRules += 1;
                }
                catch { }

            }

            return deletedRules;
        }

        /// <summary>
        /// Run an iLogic rule
        /// </summary>
        /// <param name="document">Host document for rule execution</param>
        /// <param name="ruleToRun">Name of the requested iLogic Rule</param>
        /// <param name="externalRule">Indicates an external iLogic rule if true</param>
        public static bool Run(Document document, string ruleToRun, bool externalRule)
        {
            // The application is reached through the document's Parent, and mainFrame wraps
            // Inventor's main window handle so that any message box is owned by that window.
            Inventor.Application inventorApp = (Inventor.Application)document.Parent;
            IWin32Window mainFrame = NativeWindow.FromHandle((IntPtr)inventorApp.MainFrameHWND);

            // Stays false unless RunRule or RunExternalRule returns without throwing; a missing
            // add-in also leaves it false.
            bool result = false;

            try
            {
                dynamic iLogic;

                string id = "{3BDD8D79-2179-4B11-8A5A-257B1C0263AC}";

                ApplicationAddIn addin = null;

                try
                {
                    addin = inventorApp.ApplicationAddIns.get_ItemById(id);
                }
                catch (Exception ex)
                {
                    if (!SilentMode)
                        MessageBox.Show(mainFrame, "Failed to find iLogic addin. Error - \r\n" + ex.Message, "ILogicTools Run");
                }

                if (addin != null) //ilogic is available
                {
                    if (!addin.Activated)
                        addin.Activate();

                    iLogic = addin.Automation;

                    iLogic.Silent = true;
                    try
                    {
                        // externalRule picks between RunRule, for a rule held in the document, and
                        // RunExternalRule, for an external rule, both given the same document and
                        // name.
                        if (!externalRule)
                            iLogic.RunRule(document, ruleToRun);
                        else
                            iLogic.RunExternalRule(document, ruleToRun);

                        result = true;
                    }
                    catch (Exception ex)
                    {
                        if (!SilentMode)
                            MessageBox.Show(mainFrame, "Failed to run iLogic rule. Error - \r\n" + ex.Message, "ILogicTools Run");
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches anything the inner handlers do not, such as a failure in Activate or in
                // reading Automation.
                if (!SilentMode)
                    MessageBox.Show(mainFrame, "Error in Main function. Error - \r\n" + ex.Message, "ILogicTools Run");
            }

            return result;
        }

        /// <summary>
        /// Update a document's iLogic rules regarding a requested template
        /// </summary>
        /// <param name="template">Template for rule comparison</param>
        /// <param name="document">Target document to update</param>
        /// <param name="updateContent">Set content of existing rules from the template</param>
        /// <param name="addMissingRules">Add missing rule if true</param>
        /// <param name="deleteOrphans">Delete rule if not found in the template's rule list</param>
        public static bool UpdateRules(Document template, Document document, bool updateContent, bool addMissingRules, bool deleteOrphans)
        {
            // Comparing a document with itself is refused up front with false, since every rule
            // would be both source and target.
            if (template.FullFileName == document.FullFileName)
                return false;

            // The application and owner window come from the template, while the event state below
            // is read and written through the document's Parent.
            Inventor.Application inventorApp = (Inventor.Application)template.Parent;
            IWin32Window mainFrame = NativeWindow.FromHandle((IntPtr)inventorApp.MainFrameHWND);

            bool result = false;

            try
            {
                dynamic iLogic;

                string id = "{3BDD8D79-2179-4B11-8A5A-257B1C0263AC}";

                ApplicationAddIn addin = null;

                try
                {
                    addin = inventorApp.ApplicationAddIns.get_ItemById(id);
                }
                catch (Exception ex)
                {
                    if (!SilentMode)
                        MessageBox.Show(mainFrame, "Failed to find iLogic addin. Error - \r\n" + ex.Message, "UpdateRules");
                }

                if (addin != null) //ilogic is available
                {
                    if (!addin.Activated)
                        addin.Activate();

                    iLogic = addin.Automation;

                    iLogic.Silent = true;

                    // The current ReturnEvents state is saved and then switched off for the
                    // duration of the edits; it is restored after the inner try/catch, so the
                    // restore runs whether the edits succeed or throw.
                    bool? rulesEnabled = get_RulesEnabled((Inventor.Application)document.Parent);

                    set_RulesEnabled((Inventor.Application)document.Parent, false);

                    try
                    {
                        // Both rule lists are fetched once, before any change, and all three
                        // passes below work from these same collections.
                        dynamic templateRules = iLogic.Rules(template);
                        dynamic documentRules = iLogic.Rules(document);

                        // First pass: each document rule takes the Text of the first template rule
                        // with an equal name (ordinal, case-sensitive string comparison); document
                        // rules with no match are left as they are.
                        if ((updateContent) && (documentRules != null) && (templateRules != null))
                        {

                            foreach (dynamic destRule in documentRules)
                            {
                                string destName = destRule.Name.ToString();

                                foreach (dynamic rule in templateRules)
                                {
                                    if (destName == rule.Name.ToString())
                                    {
                                        destRule.Text = rule.Text;
                                        break;
                                    }
                                }
                            }
                        }

                        // Second pass: each template rule whose name is not among the document's
                        // rules is added with the template's text; when the document has no rule
                        // list, every template rule is added.
                        if ((addMissingRules) && (templateRules != null))
                        {

                            foreach (dynamic rule in templateRules)
                            {
                                bool ruleFound = false;

                                string ruleName = rule.Name.ToString();

                                if (documentRules != null)
                                {
                                    foreach (dynamic innerRule in documentRules)
                                    {
                                        if (ruleName == innerRule.Name.ToString())
                                        {
                                            ruleFound = true;
                                            break;
                                        }
                                    }
                                }

                                if (!ruleFound)
                                {
                                    dynamic ruleText = rule.Text;

                                    iLogic.AddRule(document, rule.Name, ruleText);
                                }
                            }
                        }

                        // Third pass: document rules whose name is absent from the template are
                        // deleted, and a null list on either side skips the pass. Example with all
                        // flags set, template {A,B} and document {B,C}: B gets the template text,
                        // A is added, C is deleted.
                        if ((deleteOrphans) && (documentRules != null) && (templateRules != null))
                        {

                            foreach (dynamic rule in documentRules)
                            {
                                bool ruleFound = false;

                                string ruleName = rule.Name.ToString();

                                foreach (dynamic innerRule in templateRules)
                                {
                                    if (ruleName == innerRule.Name.ToString())
                                    {
                                        ruleFound = true;
                                        break;
                                    }
                                }

                                if (!ruleFound)
                                {
                                    iLogic.DeleteRule(document, ruleName);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        if (!SilentMode)
                            MessageBox.Show(mainFrame, "Failed to update iLogic rule list. Error - \r\n" + ex.Message, "UpdateRules");
                    }

                    set_RulesEnabled((Inventor.Application)document.Parent, (bool)rulesEnabled);
                }

                // Set whenever no exception reaches the outer catch, which includes the case where
                // the add-in was not found and the case where rule editing failed inside the inner
                // catch.
                result = true;
            }
            catch (Exception ex)
            {
                if(!SilentMode)
                    MessageBox.Show(mainFrame, "Error in Main function. Error - \r\n" + ex.Message, "UpdateRules");
            }

            return result;
        }


        /// <summary>
        /// Get current iLogic event state
        /// </summary>
        public static bool? get_RulesEnabled(Inventor.Application inventorApp)
        {
            // Stays null when the add-in is not found; otherwise it holds the add-in's
            // ReturnEvents value cast to bool?.
            bool? result = null;

            dynamic iLogic;

            string id = "{3BDD8D79-2179-4B11-8A5A-257B1C0263AC}";

            ApplicationAddIn addin = null;

            try
            {
                addin = inventorApp.ApplicationAddIns.get_ItemById(id);
            }
            catch { }

            if (addin != null) //ilogic is available
            {
                if (!addin.Activated)
                    addin.Activate();

                iLogic = addin.Automation;

                iLogic.Silent = true;

                result = (bool?)iLogic.ReturnEvents;
            }

            return result;
        }

        /// <summary>
        /// Set iLogic event state
        /// </summary>
        public static void set_RulesEnabled(Inventor.Application inventorApp, bool enabled)
        {
            dynamic iLogic;

            string id = "{3BDD8D79-2179-4B11-8A5A-257B1C0263AC}";

            ApplicationAddIn addin = null;

            try
            {
                addin = inventorApp.ApplicationAddIns.get_ItemById(id);
            }
            catch { }

            if (addin != null) //ilogic is available
            {
                if (!addin.Activated)
                    addin.Activate();

                iLogic = addin.Automation;

                iLogic.Silent = true;

                // Writes the requested state straight to ReturnEvents; when the add-in is not
                // found, the method returns without doing anything.
                iLogic.ReturnEvents = enabled;
            }

        }
    }
}
