/*
 * Serves as the Inventor add-in entry point: activation stores the host application and builds a
 * ribbon through RibbonUI, deactivation clears the stored application, and commands and automation
 * go unhandled.
 */
using System;
using Inventor;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TabSlotPro
{
    [ComVisible(true)]
    [Guid("fd6099e0-a16c-4ab5-9709-42f80d310350")]
    public class AddInServer : Inventor.ApplicationAddInServer
    {
        private Inventor.Application _inventorApplication;
        private RibbonUI _ribbonUI;

        public void Activate(ApplicationAddInSite addInSiteObject, bool firstTime)
        {
            _inventorApplication = addInSiteObject.Application;
            // The ribbon is built on every activation, whether or not firstTime is set, because
            // the firstTime flag is never checked.
            _ribbonUI = new RibbonUI(_inventorApplication);
            _ribbonUI.CreateRibbon();
        }

        public void Deactivate()
        {
            _inventorApplication = null;
        }

        public void ExecuteCommand(int CommandID) { }

        public object Automation
        {
            get { return null; }
        }
    }
}
