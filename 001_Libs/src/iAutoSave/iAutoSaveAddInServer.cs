/*
 * Inventor add-in that puts a save command on the Tools tab of the Part and Assembly ribbons and
 * hooks the application's save and document-activation events. The command reads an attribute
 * value from the active document into sAttSet and then saves. The before-save handler passes that
 * value, the save's alert mode and the document to a modal frmAutoSave dialog, then clears the
 * value so it reaches only that one save. When an assembly becomes active, its subassemblies are
 * walked recursively. Each one whose override environment is the hose environment has its summed
 * lengths checked against a reference length or a table of standard lengths, and is marked red or
 * cleared through clsClientGraphics.
 */
using System;

using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using Inventor;

namespace iAutoSave
{
    /// <summary>
    /// This is the primary AddIn Server class that implements the ApplicationAddInServer interface
    /// that all Inventor AddIns are required to implement. The communication between Inventor and
    /// the AddIn is via the methods on this interface.
    /// </summary>
    [GuidAttribute("f8bc946e-0689-4c8f-8fb7-356470e0814f")]
    public class iAutoSaveAddInServer : Inventor.ApplicationAddInServer
    {
        // Inventor application object.
        private Inventor.Application _oApp;
        private ApplicationEvents oAppEvents;

        //Declare Button Definition Global
        private ButtonDefinition cmdBtn1;

        //Declare Bitmaps for one Button Def.
        private System.Drawing.Image imgBtn1_S;
        private System.Drawing.Image imgBtn1_L;

        //Declare UIEvents Global
        private UserInterfaceEvents oUIevents;

        //declare ResetEnvironment Event
        private UserInterfaceEventsSink_OnResetEnvironmentsEventHandler UserInterfaceEventsSink_OnResetEnvironmentsEventDelegate;

        //declare ResetRibbon Event
        private UserInterfaceEventsSink_OnResetRibbonInterfaceEventHandler UserInterfaceEventsSink_OnResetRibbonInterfaceEventDelegate;
        /// <summary>
        /// Built from the class's own GuidAttribute wrapped in braces, so the button definition and
        /// ribbon panels are registered under the client id Inventor uses for this add-in.
        /// </summary>
        private string sAddInGUID = "{" + ((System.Runtime.InteropServices.GuidAttribute)System.Attribute.GetCustomAttribute(typeof(iAutoSaveAddInServer), typeof(System.Runtime.InteropServices.GuidAttribute))).Value + "}";

        /// <summary>
        /// Hold the delegates attached to ApplicationEvents in Activate; they stay null until
        /// Activate runs.
        /// </summary>
        private ApplicationEventsSink_OnSaveDocumentEventHandler OnSaveDocumentEvent = null;
        private ApplicationEventsSink_OnActivateDocumentEventHandler OnActivateDocumentEvent = null;

        private frmAutoSave frmSave = null;
        /// <summary>
        /// Attribute value read by the command just before it saves. The before-save handler hands
        /// it to the dialog and then resets it to an empty string, so saves started any other way
        /// pass an empty value.
        /// </summary>
        private string sAttSet = "";
        #region Constructor
        public iAutoSaveAddInServer()
        {
        }
        #endregion

