// A stand-in for Autodesk Inventor: its main window. It activates the add-in, as Inventor does at
// start-up, and shows one button for each control the add-in put on a ribbon panel.
using System.Windows.Forms;
using TabSlotPro;

namespace InventorStandIn
{
    public class MainWindow : Form
    {
        public readonly Application InventorApplication;
        private readonly AddInServer _addIn = new AddInServer();

        public MainWindow()
        {
            Text = "Inventor stand-in";
            ClientSize = new System.Drawing.Size(480, 240);

            FlowLayoutPanel controls = new FlowLayoutPanel() { Dock = DockStyle.Fill, Padding = new Padding(12) };
            Controls.Add(controls);

            InventorApplication = new Application(this);
            // Activate always gets true for firstTime here, while Inventor passes true only on the
            // first load after the add-in is installed.
            _addIn.Activate(new ApplicationAddInSite(InventorApplication), true);

            foreach (Ribbon ribbon in ((Ribbons)InventorApplication.UserInterfaceManager.Ribbons).All)
                foreach (RibbonTab tab in ((RibbonTabs)ribbon.RibbonTabs).All)
                    foreach (RibbonPanel panel in ((RibbonPanels)tab.RibbonPanels).All)
                        foreach (CommandControl control in ((CommandControls)panel.CommandControls).All)
                        {
                            ButtonDefinition definition = control.ButtonDefinition;
                            Button button = new Button()
                            {
                                Text = ribbon.Name + " > " + panel.DisplayName + " > " + definition.DisplayName,
                                AutoSize = true
                            };
                            button.Click += delegate { definition.Execute(); };
                            controls.Controls.Add(button);
                        }

            FormClosed += delegate { _addIn.Deactivate(); };
        }
    }
}
