using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ITLib;
using System.Diagnostics;
using System.Runtime.InteropServices;

using Inventor;

namespace Bohrungsfavoriten
{
    /// <summary> Fügt das Toolbarbutton und das rechte Menü hinzu</summary>
    public class cSelect
    {
        /// <summary>What the user is asked to pick; each context has its filters and the number of picks that ends a click selection.</summary>
        public enum SelectionContextEnum { SourceEdge, TargetFace, HoleDiameter, TargetEdge, TargetSlot }

        /// <summary>True when the user asked for undo while picking (the host's undo command) and there was a placement of this run to undo.</summary>
        public bool undo;
        /// <summary>The number of components the assembly had before the run; undo is taken only above it.</summary>
        public int undoUntergrenze;
        int anzahlObjekte;

        /// <summary>
        /// Lets the user pick in the model and returns the picks. With finishOnClick a click ends the selection once the
        /// context's number of objects is picked; otherwise "Weiter" (the command cSelect:Weiter) ends it. Escape or another
        /// command ends it with nothing picked, and so does an undo request (then undo is set). The interaction stops as
        /// soon as the selection ends.
        /// </summary>
        public ObjectsEnumerator DoSelection(SelectionContextEnum context, Inventor.Application app, bool finishOnClick, string prompt, ComponentOccurrence occurrence)
        {
            invApp = app;
            bFinishOnClick = finishOnClick;
            anzahlObjekte = context == SelectionContextEnum.TargetSlot ? 4 : 1;
            selectionFilters = new List<SelectionFilterEnum>();
            if (context == SelectionContextEnum.TargetSlot)
                selectionFilters.Add(SelectionFilterEnum.kPartEdgeFilter);
            else
                selectionFilters.Add(SelectionFilterEnum.kPartEdgeCircularFilter);
            if (context == SelectionContextEnum.TargetFace)
                selectionFilters.Add(SelectionFilterEnum.kPartFacePlanarFilter);

            interactionEvents = app.CommandManager.CreateInteractionEvents();
            interactionEvents.StatusBarText = prompt;
            selectEvents = interactionEvents.SelectEvents;
            foreach (SelectionFilterEnum filter in selectionFilters)
                selectEvents.AddSelectionFilter(filter);
            try
            {
                buttonDefinition = (ButtonDefinition)app.CommandManager.ControlDefinitions["cSelect:Weiter"];
            }
            catch
            {
                buttonDefinition = app.CommandManager.ControlDefinitions.AddButtonDefinition("Weiter", "cSelect:Weiter", CommandTypesEnum.kQueryOnlyCmdType);
            }
            userInputEvents = app.CommandManager.UserInputEvents;
            selectEvents.OnPreSelect += ICommandEventsInterceptor3_PreSelect;
            selectEvents.OnSelect += ProcessClick;
            interactionEvents.OnTerminate += EndSelection;
            buttonDefinition.OnExecute += Button_OnExecute2;
            userInputEvents.OnActivateCommand += UndoAbfangen;

            undo = false;
            buttonWeiterGeklickt = false;
            bStillSelecting = true;
            interactionEvents.Start();
            while (bStillSelecting)
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }

            selectEvents.OnPreSelect -= ICommandEventsInterceptor3_PreSelect;
            selectEvents.OnSelect -= ProcessClick;
            interactionEvents.OnTerminate -= EndSelection;
            buttonDefinition.OnExecute -= Button_OnExecute2;
            userInputEvents.OnActivateCommand -= UndoAbfangen;
            interactionEvents.Stop();
            if (!buttonWeiterGeklickt)
                selectEvents.ResetSelections();
            return selectEvents.SelectedEntities;
        }

        /// <summary>The host's undo while picking ends the selection as an undo request, if the run has placed something.</summary>
        private void UndoAbfangen(string CommandName, NameValueMap Context)
        {
            if (CommandName != "AppUndoCmd" || !(invApp.ActiveDocument is AssemblyDocument assembly))
                return;
            if (assembly.ComponentDefinition.Occurrences.Count <= undoUntergrenze)
                return;
            undo = true;
            EndSelection();
        }

