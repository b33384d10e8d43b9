using System;
using System.Runtime.InteropServices;
using Inventor;
using iProperties = Inventor.Property;
using iPropertySets = Inventor.PropertySets;


namespace  ITiPropertyBrowser
{
    /// <summary>
    /// This is the primary AddIn Server class that implements the ApplicationAddInServer interface
    /// that all Inventor AddIns are required to implement. The communication between Inventor and
    /// the AddIn is via the methods on this interface. 
    /// </summary>
    [GuidAttribute("072ca1dc-8ba0-46d7-9cf0-c8ccc1cb711a")]
    public class StandardAddInServer : Inventor.ApplicationAddInServer
    {
        string clientId = "{fbb3f280-6753-488f-8cfe-c57517f74122}";

        // Inventor application object.
        private Inventor.Application _inventorApplication;

        private frmIPropBrowser _frmIPropBrowser;


        #region ApplicationAddInServer Members

        public StandardAddInServer()
        {
        }

        /// <summary>
        /// Every later step depends on the licence check, so a failing or throwing check leaves the
        /// add-in loaded but with no panel and no application reference.
        /// </summary>
        public void Activate(Inventor.ApplicationAddInSite addInSiteObject, bool firstTime)
        {
            bool AddinOK = false;
            try
            {
                // Client-Id controll
                AddinOK = WMIFuncs.CheckPCLicense(
                    WMIFuncs.GetPCProcessorAndMACAdress("-"),
                    "LICENSE_PUBLIC_KEY",
                    clientId, 
                    "");

            }
            catch
            {
            }

            if (!AddinOK)
            {
                return;
            }

            // This method is called by Inventor when it loads the addin.
            // The AddInSiteObject provides access to the Inventor Application object.
            // The FirstTime flag indicates if the addin is loaded for the first time.

            // Initialize AddIn members.
            _inventorApplication = addInSiteObject.Application;

            // The form and dockable window are created only on the first load; later activations
            // only refresh the application reference.
            if (firstTime)
            {
                _frmIPropBrowser = new frmIPropBrowser(_inventorApplication);

                // Build the internal window name from the Guid attribute of this class.
                string attrValue = "{" + ((GuidAttribute)System.Attribute.GetCustomAttribute(typeof(StandardAddInServer), typeof(GuidAttribute))).Value + "}";

                DockableWindow _dockWindow;
                _dockWindow = _inventorApplication.UserInterfaceManager.DockableWindows.Add(attrValue, "iPropertyBrowser", "iPropertyBrowser");

                _dockWindow.AddChild(_frmIPropBrowser.Handle);

                // Default docking and size apply only until the user has customised the window, so
                // a user's own layout is kept.
                if (!_dockWindow.IsCustomized)
                {
                    _dockWindow.DockingState = Inventor.DockingStateEnum.kDockLeft;
                    _dockWindow.Move(50, 50, 200, 300);
                }

                _dockWindow.ShowVisibilityCheckBox = true;
                _dockWindow.SetMinimumSize(200, 300);

                _frmIPropBrowser.Show();
            }
        }

        public void Deactivate()
        {
            // This method is called by Inventor when the AddIn is unloaded.
            // The AddIn will be unloaded either manually by the user or
            // when the Inventor session is terminated.

            // Release objects.
            if (_inventorApplication != null)
            {
                // The application COM reference is released explicitly; the forced collection that
                // follows finalises any remaining runtime wrappers before unload.
                Marshal.ReleaseComObject(_inventorApplication);
            }
            _inventorApplication = null;

            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        public void ExecuteCommand(int commandID)
        {
            // Note:this method is now obsolete, you should use the
            // ControlDefinition functionality for implementing commands.
        }
        
        public object Automation
        {
            // This property is provided to allow the AddIn to expose an API 
            // of its own to other programs. Typically, this  would be done by
            // implementing the AddIn's API interface in a class and returning 
            // that class object through this property.

            get
            {
                return null;
            }
        }

        #endregion


    }
}
