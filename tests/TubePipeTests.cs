/*
 * Drives the tube-and-pipe add-in through its ribbon button. The constructor activates the add-in
 * on a fresh application and keeps the button definition. The tests open the check window and
 * press Check and Reset. They also confirm that the button is disabled while the window is open
 * and enabled again after it closes, whether the user closes it or the checked document is closed.
 */
using System.Linq;
using System.Windows.Forms;
using Example;
using Inventor;
using Xunit;

namespace Tests
{
    // Inventor's part: the add-in is activated, then the user opens an assembly and clicks.
    public class TubePipeTests
    {
        private Inventor.Application oApp = new Inventor.Application();
        private ButtonDefinition oBtn;

        public TubePipeTests()
        {
            new iTubeAndPipe.iTubeAndPipeAddInServer().Activate(new ApplicationAddInSite(oApp), true);
            oBtn = oApp.UserInterfaceManager.Ribbons["Assembly"].RibbonTabs["id_TabTools"].RibbonPanels[1].CommandControls[1].ControlDefinition;
        }

        /// <summary>
        /// Finds the window by form name, and is null when it is not open.
        /// </summary>
        private static Form Window => System.Windows.Forms.Application.OpenForms["frmTubePipe"];

        [Fact]
        public void CheckMarksExactlyTheBadHosesAndResetClearsThem()
        {
            AssemblyDocument oAsm = new AssemblyDocument(oApp, "Plant.iam");
            // HoseA mixes formats: "1'234,5" and "1.234.5" both read as 1234.5, giving 1234.5 +
            // 2×1234.5 = 3703.5, which matches MMRefL "3703,5" exactly, so it is OK.
            Program.AddHose(oApp, oAsm, "HoseA", "L=3703,5", "1'234,5 mm", "1.234.5");
            Program.AddHose(oApp, oAsm, "HoseB", null, "50 mm", "1030 mm");
            Program.AddHose(oApp, oAsm, "HoseD", null, "50 mm", "2300 mm");
            Program.AddHose(oApp, oAsm, "HoseE", null, "50 mm", "3100 mm");
            AssemblyDocument oRack = new AssemblyDocument(oApp, "Rack.iam");
            // An empty MMRefL in the nested Rack makes HoseC an error at 900 + 2×50 = 1000.
            Program.AddHose(oApp, oRack, "HoseC", "", "50 mm", "900 mm");
            oAsm.ComponentDefinition.Occurrences.AddByComponentDefinition(oRack.ComponentDefinition, oApp.TransientGeometry.CreateMatrix());
            ClientGraphicsCollection oGraphics = oAsm.ComponentDefinition.ClientGraphicsCollection;
            oGraphics.Add("SolreNiaHoseA:1"); // the mark of an earlier check
            oApp.ActiveDocument = oAsm;

            oBtn.Execute();
            Form f = Window;
            // The button stays disabled while the window is open.
            Assert.False(oBtn.Enabled);

            ListBox lstHoses = (ListBox)f.Controls["lstHoses"];
            ((Button)f.Controls["btnCheck"]).PerformClick();
            // Rack was added last, so its hose HoseC is listed after the top-level hoses.
            Assert.Equal(new[] { "HoseA:1: 3703.5 mm OK", "HoseB:1: 1130 mm error", "HoseD:1: 2400 mm OK", "HoseE:1: 3200 mm error", "HoseC:1: 1000 mm error" }, lstHoses.Items.Cast<string>());
            // Only the error hoses are marked, and HoseA's stale mark has been removed.
            Assert.Equal(new[] { "SolreNiaHoseB:1", "SolreNiaHoseE:1", "SolreNiaHoseC:1" }, oGraphics.Cast<ClientGraphics>().Select(o => o.ClientId));

            ((Button)f.Controls["btnReset"]).PerformClick();
            // Reset removes every mark and empties the list.
            Assert.Equal(0, oGraphics.Count);
            Assert.Empty(lstHoses.Items);

            f.Close();
            Assert.True(oBtn.Enabled);
        }

        [Fact]
        public void WithAPartActiveTheErrorShowsAndNoWindowOpens()
        {
            oApp.ActiveDocument = new PartDocument(oApp, "Bracket.ipt");
            string sTitle = null;

            // With a part active, only a message titled like the button opens, and the action
            // closes it.
            Windows.OnNext(f => { sTitle = f.Text; f.Close(); });
            oBtn.Execute();

            Assert.Equal("Tube and Pipe check", sTitle);
            Assert.Null(Window);
        }

        [Fact]
        public void ClosingTheCheckedDocumentClosesTheWindow()
        {
            AssemblyDocument oAsm = new AssemblyDocument(oApp, "Plant.iam");
            oApp.ActiveDocument = oAsm;
            oBtn.Execute();
            Assert.NotNull(Window);

            // Closing the document raises the terminate event, which closes the window and enables
            // the button again.
            oAsm.Close();

            Assert.Null(Window);
            Assert.True(oBtn.Enabled);
        }
    }
}