        #region AddInServer interface implementation
        /// <summary>
        /// This method is called by Inventor when it loads the AddIn.
        /// </summary>
        public void Activate(Inventor.ApplicationAddInSite addInSiteObject, bool firstTime)
        {
            // Activate must run before any handler or the command, since all of them reach
            // Inventor through _oApp.
            _oApp = addInSiteObject.Application;

            oAppEvents = _oApp.ApplicationEvents;
            OnSaveDocumentEvent = new ApplicationEventsSink_OnSaveDocumentEventHandler(OnSaveDocumentEventHandler);
            oAppEvents.OnSaveDocument += OnSaveDocumentEvent;
            OnActivateDocumentEvent = new ApplicationEventsSink_OnActivateDocumentEventHandler(OnActivateDocumentEventHandler);
            oAppEvents.OnActivateDocument += OnActivateDocumentEvent;

            //blank placeholder icons
            imgBtn1_S = new Bitmap(16, 16);
            imgBtn1_L = new Bitmap(32, 32);
            object oIcon_S = null;
            object oIcon_L = null;
            // Conversion failures are ignored and leave the icon objects null, which are then
            // passed to AddButtonDefinition as they are.
            try
            {
                oIcon_S = IPictureDispHost.GetIPictureDispFromPicture(imgBtn1_S);
                oIcon_L = IPictureDispHost.GetIPictureDispFromPicture(imgBtn1_L);
            }
            catch { }

            // The button is registered under the add-in's client id with the file-operations
            // command type; clicking it runs cmdBtn1_OnExecute.
            cmdBtn1 = _oApp.CommandManager.ControlDefinitions.AddButtonDefinition("iAutoSave", "SyteBex:iAutoSave", CommandTypesEnum.kFileOperationsCmdType, sAddInGUID, "Saves the active document", "iAutoSave", oIcon_S, oIcon_L);
            cmdBtn1.OnExecute += new ButtonDefinitionSink_OnExecuteEventHandler(cmdBtn1_OnExecute);

            // Panels are created only when firstTime is true, one on the Tools tab of each of the
            // Part and Assembly ribbons, each holding the same button definition.
            if (firstTime)
            {
                foreach (string sRibbon in new string[] { "Part", "Assembly" })
                {
                    RibbonPanel oPanel = _oApp.UserInterfaceManager.Ribbons[sRibbon].RibbonTabs["id_TabTools"].RibbonPanels.Add("iAutoSave", "SyteBex:iAutoSavePanel", sAddInGUID);
                    oPanel.CommandControls.AddButton(cmdBtn1, true);
                }
            }
        }

        /// <summary>
        /// When Inventor stops, it will call the Deactivate method on all AddIns it has loaded.  
        /// It is here where you should do any tear down of resources for you AddIn.
        /// </summary>
        public void Deactivate()
        {

            // Releases the COM reference to the application, then waits for pending finalizers and
            // forces a collection so released wrappers are cleaned up before the add-in is
            // unloaded.
            Marshal.ReleaseComObject(_oApp);
            _oApp = null;

            System.GC.WaitForPendingFinalizers();
            System.GC.Collect();

        }

        /// <summary>
        /// Executes a command by its id. No commands are implemented this way in this AddIn.
        /// </summary>
        /// <param name="commandID"></param>
        public void ExecuteCommand(int commandID)
        {
            // Leave this method empty if no commands are implemented in this AddIn.
        }

        /// <summary>
        /// Return an object that is particular to the program that the AddIn is 
        /// designed to extend.
        /// </summary>
        public object Automation
        {
            // This property is provided to allow the AddIn to expose an API 
            // of its own to other programs. Typically, this  would be done by
            // implementing the AddIn's API interface in a class and returning 
            // that class object through this property.

