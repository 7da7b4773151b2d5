// A stand-in for Autodesk Inventor: the Application object that Inventor hands to its add-ins.
using System;
using System.Windows.Forms;

namespace InventorStandIn
{
    public class Application : Inventor.Application
    {
        private readonly Form _mainWindow;
        private readonly CommandManager _commandManager = new CommandManager();
        private readonly UserInterfaceManager _userInterfaceManager = new UserInterfaceManager();

        public Application(Form mainWindow)
        {
            _mainWindow = mainWindow;
        }

        public Inventor.ObjectTypeEnum Type
        {
            get { return Inventor.ObjectTypeEnum.kApplicationObject; }
        }

        // No job of the add-in reaches these, so the stand-in has no documents or geometry.
        public Inventor.TransactionManager TransactionManager
        {
            get { throw new NotSupportedException(); }
        }

        public Inventor.TransientGeometry TransientGeometry
        {
            get { throw new NotSupportedException(); }
        }

        public Inventor.TransientObjects TransientObjects
        {
            get { throw new NotSupportedException(); }
        }

        public Inventor.TransientBRep TransientBRep
        {
            get { throw new NotSupportedException(); }
        }

        public Inventor._Document ActiveDocument
        {
            get { throw new NotSupportedException(); }
        }

        public Inventor.View ActiveView
        {
            get { throw new NotSupportedException(); }
        }

        public int MainFrameHWND
        {
            get { return _mainWindow.Handle.ToInt32(); }
        }

        public Inventor.CommandManager CommandManager
        {
            get { return _commandManager; }
        }

        public Inventor.UserInterfaceManager UserInterfaceManager
        {
            get { return _userInterfaceManager; }
        }
    }

    public class ApplicationAddInSite : Inventor.ApplicationAddInSite
    {
        private readonly Application _application;

        public ApplicationAddInSite(Application application)
        {
            _application = application;
        }

        public Inventor.Application Application
        {
            get { return _application; }
        }
    }
}
