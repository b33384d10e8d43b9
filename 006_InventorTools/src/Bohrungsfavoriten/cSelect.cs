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
                    default:
                        break;
                }
            }
        }

        private void ProcessClick(ObjectsEnumerator itemsEnum, SelectionDeviceEnum deviceEnum, Point modelPosition, Point2d modelViewPosition, Inventor.View viewObj)
        {
            // Without finish-on-click a click keeps the selection running until a button ends it.
            if (bFinishOnClick == true)
                bStillSelecting = false;
        }

        public Boolean buttonWeiterGeklickt = false;

        public bool bStillSelecting;
        /// <summary> Selected eine Bohrung oder mehrere. false = die Methode ist fertig </summary>
        void EndSelection()
        {
            bStillSelecting = false;
        }



        // Define a handler for the OnExecute event for the custom button.
        private void Button_OnExecute2(NameValueMap Context)
        {
            // Ending the selection and recording the choice belong together: bStillSelecting false
            // with buttonWeiterGeklickt true means continue, with false it means cancel.
            bStillSelecting = false;
            buttonWeiterGeklickt = true;
        }



        private void Button_Abbruch()
        {
            bStillSelecting = false;
            buttonWeiterGeklickt = false;
        }

        private void Button_Weiter()
        {
            bStillSelecting = false;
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
