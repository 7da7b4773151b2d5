/*
 * Builds a read-only, dialog-style user guide. The constructor sets the window properties, then
 * BuildLayout assembles a coloured header, a tab control with one page per topic, and a footer
 * holding Close. Each topic's text comes from a static method. CreateTopic places that text in a
 * read-only RichTextBox, and FormatGuide scans it line by line, styling lines that begin with "#
 * ", "## ", "TIP:" or "IMPORTANT:". The two colour fields are shared by the header and the text
 * styling.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TabSlotPro
{
    public sealed class WorkflowHelpForm : Form
    {
        /// <summary>
        /// accent colours "## " lines. heading colours both the header panel and "# " lines, so
        /// changing heading changes both.
        /// </summary>
        private readonly Color accent = Color.FromArgb(0, 120, 212);
        private readonly Color heading = Color.FromArgb(31, 78, 121);

        /// <summary>
        /// ClientSize is set before BuildLayout because the Close button's first position is
        /// computed from ClientSize.Width. Font is set first as well, so child controls that have
        /// no font of their own inherit Segoe UI 9.
        /// </summary>
        public WorkflowHelpForm()
        {
            Text = "TabSlotPro v1.9.0 - User Guide";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.Sizable;
            MinimumSize = new Size(820, 620);
            ClientSize = new Size(920, 690);
            ShowInTaskbar = false;
            BackColor = SystemColors.Window;
            Font = new Font("Segoe UI", 9F);

            BuildLayout();
        }

        private void BuildLayout()
        {
            // Fixed height of 82, sized to hold the title at y 12 and the subtitle at y 52.
            Panel header = new Panel()
            {
                Dock = DockStyle.Top,
                Height = 82,
                BackColor = heading
            };

            var title = new Label()
            {
                Text = "TabSlotPro User Guide",
                ForeColor = Color.White,
                Font = new Font("Segoe UI", 20F, FontStyle.Bold),
                AutoSize = true,
                Location = new Point(22, 12)
            };
            header.Controls.Add(title);

            var subtitle = new Label()
            {
                Text = "Creating matching tabs and slots in Autodesk Inventor",
                ForeColor = Color.FromArgb(220, 235, 248),
                Font = new Font("Segoe UI", 10F),
                AutoSize = true,
                Location = new Point(25, 52)
            };
            header.Controls.Add(subtitle);

            // Multiline is false, so all seven topic tabs stay on one row and scroll arrows appear
            // when they do not fit.
            TabControl tabs = new TabControl()
            {
                Dock = DockStyle.Fill,
                Padding = new Point(12, 6),
                Multiline = false
            };

            // Tabs appear in the order they are added here.
            tabs.TabPages.Add(CreateTopic("Quick Start", QuickStart()));
            tabs.TabPages.Add(CreateTopic("Parameters", Parameters()));
            tabs.TabPages.Add(CreateTopic("Geometry", Geometry()));
            tabs.TabPages.Add(CreateTopic("Options", Options()));
            tabs.TabPages.Add(CreateTopic("Preview & Create", PreviewAndCreate()));
            tabs.TabPages.Add(CreateTopic("License", LicenseHelp()));
            tabs.TabPages.Add(CreateTopic("Troubleshooting", Troubleshooting()));

            Panel footer = new Panel()
            {
                Dock = DockStyle.Bottom,
                Height = 56,
                BackColor = Color.FromArgb(246, 248, 250)
            };

            // Initial Left is 920 - 132 = 788. DialogResult OK makes a click close the form when
            // it is shown with ShowDialog.
            Button close = new Button()
            {
                Text = "Close",
                DialogResult = DialogResult.OK,
                Size = new Size(110, 32),
                Anchor = AnchorStyles.Top | AnchorStyles.Right,
                Location = new Point(ClientSize.Width - 132, 12)
            };
            // Keeps a 22-pixel right margin whenever the footer resizes. At a width of 920, 920 -
            // 110 - 22 = 788, the same as the initial position.
            footer.Resize += delegate
            {
                close.Left = footer.ClientSize.Width - close.Width - 22;
            };
            footer.Controls.Add(close);

            // Docking is laid out in reverse add order. The header (added last) claims the top
            // first, then the footer claims the bottom, and the Fill tab control gets whatever
            // space remains. Reordering these calls makes the areas overlap.
            Controls.Add(tabs);
            Controls.Add(footer);
            Controls.Add(header);

            // Both Enter and Escape trigger the same Close button.
            AcceptButton = close;
            CancelButton = close;
        }

        /// <summary>
        /// Text is assigned in the initializer before FormatGuide runs. Setting Text again later
        /// would discard the styling.
        /// </summary>
        private TabPage CreateTopic(string title, string text)
        {
            TabPage page = new TabPage(title)
            {
                BackColor = SystemColors.Window,
                Padding = new Padding(16)
            };

            RichTextBox guide = new RichTextBox()
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                BorderStyle = BorderStyle.None,
                BackColor = SystemColors.Window,
                Font = new Font("Segoe UI", 10F),
                DetectUrls = true,
                ScrollBars = RichTextBoxScrollBars.Vertical,
                Text = text
            };

            FormatGuide(guide);
            page.Controls.Add(guide);

            return page;
        }

        /// <summary>
        /// Walks the text one '\n'-delimited line at a time. Each selection covers the line without
        /// its newline, and start then moves past the newline. For "# A\n\nB", the code selects 0–3
        /// and styles it, skips the empty line at 4, and leaves "B" at 5 plain. TrimEnd('\r')
        /// affects only the prefix test, not the selected range.
        /// </summary>
        private void FormatGuide(RichTextBox guide)
        {
            int start = 0;

            while (start < guide.TextLength)
            {
                int end = guide.Text.IndexOf('\n', start);
                // The last line has no trailing '\n', so IndexOf returns -1 and the line runs to
                // the end of the text.
                if (end < 0) end = guide.TextLength;

                string line = guide.Text.Substring(start, end - start).TrimEnd('\r');

                // "## " lines never match here because their second character is '#'. The order of
                // these checks therefore does not matter.
                if (line.StartsWith("# "))
                {
                    guide.Select(start, end - start);
                    guide.SelectionFont = new Font("Segoe UI", 16F, FontStyle.Bold);
                    guide.SelectionColor = heading;
                }
                else if (line.StartsWith("## "))
                {
                    guide.Select(start, end - start);
                    guide.SelectionFont = new Font("Segoe UI", 11F, FontStyle.Bold);
                    guide.SelectionColor = accent;
                }
                else if (line.StartsWith("TIP:") || line.StartsWith("IMPORTANT:"))
                {
                    guide.Select(start, end - start);
                    guide.SelectionFont = new Font("Segoe UI", 10F, FontStyle.Bold);
                    guide.SelectionColor = Color.DarkOrange;
                }

                start = end + 1;
            }

            // Clears the last selection so the page opens with no text highlighted and the caret
            // at the start.
            guide.Select(0, 0);
        }

        /// <summary>
        /// Lines beginning "## 1." and so on are styled as subheadings. The closing IMPORTANT line
        /// ends without '\n' and is handled by the end-of-text branch.
        /// </summary>
        private static string QuickStart()
        {
            return
"# QUICK START\n\n" +
"Use this workflow when two sheet-metal bodies meet and you want matching tabs and slots.\n\n" +

"## 1. Open the correct document\n" +
"Open an Inventor Part or Assembly containing the tab body and the mating slot body. Save the document before creating features.\n\n" +

"## 2. Set the basic dimensions\n" +
"Enter the Number of Tabs, Tab Width, Slot Clearance, and Tab Length Adjustment. Select a Tab Placement mode and enter the enabled offset or gap values.\n\n" +

"## 3. Choose the features\n" +
"Enable Create Tabs and Create Slots. Enable Chamfer Tabs, Tab Relief Cut, or Dog Bones only when required.\n\n" +

"## 4. Select the geometry\n" +
"Click Select beside Tab Edge, then Tab Face, then Slot Face. The status indicators turn green when each selection is accepted.\n\n" +

"## 5. Inspect the preview\n" +
"Keep Preview enabled and confirm that the tabs point toward the mating body and that every slot is on the correct face.\n\n" +

"## 6. Create the features\n" +
"Click Apply to create features while keeping the window open, or OK to create them and close the window. Click Close to exit without creating the pending preview.\n\n" +

"IMPORTANT: Always inspect the preview before applying the operation.";
        }

        /// <summary>
        /// Field and mode names in this text are plain strings. Renaming a dialog control or
        /// placement mode does not update them.
        /// </summary>
        private static string Parameters()
        {
            return
"# PARAMETERS AND PLACEMENT\n\n" +

"## Number of Tabs\n" +
"Controls how many matching tab-and-slot positions are created along the selected edge.\n\n" +

"## Tab Width (mm)\n" +
"The width of each tab measured along the selected Tab Edge.\n\n" +

"## Slot Clearance (mm)\n" +
"Adds clearance around the slot so the parts can assemble. Increase it for processes with larger cutting tolerances.\n\n" +

"## Tab Length Adjust (mm)\n" +
"Changes how far the tab extends through the mating material. Positive values lengthen the tab; negative values shorten it. The result must remain greater than zero.\n\n" +

"## Start Offset and End Offset\n" +
"Offsets reserve space between the end of the selected edge and the tab pattern. Grey fields are calculated or not used by the selected placement mode.\n\n" +

"## Tab Gap\n" +
"The clear distance between neighbouring tabs. It stays visible at all times. It is greyed out for Equally Spaced because the gap is calculated automatically.\n\n" +

"## Placement modes\n" +
"Offset from Start: uses Start Offset and Tab Gap.\n\n" +
"Offset from End: uses End Offset and Tab Gap.\n\n" +
"Centered: centres the complete tab group and uses Tab Gap.\n\n" +
"Equally Spaced: uses Start Offset and End Offset; Tab Gap is calculated from the available length.\n\n" +

"TIP: If the operation reports that the tabs exceed the edge length, reduce the tab count, tab width, gap, or offsets.";
        }

        /// <summary>
        /// The numbered "1. Tab Edge" lines match no markup prefix, so they stay in body style.
        /// </summary>
        private static string Geometry()
        {
            return
"# SELECTING GEOMETRY\n\n" +

"## Tab Edge\n" +
"Select a straight edge on the body that will receive the tabs. Its direction and length determine the pattern positions.\n\n" +

"## Tab Face\n" +
"Select the planar face belonging to the tab body. Tabs are joined to this body and extend from this face.\n\n" +

"## Slot Face\n" +
"Select the planar face on the mating body. Matching slots are cut through this body.\n\n" +

"## Recommended selection order\n" +
"1. Tab Edge\n2. Tab Face\n3. Slot Face\n\n" +

"The dialog may temporarily yield focus to Inventor while you select geometry. A green indicator means the selection is valid; a red indicator means it is missing or invalid.\n\n" +

"TIP: Zoom in and use Inventor's selection filters if faces or edges are difficult to pick.\n\n" +

"IMPORTANT: The selected faces should be planar, and the chosen bodies should be positioned as they will be assembled.";
        }

        /// <summary>
        /// A blank line follows each body paragraph, so consecutive "## " headings stay visually
        /// separated.
        /// </summary>
        private static string Options()
        {
            return
"# TAB AND SLOT OPTIONS\n\n" +

"## Create Tabs\n" +
"Creates the protruding tab features on the selected Tab Face.\n\n" +

"## Create Slots\n" +
"Cuts matching slot features into the selected Slot Face.\n\n" +

"You may enable either option individually, but enabling both produces a matching set in one operation.\n\n" +

"## Chamfer Tabs\n" +
"Adds chamfers to the tab ends to help guide parts into their slots during assembly.\n\n" +

"## Tab Relief Cut\n" +
"Creates circular relief cuts at the tab roots. Enter a positive relief diameter in millimetres.\n\n" +

"## Dog Bones\n" +
"Adds dog-bone relief to slot corners. This is useful for CNC routers whose round tools cannot produce sharp internal corners. Enter a diameter appropriate for the cutting tool.\n\n" +

"TIP: Do not enable relief options unless the manufacturing process requires them.";
        }

        /// <summary>
        /// The bullet lines and "Before applying, confirm:" match no prefix and render as plain
        /// text.
        /// </summary>
        private static string PreviewAndCreate()
        {
            return
"# PREVIEWING AND CREATING FEATURES\n\n" +

"## Preview\n" +
"Green means live preview is enabled. Parameter and geometry changes update the temporary result. Click Preview to turn it off when working with a complex model.\n\n" +

"The preview is temporary. It is removed if the dialog closes without applying the operation.\n\n" +

"## Apply\n" +
"Creates the selected features and keeps TabSlotPro open so you can create another set.\n\n" +

"## OK\n" +
"Creates the selected features and closes TabSlotPro after successful completion.\n\n" +

"## Close or Escape\n" +
"Closes the window and clears the current preview and selection highlights.\n\n" +

"Before applying, confirm:\n" +
"• All required geometry indicators are green.\n" +
"• Tabs are positioned along the correct edge.\n" +
"• Slots appear on the correct mating face.\n" +
"• Clearance and relief sizes suit the manufacturing process.\n" +
"• The tab pattern does not exceed the usable edge length.";
        }

        /// <summary>
        /// The day counts and code names here are display text only. Nothing in this form reads or
        /// enforces them.
        /// </summary>
        private static string LicenseHelp()
        {
            return
"# TRIAL AND LICENSE ACTIVATION\n\n" +

"## 25-day trial\n" +
"The trial begins on first use. The remaining days appear below the TabSlotPro contact email. It is orange from 25 through 11 days and red for the final 10 days.\n\n" +

"When the trial expires, feature creation is locked and TabSlotPro asks you to buy a license.\n\n" +

"## Activating a one-year license\n" +
"1. Open the activation window.\n" +
"2. Click Copy beside the Computer Code.\n" +
"3. Email the Computer Code to the license supplier.\n" +
"4. Paste the returned TSP1 activation code into the Activation Code box.\n" +
"5. Click Activate.\n\n" +

"Activation is offline. A code is valid only for the computer code for which it was issued.\n\n" +

"## Renewal\n" +
"TabSlotPro begins reminding you 30 days before an annual license expires. Request a renewal code using the same Computer Code and paste it into the activation window. The renewal must have a later expiry date than the current license.\n\n" +

"IMPORTANT: Major hardware or Windows identity changes may change the Computer Code. Contact the license supplier if that happens.";
        }

        /// <summary>
        /// The final section ends without a TIP or IMPORTANT line, so only the heading styles apply
        /// on this page.
        /// </summary>
        private static string Troubleshooting()
        {
            return
"# TROUBLESHOOTING\n\n" +

"## A geometry indicator stays red\n" +
"Confirm that the Tab Edge is straight and both selected faces are planar. Re-select the item on the correct body.\n\n" +

"## The preview points in the wrong direction\n" +
"Clear the geometry and select the opposite face or the intended edge orientation. Verify which body is the tab body and which is the slot body.\n\n" +

"## Tabs or gaps exceed the edge length\n" +
"Reduce the tab count, tab width, Tab Gap, Start Offset, or End Offset. For Equally Spaced mode, ensure enough usable edge length remains after both offsets.\n\n" +

"## A disabled field cannot be edited\n" +
"Grey fields are not required for the selected placement mode. Choose another Tab Placement mode if you need direct control of that value.\n\n" +

"## Dog bones or relief cuts fail\n" +
"Use a positive diameter smaller than the surrounding feature. Confirm that the selected faces and bodies can support the requested cut.\n\n" +

"## The add-in is locked\n" +
"Open the activation window. If the trial expired, purchase a license. If an annual license expired, request a renewal code.\n\n" +

"## Inventor does not show TabSlotPro\n" +
"Restart Inventor after installation. Check Inventor's Add-In Manager and confirm TabSlotPro is loaded. Re-run the installer if the add-in files are missing.\n\n" +

"## Before reporting a problem\n" +
"Record the Inventor version, TabSlotPro version, exact error message, active placement mode, parameter values, and a screenshot of the selected geometry.";
        }
    }
}
