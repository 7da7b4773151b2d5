// A stand-in for Autodesk Inventor: its start, which opens the main window with the add-in loaded.
using System;

namespace InventorStandIn
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.Run(new MainWindow());
        }
    }
}