        /// <summary>
        /// Decides while the user hovers whether the entity may be highlighted; any one of the
        /// active filters can allow it, and none can take it back.
        /// </summary>
        void ICommandEventsInterceptor3_PreSelect(
           ref object Entity,
           out bool DoHighlight,
           ref ObjectCollection MoreEntities,
           SelectionDeviceEnum SelectionDevice,
           Point ModelPosition,
           Point2d ViewPosition,
           Inventor.View View)
        {
            DoHighlight = false;
            foreach (SelectionFilterEnum filter in selectionFilters)
            {
                switch (filter)
                {
                    case SelectionFilterEnum.kPartFeatureFilter:
                    case SelectionFilterEnum.kAssemblyFeatureFilter:
                        // The proxy check must come first, because a proxy may also pass the
                        // HoleFeature test; proxies are only highlighted when the active document
                        // is a part document.
                        if (Entity is HoleFeatureProxy)
                        {
                            if (invApp.ActiveDocument.DocumentType == DocumentTypeEnum.kPartDocumentObject)
                                DoHighlight = true;
                        }
                        else if (Entity is HoleFeature)
                            DoHighlight = true;
                        break;
                    case SelectionFilterEnum.kSketchPointFilter:
                        // Plain sketch points are always allowed; sketch point proxies only inside
                        // a part document.
                        if (!(Entity is SketchPointProxy) || invApp.ActiveDocument.DocumentType == DocumentTypeEnum.kPartDocumentObject)
                            DoHighlight = true;
                        break;
                    case SelectionFilterEnum.kPartEdgeFilter:
                        if (Entity is Edge)
                            DoHighlight = true;
                        break;
                    case SelectionFilterEnum.kPartEdgeCircularFilter:
                        if (Entity is Edge edge && edge.CurveType != CurveTypeEnum.kLineSegmentCurve)
                            DoHighlight = true;
                        break;
                    case SelectionFilterEnum.kPartFacePlanarFilter:
                        if (Entity is Face face && face.Geometry is Plane)
                            DoHighlight = true;
                        break;
                    default:
                        break;
                }
            }
        }

        private void ProcessClick(ObjectsEnumerator itemsEnum, SelectionDeviceEnum deviceEnum, Point modelPosition, Point2d modelViewPosition, Inventor.View viewObj)
        {
            // Without finish-on-click a click keeps the selection running until a button ends it.
            if (bFinishOnClick == true && selectEvents.SelectedEntities.Count >= anzahlObjekte)
                Button_Weiter();
        }

        public Boolean buttonWeiterGeklickt = false;

        public bool bStillSelecting;
        /// <summary> Selected eine Bohrung oder mehrere. false = die Methode ist fertig </summary>
        void EndSelection()
        {
            bStillSelecting = false;
            interactionEvents.Stop();
        }



        // Define a handler for the OnExecute event for the custom button.
        private void Button_OnExecute2(NameValueMap Context)
        {
            // Ending the selection and recording the choice belong together: bStillSelecting false
            // with buttonWeiterGeklickt true means continue, with false it means cancel.
            EndSelection();
            buttonWeiterGeklickt = true;
        }



        private void Button_Abbruch()
        {
            EndSelection();
            buttonWeiterGeklickt = false;
        }

        private void Button_Weiter()
        {
            EndSelection();
            buttonWeiterGeklickt = true;
        }




        [DllImport("user32.dll")]
        public static extern Int32 SetForegroundWindow(IntPtr hwnd);


        private bool bActive = true;

        Inventor.Application invApp;
        bool bFinishOnClick;
        InteractionEvents interactionEvents;
        SelectEvents selectEvents;
        UserInputEvents userInputEvents;
        CommandBar commandBar;
        List<SelectionFilterEnum> selectionFilters;
        ButtonDefinition buttonDefinition;

        /// <summary>
        /// Counts processes whose name is exactly "Inventor"; the comparison is case-sensitive and
        /// zero means no instance is running.
        /// </summary>
        int CountInventorInstances()
        {
            Process[] processlist = Process.GetProcesses();
            int i = 0;

            for (int j = 0; j < processlist.Length; ++j)
            {
                if (processlist[j].ProcessName == "Inventor")
                    ++i;
            }

            return i;
        }

    }

}
