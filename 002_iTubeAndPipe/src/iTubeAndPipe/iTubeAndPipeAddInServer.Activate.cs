/*
 * Hooks the add-in into the host application. It keeps the application object and subscribes
 * handlers to document activation and termination and to the two user-interface reset events. It
 * then defines one query-only button with blank icons. On first activation only, it puts that
 * button on a new panel of the Assembly ribbon's Tools tab.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Inventor;
namespace iTubeAndPipe
{
    public partial class iTubeAndPipeAddInServer
    {
        public void Activate(ApplicationAddInSite addInSiteObject, bool firstTime)
        {
            _oApp = addInSiteObject.Application;

            oAppEvents = _oApp.ApplicationEvents;
            OnActivateDocumentEvent = new ApplicationEventsSink_OnActivateDocumentEventHandler(OnActivateDocumentEventHandler);
            oAppEvents.OnActivateDocument += OnActivateDocumentEvent;
            OnTerminateDocumentEvent = new ApplicationEventsSink_OnTerminateDocumentEventHandler(OnTerminateDocumentEventHandler);
            oAppEvents.OnTerminateDocument += OnTerminateDocumentEvent;

            oUIevents = _oApp.UserInterfaceManager.UserInterfaceEvents;
            UserInterfaceEventsSink_OnResetEnvironmentsEventDelegate = new UserInterfaceEventsSink_OnResetEnvironmentsEventHandler(UserInterfaceEvents_OnResetEnvironments);
            (oUIevents as UserInterfaceEventsSink_Event).OnResetEnvironments += UserInterfaceEventsSink_OnResetEnvironmentsEventDelegate;
            UserInterfaceEventsSink_OnResetRibbonInterfaceEventDelegate = new UserInterfaceEventsSink_OnResetRibbonInterfaceEventHandler(UserInterfaceEvents_OnResetRibbonInterface);
            (oUIevents as UserInterfaceEventsSink_Event).OnResetRibbonInterface += UserInterfaceEventsSink_OnResetRibbonInterfaceEventDelegate;

            //blank placeholder icons
            imgBtn1_S = new Bitmap(16, 16);
            imgBtn1_L = new Bitmap(32, 32);
            // Both pictures start as null, so if the conversion throws, the button is still
            // defined, just without icons, and activation carries on.
            stdole.IPictureDisp oIcon_S = null;
            stdole.IPictureDisp oIcon_L = null;
            try
            {
                oIcon_S = ImageToPictureConverter.Convert(imgBtn1_S);
                oIcon_L = ImageToPictureConverter.Convert(imgBtn1_L);
            }
            catch { }

            // The client id is the class's GuidAttribute value wrapped in braces. If that
            // attribute is missing, the cast result is null and reading Value throws.
            string sAddInGUID = "{" + ((GuidAttribute)System.Attribute.GetCustomAttribute(typeof(iTubeAndPipeAddInServer), typeof(GuidAttribute))).Value + "}";
            // The internal name given here is the key the example uses to find the button by its
            // first argument. Being query-only, the command is declared as one that does not
            // change the document.
            cmdBtn1 = _oApp.CommandManager.ControlDefinitions.AddButtonDefinition("Tube and Pipe check", "SyteBex:iTubeAndPipe", CommandTypesEnum.kQueryOnlyCmdType, sAddInGUID, "Checks the hose lengths of the assembly", "Tube and Pipe check", oIcon_S, oIcon_L);
            cmdBtn1.OnExecute += new ButtonDefinitionSink_OnExecuteEventHandler(cmdBtn1_OnExecute);

            // Other activations re-create the button definition but add no panel or control here.
            if (firstTime)
            {
                // The tests reach this button as RibbonPanels[1].CommandControls[1], so this panel
                // and button are expected to be the first on the tab.
                RibbonPanel oPanel = _oApp.UserInterfaceManager.Ribbons["Assembly"].RibbonTabs["id_TabTools"].RibbonPanels.Add("Tube and Pipe", "SyteBex:iTubeAndPipePanel", sAddInGUID);
                oPanel.CommandControls.AddButton(cmdBtn1, true);
            }
        }
    }
}
