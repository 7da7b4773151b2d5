// A stand-in for Autodesk Inventor: command definitions, which run when a control made from them
// is clicked.
using System.Collections.Generic;

namespace InventorStandIn
{
    public class CommandManager : Inventor.CommandManager
    {
        private readonly ControlDefinitions _controlDefinitions = new ControlDefinitions();

        public Inventor.ControlDefinitions ControlDefinitions
        {
            get { return _controlDefinitions; }
        }
    }

    public class ControlDefinitions : Inventor.ControlDefinitions
    {
        public readonly List<ButtonDefinition> Definitions = new List<ButtonDefinition>();

        public Inventor.ButtonDefinition AddButtonDefinition(string DisplayName, string InternalName, Inventor.CommandTypesEnum Classification, object ClientId, string DescriptionText, string ToolTipText, object StandardIcon, object LargeIcon, Inventor.ButtonDisplayEnum ButtonDisplay)
        {
            // Only the display name is kept. The internal name, classification, client id, texts,
            // icons and display style are dropped here, while Inventor keeps them on the
            // definition.
            ButtonDefinition definition = new ButtonDefinition(DisplayName);
            Definitions.Add(definition);
            return definition;
        }
    }

    public class ButtonDefinition : Inventor.ButtonDefinition
    {
        public readonly string DisplayName;

        public ButtonDefinition(string displayName)
        {
            DisplayName = displayName;
        }

        public event Inventor.ButtonDefinitionSink_OnExecuteEventHandler OnExecute;

        /// <summary>
        /// What Inventor does when a control of this definition is clicked.
        /// </summary>
        public void Execute()
        {
            if (OnExecute != null) OnExecute(new NameValueMap());
        }
    }

    public class NameValueMap : Inventor.NameValueMap
    {
    }
}
