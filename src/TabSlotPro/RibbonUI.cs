using Inventor;

namespace TabSlotPro
{
    /// <summary>
    /// Puts the add-in's commands on the Tools tab of the Part and Assembly ribbons, the documents
    /// the workflow runs in.
    /// </summary>
    public class RibbonUI
    {
        private readonly string[] ribbonNames = { "Part", "Assembly" };

        private readonly Inventor.Application _inventorApplication;
        // Kept in a field so the definition and its event handler live as long as the add-in.
        private ButtonDefinition _userGuideButton;

        public RibbonUI(Inventor.Application inventorApplication)
        {
            _inventorApplication = inventorApplication;
        }

        public void CreateRibbon()
        {
            // Inventor ties commands and panels to the add-in through its Guid in braces.
            string clientId = "{" + typeof(AddInServer).GUID.ToString() + "}";

            // No icons: nothing here converts the bitmaps to the IPictureDisp that Inventor needs.
            _userGuideButton = _inventorApplication.CommandManager.ControlDefinitions.AddButtonDefinition(
                "User Guide", "TabSlotPro_UserGuide", CommandTypesEnum.kQueryOnlyCmdType, clientId,
                "Opens the TabSlotPro user guide.", "TabSlotPro User Guide");
            _userGuideButton.OnExecute += UserGuide_OnExecute;

            foreach (string ribbonName in ribbonNames)
            {
                RibbonTab toolsTab = _inventorApplication.UserInterfaceManager.Ribbons[ribbonName].RibbonTabs["id_TabTools"];
                RibbonPanel panel = toolsTab.RibbonPanels.Add("TabSlotPro", "TabSlotPro_Panel", clientId);
                panel.CommandControls.AddButton(_userGuideButton, true);
            }
        }

        private void UserGuide_OnExecute(NameValueMap context)
        {
            using (WorkflowHelpForm guide = new WorkflowHelpForm())
            {
                guide.ShowDialog();
            }
        }
    }
}