            get
            {
                return null;
            }
        }
        #endregion
        #region ButtonDefinition_OnExecute
        private void cmdBtn1_OnExecute(Inventor.NameValueMap Context)
        {
            // The command acts only when the running Inventor reports major version 29; any other
            // version gets an error box and nothing is saved.
            if (_oApp.SoftwareVersion.Major != 29)
            {
                MessageBox.Show("This Version of iAutoSave is not for the current Inventor Release", "Error: Version", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // The value is captured before Save because Save raises OnSaveDocument, whose
                // before-save branch reads sAttSet.
                sAttSet = chkAttSet(_oApp.ActiveDocument);

                _oApp.ActiveDocument.Save();
            }
        }


        /// <summary>
        /// Returns the value attribute from the named attribute set of a part's or assembly's
        /// component definition. Any exception from a lookup is swallowed and the next lookup
        /// tried. Other document types, or no match, give an empty string.
        /// </summary>
        private string chkAttSet(Document oDoc)
        {
            AttributeSet oAttSet = null;

            if (oDoc.DocumentType == DocumentTypeEnum.kPartDocumentObject)
            {
                PartDocument oPart = (PartDocument)oDoc;
                try
                {
                    oAttSet = oPart.ComponentDefinition.AttributeSets["SyteBexAutoSave"];
                    if (oAttSet != null) return oAttSet["SyteBexAutoSaveValue"].Value.ToString();

                }
                catch { }
                // Reached only when the first lookup did not return; on a part that is not sheet
                // metal the cast throws and the exception is ignored.
                try
                {
                    SheetMetalComponentDefinition smcDef = (SheetMetalComponentDefinition)oPart.ComponentDefinition;
                    oAttSet = smcDef.AttributeSets["SyteBexAutoSave"];
                    if (oAttSet != null) return oAttSet["SyteBexAutoSaveValue"].Value.ToString();
                }
                catch { }

            }
            if(oDoc.DocumentType== DocumentTypeEnum.kAssemblyDocumentObject)
            {
                AssemblyDocument oAss = (AssemblyDocument)oDoc;
                try
                {
                    oAttSet = oAss.ComponentDefinition.AttributeSets["SyteBexAutoSave"];
                    if (oAttSet != null) return oAttSet["SyteBexAutoSaveValue"].Value.ToString();
                }
                catch { }
            }
            return "";
        }

        /// <summary>
        /// Follows the same lookup order as chkAttSet but deletes the value attribute instead of
        /// reading it, leaving the set itself, with every failure ignored.
        /// </summary>
        private void killAttSet(Document oDoc)
        {
            AttributeSet oAttSet = null;
            if (oDoc.DocumentType == DocumentTypeEnum.kPartDocumentObject)
            {
                PartDocument oPart = (PartDocument)oDoc;
                try
                {
                    oAttSet = oPart.ComponentDefinition.AttributeSets["SyteBexAutoSave"];
                    if (oAttSet != null) oAttSet["SyteBexAutoSaveValue"].Delete();

                }
                catch { }
                try
                {
                    SheetMetalComponentDefinition smcDef = (SheetMetalComponentDefinition)oPart.ComponentDefinition;
                    oAttSet = smcDef.AttributeSets["SyteBexAutoSave"];
                    if (oAttSet != null) oAttSet["SyteBexAutoSaveValue"].Delete();
                }
                catch { }
            }
            if (oDoc.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
            {
                AssemblyDocument oAss = (AssemblyDocument)oDoc;
                try
                {
                    oAttSet = oAss.ComponentDefinition.AttributeSets["SyteBexAutoSave"];
                    if (oAttSet != null) oAttSet["SyteBexAutoSaveValue"].Delete();
                }
                catch { }
            }
        }

        #region SAVE EVENT
        /// <summary>
        /// Inventor calls this both before and after each save; only the before call does work, and
        /// every path assigns the out handling code.
        /// </summary>
        private void OnSaveDocumentEventHandler(_Document oDocument, EventTimingEnum oTiming, NameValueMap oValueMap, out HandlingCodeEnum oHandling)
        {

            if (oTiming == EventTimingEnum.kBefore)
            {
                Debug.Print(oDocument.FullFileName);
                try
                {
                    // The first entry of the context map is taken as the alert mode and passed to
                    // the dialog as text; ShowDialog is modal, so the handler returns only after
                    // the dialog closes.
                    object vAlertMode = oValueMap[1];
                    Debug.Print(vAlertMode.ToString());

                    frmSave = new frmAutoSave(_oApp, (Document)oDocument, vAlertMode.ToString(), sAttSet);
                    frmSave.ShowDialog();
                    // Clearing here makes a captured attribute value apply to just this one save.
                    sAttSet = "";


                }
                finally
                {


                    // Assigning in finally sets the required out parameter whichever way the try
                    // block is left.
                    oHandling = HandlingCodeEnum.kEventHandled;
                }
            }
            else
            {
                oHandling = HandlingCodeEnum.kEventHandled;
            }
        }

        private void OnActivateDocumentEventHandler(_Document oDocument, EventTimingEnum oTiming, NameValueMap oValueMap, out HandlingCodeEnum oHandling)
        {
            // Only assemblies, and only after activation, are checked for hose subassemblies;
            // every other case just reports the event handled.
            if (oTiming == EventTimingEnum.kAfter && ((Document)oDocument).DocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
                chkAssy((AssemblyDocument)oDocument);
            oHandling = HandlingCodeEnum.kEventHandled;
        }

        #endregion

        private void chkAssy(AssemblyDocument oD)
        {
            AssemblyComponentDefinition oCompDef = oD.ComponentDefinition;

            // Occurrences is one-based, hence the loop from 1 to Count inclusive. Only direct
            // occurrences whose definition is an assembly are examined here; deeper levels go
            // through chkAssySub.
            for (int i = 1; i <= oCompDef.Occurrences.Count; i++)
            {
                if (oCompDef.Occurrences[i].DefinitionDocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
                {
                    AssemblyDocument d = (AssemblyDocument)oCompDef.Occurrences[i].Definition.Document;
                    Debug.Print(d.FullFileName);
                    string s = "";
                    try
                    {
                        // If any step of this chain fails, for example when no override
                        // environment is set, the exception is swallowed and s stays empty, so the
                        // occurrence is treated as an ordinary subassembly.
                        s = d.EnvironmentManager.OverrideEnvironment.InternalName;
                    }
                    catch { }
                    // Hose subassemblies are validated and not descended into; every other
                    // subassembly is searched for nested hoses.
                    if (s == "Piping Hose Environment")
                    {
                        chkOcc(oCompDef.Occurrences[i], d);
                    }
                    else
                    {
                        chkAssySub(oCompDef.Occurrences[i]);
                    }

                }
            }
        }


        /// <summary>
        /// Recursive step. Each sub-occurrence that has children is cast to an assembly and checked
        /// for the hose environment as in chkAssy; if it is not a hose, the search descends into
        /// it. Childless sub-occurrences are skipped.
        /// </summary>
        private void chkAssySub(ComponentOccurrence oSubOcc)
        {
            foreach (ComponentOccurrence subocc in oSubOcc.SubOccurrences)
            {
                if (subocc.SubOccurrences.Count > 0)
                {
                    AssemblyDocument d = (AssemblyDocument)subocc.Definition.Document;
                    Debug.Print(d.FullFileName);
                    string s = "";
                    try
                    {
                        s = d.EnvironmentManager.OverrideEnvironment.InternalName;
                    }
                    catch { }
                    if (s == "Piping Hose Environment")
                    {
                        chkOcc(subocc, d);
                    }
                    else
                    {
                        chkAssySub(subocc);
                    }
                }
            }
        }
        /// <summary>
        /// Decides whether a hose subassembly's length is acceptable and colors its occurrence. The
        /// length is the sum of the L_Korr and L properties of every occurrence's document, with
        /// unreadable values counted as 0 by getPropVal.
        /// </summary>
        private void chkOcc(ComponentOccurrence oOcc, AssemblyDocument oD)
        {
            bool error = false;
            double dLength = 0;
            try
            {
                // The reference length is MMRefL in the fourth property set; if reading it throws,
                // the catch below falls back to the table of standard lengths.
                Property oProp = oD.PropertySets[4]["MMRefL"];
                // An empty or blank reference value counts as an error without any length check.
                if (oProp.Value.ToString().Trim() == "")
                {
                    error = true;
                }

                else
                {
                    for (int i = 1; i <= oD.ComponentDefinition.Occurrences.Count; i++)
                    {

                        dLength = dLength + getPropVal((Document)oD.ComponentDefinition.Occurrences[i].Definition.Document, "L_Korr");
                        dLength = dLength + getPropVal((Document)oD.ComponentDefinition.Occurrences[i].Definition.Document, "L");
                    }
                    try
                    {
                        // Strips an "L=" prefix, so "L=1250" becomes 1250; a value that still
                        // fails to convert counts as an error.
                        double dRefL = Convert.ToDouble(oProp.Value.ToString().Trim().Replace("L=", ""));
                        // Exclusive ±2% window: with a reference of 1250, the summed length must
                        // be above 1225 and below 1275. Exactly 1225 or 1275 is an error.
                        if (dLength > dRefL * 0.98 && dLength < dRefL * 1.02)
                            error = false;
                        else error = true;
                    }
                    catch
                    {
                        error = true;
                    }
                }
            }
            catch
            {
                for (int i = 1; i <= oD.ComponentDefinition.Occurrences.Count; i++)
                {
                    dLength = dLength + getPropVal((Document)oD.ComponentDefinition.Occurrences[i].Definition.Document, "L_Korr");
                    dLength = dLength + getPropVal((Document)oD.ComponentDefinition.Occurrences[i].Definition.Document, "L");
                }


                // Without a readable reference value, the summed length must lie near a standard
                // length from getValidityHoseByTable.
                if (!getValidityHoseByTable(dLength))
                    error = true;
                else error = false;



            }


            // The Dirty flag is recorded before coloring and restored afterward, so the check
            // alone does not leave the active document marked as modified.
            bool b = _oApp.ActiveDocument.Dirty;
            clsClientGraphics cColor = new clsClientGraphics();
            if (error)
            {

                // An error paints the occurrence red through client graphics; a valid length
                // removes its client graphics.
                cColor.setTubeToRed(_oApp, oOcc);
            }
            else
            {
                cColor.deleteClientGraphics(_oApp, oOcc);
            }
            _oApp.ActiveDocument.Dirty = b;


        }

        /// <summary>
        /// Reads a property from the document's fourth property set as a number after removing
        /// "mm", so "450mm" gives 450. Any failure inside the try returns 0, so a missing property
        /// adds nothing to a sum.
        /// </summary>
        private double getPropVal(Document oD, string sPropName)
        {
            PropertySet oPS = oD.PropertySets[4];
            try
            {
                string p = oPS[sPropName].Value.ToString().Replace("mm", "");

                return Convert.ToDouble(p);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns true when dL lies strictly within ±2% of a standard length for its band. The
        /// three band conditions do not overlap, so at most one loop runs.
        /// </summary>
        private bool getValidityHoseByTable(double dL)
        {


            bool isValid = false;

            // Above 3000 the standard lengths are multiples of 500 from 3000 to 100000; 3050
            // matches 3000 because 2940 < 3050 < 3060.
            if (dL > 3000)
            {

                for (int i = 6; i <= 200; i++)
                {
                    double dVal = i * 500;

                    if (dL > dVal * 0.98 && dL < dVal * 1.02)
                    {
                        isValid = true; break;
                    }
                }
            }

            // From just above 2000 up to 3000 the steps are 200, from 2000 to 3000. For example,
            // 2540 fails: the 2400 window ends at 2448 and the 2600 window starts at 2548.
            if (dL > 2000 && dL <= 3000)
            {
                for (int i = 10; i <= 15; i++)
                {
                    double dVal = i * 200;

                    if (dL > dVal * 0.98 && dL < dVal * 1.02)
                    {
                        isValid = true; break;
                    }
                }
            }
            // Up to and including 2000 the steps are 100, from 100 to 2000; a length of 0 or less
            // matches nothing and is invalid.
            if (dL <= 2000)
            {
                for (int i = 1; i <= 20; i++)
                {
                    double dVal = i * 100;

                    if (dL > dVal * 0.98 && dL < dVal * 1.02)
                    {
                        isValid = true; break;
                    }
                }
            }


            return isValid;
        }









        #region ImageConverter

        // This is a work around for the current limitation in the API
        // that is does not accept Bitmap Equivalents for Icons and Pictures.
        public sealed class ImageToPictureConverter : AxHost
        {
            /// <summary>
            /// AxHost is subclassed only to reach its protected static GetIPictureDispFromPicture.
            /// The private constructor passes a null class id and keeps the type from being created
            /// outside the class.
            /// </summary>
            private ImageToPictureConverter() :
                base(null)
            {
            }

            /// <summary>
            /// Wraps a System.Drawing image as the COM IPictureDisp interface expected for button
            /// icons.
            /// </summary>
            public static stdole.IPictureDisp Convert(Image image)
            {
                return (stdole.IPictureDisp)GetIPictureDispFromPicture(image);
            }
        }
        #endregion
        #endregion
    }
}
