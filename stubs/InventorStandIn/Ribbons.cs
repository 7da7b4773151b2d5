// A stand-in for Autodesk Inventor: its ribbons, their tabs, and the panels and controls that
// add-ins put on them.
using System;
using System.Collections.Generic;

namespace InventorStandIn
{
    public class UserInterfaceManager : Inventor.UserInterfaceManager
    {
        private readonly Ribbons _ribbons = new Ribbons();

        public Inventor.Ribbons Ribbons
        {
            get { return _ribbons; }
        }
    }

    public class Ribbons : Inventor.Ribbons
    {
        /// <summary>
        /// Only these four ribbons exist, each with just the tools and add-ins tabs, where Inventor
        /// has many more tabs.
        /// </summary>
        public readonly List<Ribbon> All = new List<Ribbon>
        {
            new Ribbon("ZeroDoc"), new Ribbon("Part"), new Ribbon("Assembly"), new Ribbon("Drawing")
        };

        public Inventor.Ribbon this[object Index]
        {
            get
            {
                Ribbon ribbon = All.Find(r => r.Name == (string)Index);
                if (ribbon == null) throw new ArgumentException("No ribbon is named " + Index);
                return ribbon;
            }
        }
    }

    public class Ribbon : Inventor.Ribbon
    {
        public readonly string Name;
        private readonly RibbonTabs _ribbonTabs = new RibbonTabs();

        public Ribbon(string name)
        {
            Name = name;
        }

        public Inventor.RibbonTabs RibbonTabs
        {
            get { return _ribbonTabs; }
        }
    }

    public class RibbonTabs : Inventor.RibbonTabs
    {
        public readonly List<RibbonTab> All = new List<RibbonTab>
        {
            new RibbonTab("id_TabTools"), new RibbonTab("id_AddInsTab")
        };

        public Inventor.RibbonTab this[object Index]
        {
            get
            {
                RibbonTab tab = All.Find(t => t.Id == (string)Index);
                if (tab == null) throw new ArgumentException("No ribbon tab has the id " + Index);
                return tab;
            }
        }
    }

    public class RibbonTab : Inventor.RibbonTab
    {
        public readonly string Id;
        private readonly RibbonPanels _ribbonPanels = new RibbonPanels();

        public RibbonTab(string id)
        {
            Id = id;
        }

        public Inventor.RibbonPanels RibbonPanels
        {
            get { return _ribbonPanels; }
        }
    }

    public class RibbonPanels : Inventor.RibbonPanels
    {
        public readonly List<RibbonPanel> All = new List<RibbonPanel>();

        public Inventor.RibbonPanel Add(string DisplayName, string InternalName, string ClientId, string TargetPanelInternalName, bool InsertBeforeTargetPanel)
        {
            // The internal name, client id and target panel are ignored, so a panel is always
            // appended, while Inventor places it before or after the named target.
            RibbonPanel panel = new RibbonPanel(DisplayName);
            All.Add(panel);
            return panel;
        }
    }

    public class RibbonPanel : Inventor.RibbonPanel
    {
        public readonly string DisplayName;
        private readonly CommandControls _commandControls = new CommandControls();

        public RibbonPanel(string displayName)
        {
            DisplayName = displayName;
        }

        public Inventor.CommandControls CommandControls
        {
            get { return _commandControls; }
        }
    }

    public class CommandControls : Inventor.CommandControls
    {
        public readonly List<CommandControl> All = new List<CommandControl>();

        public Inventor.CommandControl AddButton(Inventor.ButtonDefinition ButtonDefinition, bool UseLargeIcon, bool ShowText, string TargetControlInternalName, bool InsertBeforeTargetControl)
        {
            // The icon, text and target-control arguments are ignored, and the control is always
            // appended to the end.
            CommandControl control = new CommandControl((ButtonDefinition)ButtonDefinition);
            All.Add(control);
            return control;
        }
    }

    public class CommandControl : Inventor.CommandControl
    {
        public readonly ButtonDefinition ButtonDefinition;

        public CommandControl(ButtonDefinition buttonDefinition)
        {
            ButtonDefinition = buttonDefinition;
        }
    }
}
