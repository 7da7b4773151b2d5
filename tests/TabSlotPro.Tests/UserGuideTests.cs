using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using InventorStandIn;
using TabSlotPro;
using Xunit;

namespace TabSlotPro.Tests
{
    /// <summary>
    /// Both tests use Windows Forms, so they stay in one class and never run at the same time.
    /// </summary>
    public class UserGuideTests
    {
        [Fact]
        public void UserGuideButtonOnThePartAndAssemblyToolsTabsOpensTheGuideModally()
        {
            using (MainWindow window = new MainWindow())
            {
                foreach (string ribbonName in new[] { "Part", "Assembly" })
                {
                    Inventor.RibbonTab tools = window.InventorApplication.UserInterfaceManager.Ribbons[ribbonName].RibbonTabs["id_TabTools"];
                    // Single fails if the add-in put no panel, or more than one, on this tab, so
                    // exactly one TabSlotPro panel per ribbon is required.
                    RibbonPanel panel = ((RibbonPanels)tools.RibbonPanels).All.Single();
                    Assert.Equal("TabSlotPro", panel.DisplayName);
                    Assert.Equal("User Guide", ((CommandControls)panel.CommandControls).All.Single().ButtonDefinition.DisplayName);
                }
                // Controls[0] is the flow panel holding the buttons. Their text is ribbon, panel
                // and definition joined by " > ", as MainWindow builds it.
                Button partButton = window.Controls[0].Controls.Cast<Button>().Single(b => b.Text == "Part > TabSlotPro > User Guide");

                bool modal = false;
                string[] pages = null;
                int ticks = 0;
                // PerformClick below blocks while the modal guide runs its own message loop. This
                // Windows Forms timer ticks inside that loop, so only it can inspect and close the
                // guide.
                Timer timer = new Timer() { Interval = 100 };
                timer.Tick += delegate
                {
                    WorkflowHelpForm guide = System.Windows.Forms.Application.OpenForms.OfType<WorkflowHelpForm>().FirstOrDefault();
                    if (guide == null) return;
                    // Counts the ticks that found the guide open. The first reads it and clicks
                    // Close, and any later one means the dialog outlived Close.
                    if (++ticks > 1)
                    {
                        // Close did not end the dialog: end it here so the test fails instead of hanging.
                        guide.Dispose();
                        return;
                    }
                    // Modal is true only for a form shown with ShowDialog.
                    modal = guide.Modal;
                    pages = guide.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
                    guide.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Button>()).Single(b => b.Text == "Close").PerformClick();
                };

                window.Show();
                timer.Start();
                partButton.PerformClick();
                // When PerformClick returns, the dialog has ended, and disposing the timer stops
                // further ticks.
                timer.Dispose();

                Assert.True(modal);
                Assert.Equal(new[] { "Quick Start", "Parameters", "Geometry", "Options", "Preview & Create", "License", "Troubleshooting" }, pages);
                // Exactly one tick saw the guide, so Close alone ended the dialog.
                Assert.Equal(1, ticks);
                Assert.Empty(System.Windows.Forms.Application.OpenForms.OfType<WorkflowHelpForm>());
                window.Close();
            }
        }

        [Fact]
        public void FormatGuideStylesLinesByTheirMarkers()
        {
            // Read before the form is shown: Mono's RichTextBox drops the styles once it has a handle.
            using (WorkflowHelpForm guide = new WorkflowHelpForm())
            {
                // Each page's first control is cast to RichTextBox. The topics keep the page
                // order, so topics[0] is Quick Start, topics[1] Parameters and topics[2] Geometry.
                RichTextBox[] topics = guide.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Select(p => (RichTextBox)p.Controls[0]).ToArray();

                AssertLineStyle(topics[0], "# QUICK START", 16F, FontStyle.Bold, Color.FromArgb(31, 78, 121));
                AssertLineStyle(topics[0], "## 1. Open the correct document", 11F, FontStyle.Bold, Color.FromArgb(0, 120, 212));
                AssertLineStyle(topics[0], "IMPORTANT: Always inspect", 10F, FontStyle.Bold, Color.DarkOrange);
                AssertLineStyle(topics[1], "TIP: If the operation", 10F, FontStyle.Bold, Color.DarkOrange);
                // A numbered line with no marker stays regular 10-point in the box's own
                // ForeColor.
                AssertLineStyle(topics[2], "1. Tab Edge", 10F, FontStyle.Regular, topics[2].ForeColor);
            }
        }

        private static void AssertLineStyle(RichTextBox box, string lineStart, float size, FontStyle style, Color color)
        {
            // Selects only the given start of the first matching line. If the text is missing,
            // IndexOf gives -1 and Select throws for a negative start.
            box.Select(box.Text.IndexOf(lineStart), lineStart.Length);
            Assert.Equal(size, box.SelectionFont.Size);
            Assert.Equal(style, box.SelectionFont.Style);
            // Colours are compared by ARGB value because Color equality also compares names, so
            // Color.DarkOrange would not equal the same colour read back from the box.
            Assert.Equal(color.ToArgb(), box.SelectionColor.ToArgb());
        }
    }
}
