/*
 * Runs an Inventor add-in whose ribbon button opens a modeless tube-and-pipe form for the active
 * document. On click, the form is created and the button is disabled, and the document that was
 * active is recorded. When that same document is about to close, the terminate-document handler
 * closes the form. Deactivate unhooks the user-interface event delegates, deletes the button and
 * releases the Inventor application reference.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using Inventor;
namespace iTubeAndPipe
{
    [Guid("445169f7-cd55-4e44-a75f-0782508b1872")]
    public partial class iTubeAndPipeAddInServer : Inventor.ApplicationAddInServer
    {
        // Inventor application object.
        Inventor.Application _oApp;
        /// <summary>
        /// Document that was active when the form was opened; the terminate handler compares its
        /// full file name against the closing document.
        /// </summary>
        Inventor.Document _oActDoc;
        string sActDocFullName = "";
        private ButtonDefinition cmdBtn1;

        private Image imgBtn1_S;
        private Image imgBtn1_L;
        private ApplicationEvents oAppEvents;
        private UserInterfaceEvents oUIevents;
        private ApplicationEventsSink_OnActivateDocumentEventHandler OnActivateDocumentEvent = null;
        private ApplicationEventsSink_OnTerminateDocumentEventHandler OnTerminateDocumentEvent = null;

        private UserInterfaceEventsSink_OnResetEnvironmentsEventHandler UserInterfaceEventsSink_OnResetEnvironmentsEventDelegate;
        private UserInterfaceEventsSink_OnResetRibbonInterfaceEventHandler UserInterfaceEventsSink_OnResetRibbonInterfaceEventDelegate;
        /// <summary>
        /// Form instance, replaced on each button click and closed when its recorded document
        /// terminates.
        /// </summary>
        frmTubePipe frmTP = null;
        
        public iTubeAndPipeAddInServer()
        {
        }



        /// <summary>
        /// Derives from AxHost only to reach its protected static GetIPictureDispFromPicture,
        /// turning a .NET Image into the COM IPictureDisp type; the private constructor keeps it
        /// from being instantiated.
        /// </summary>
        public sealed class ImageToPictureConverter : AxHost

        {

          private ImageToPictureConverter() : base(null)

          {

          }



          public static stdole.IPictureDisp Convert(Image image)

          {

             return (stdole.IPictureDisp)GetIPictureDispFromPicture(image);

          }

        }



        public void iTubeAndPipe()

        {



        }



        /// <summary>
        /// Delegates are detached before being nulled, because nulling them first would leave the
        /// handlers subscribed.
        /// </summary>
        public void Deactivate()
        {

            (oUIevents as UserInterfaceEventsSink_Event).OnResetEnvironments -= UserInterfaceEventsSink_OnResetEnvironmentsEventDelegate;

            (oUIevents as UserInterfaceEventsSink_Event).OnResetRibbonInterface -= UserInterfaceEventsSink_OnResetRibbonInterfaceEventDelegate;



            UserInterfaceEventsSink_OnResetEnvironmentsEventDelegate = null;

            UserInterfaceEventsSink_OnResetRibbonInterfaceEventDelegate = null;



            oUIevents = null;



            cmdBtn1.Delete();

            // Releasing the runtime callable wrapper makes _oApp unusable, so it is nulled
            // straight after and nothing later in this method touches it.
            Marshal.ReleaseComObject(_oApp);



            _oApp = null;



            // Run the garbage collector to make sure the Inventor application

            // has been completely deleted.

            GC.WaitForPendingFinalizers();

            GC.Collect();

        }



        public void ExecuteCommand(int commandID)
        {

        }



        public object Automation
        {

            // This property is provided to allow the AddIn to expose an API 

            // of its own to other standard ActiveX languages such as Visual Basic or C#. 

            get { return null; }

        }



        private void UserInterfaceEvents_OnResetEnvironments(ObjectsEnumerator environments, NameValueMap context)
        {

        }



        private void UserInterfaceEvents_OnResetRibbonInterface(NameValueMap context)
        {



        }



        /// <summary>
        /// The out parameter must be assigned on every path; the finally block covers the
        /// after-timing branch even if the try body throws.
        /// </summary>
        private void OnActivateDocumentEventHandler(_Document oDocument, EventTimingEnum oTiming, NameValueMap oValueMap, out HandlingCodeEnum oHandling)
        {

            if (oTiming == EventTimingEnum.kAfter)
            {

                try
                {

                }

                catch { }

                finally

                {

                    oHandling = HandlingCodeEnum.kEventHandled;

                }



            }

            else

                oHandling = HandlingCodeEnum.kEventHandled;

        }



        /// <summary>
        /// Only the before-close notification does any work, so the form is closed while its
        /// document still exists.
        /// </summary>
        private void OnTerminateDocumentEventHandler(_Document oDocument, string sFullDocName, EventTimingEnum oTiming, NameValueMap oValueMap, out HandlingCodeEnum oHandling)
        {

            if (oTiming == EventTimingEnum.kBefore)

            {

                try

                {

                    if (_oActDoc.FullFileName == oDocument.FullFileName)
                    {

                        try
                        {

                            // A failure to close, such as a form already disposed by the user, is
                            // swallowed. The return still runs the finally block, so oHandling is
                            // set.
                            frmTP.Close();

                            return;

                        }

                        catch { }

                    }



                }

                finally

                {

                    oHandling = HandlingCodeEnum.kEventHandled;

                }

            }



            else

                oHandling = HandlingCodeEnum.kEventHandled;





        }







/// <summary>
/// Stops any running Inventor command first, then shows the form modelessly, so Show returns
/// immediately. Disabling the button keeps a second form from being opened while this one is up.
/// Any exception is reported in a message box rather than propagated to Inventor.
/// </summary>
private void cmdBtn1_OnExecute(NameValueMap Context)
  {

try
  {
	_oApp.CommandManager.StopActiveCommand();

	frmTP = new frmTubePipe(_oApp, cmdBtn1);
	cmdBtn1.Enabled = false;
	frmTP.Show();
	_oActDoc = _oApp.ActiveDocument;
	sActDocFullName = _oActDoc.FullFileName;
  }catch (Exception e)
  {
  MessageBox.Show("An unexpected error occurred:\r" + e.Message, "Tube and Pipe check", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
  }
 }
    }
}
