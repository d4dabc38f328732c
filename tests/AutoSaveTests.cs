/*
 * Drives the auto-save add-in as the host and a user would. A new application is built and the
 * add-in is activated for each test, because xUnit makes a new instance of the class per test.
 * Clicking goes through the ribbon's first panel control, and Windows.OnNext drives the modal
 * dialog from inside its message loop. The tests check three things: saving through the dialog and
 * storing the typed text, the version error leaving the document unsaved, and activation of an
 * assembly marking badly sized hoses with client graphics without dirtying it.
 */
using System.Windows.Forms;
using Example;
using Inventor;
using Xunit;

namespace Tests
{
    // Inventor's part: the add-in is activated, then the user clicks or opens a document.
    public class AutoSaveTests
    {
        private Inventor.Application oApp = new Inventor.Application();

        public AutoSaveTests()
        {
            new iAutoSave.iAutoSaveAddInServer().Activate(new ApplicationAddInSite(oApp), true);
        }

        /// <summary>
        /// Collections here are 1-based, so this is the first control of the first panel on the
        /// Tools tab.
        /// </summary>
        private void Click(string sRibbon) => oApp.UserInterfaceManager.Ribbons[sRibbon].RibbonTabs["id_TabTools"].RibbonPanels[1].CommandControls[1].ControlDefinition.Execute();

        /// <summary>
        /// Any failure, including a missing attribute set or attribute, yields null instead of
        /// throwing.
        /// </summary>
        private static object StoredValue(ComponentDefinition oDef)
        {
            try
            {
                return oDef.AttributeSets["SyteBexAutoSave"]["SyteBexAutoSaveValue"].Value;
            }
            catch { return null; }
        }

        // Types sNew into the save dialog and clicks OK or Cancel; returns what the dialog showed.
        private string[] SaveThroughDialog(string sRibbon, string sNew, bool bOK)
        {
            string[] sShown = null;
            // The action must be queued before clicking, because the dialog is modal and Click
            // does not return until it closes.
            Windows.OnNext(f =>
            {
                // The snapshot is taken before the text is overwritten, so it records what the
                // add-in prefilled.
                sShown = new[] { f.Controls["lblFileName"].Text, f.Controls["txtAttSet"].Text };
                f.Controls["txtAttSet"].Text = sNew;
                ((Button)(bOK ? f.AcceptButton : f.CancelButton)).PerformClick();
            });
            Click(sRibbon);
            return sShown;
        }

        [Theory]
        [InlineData("Part")]
        [InlineData("Assembly")]
        public void ButtonSavesThroughTheDialogThatStoresItsValue(string sRibbon)
        {
            AssemblyDocument oAsm = new AssemblyDocument(oApp, "Frame.iam");
            PartDocument oPart = new PartDocument(oApp, "Bracket.ipt");
            Document oDoc = sRibbon == "Part" ? (Document)oPart : oAsm;
            ComponentDefinition oDef = sRibbon == "Part" ? (ComponentDefinition)oPart.ComponentDefinition : oAsm.ComponentDefinition;
            oApp.ActiveDocument = oDoc;
            oDoc.Dirty = true;

            // First save: the label shows the full file name and the box is empty, as nothing is
            // stored yet.
            Assert.Equal(new[] { oDoc.FullFileName, "" }, SaveThroughDialog(sRibbon, "Rev A", true));
            Assert.False(oDoc.Dirty);
            Assert.Equal("Rev A", StoredValue(oDef));

            // Cancel shows the stored "Rev A" and leaves it unchanged.
            Assert.Equal("Rev A", SaveThroughDialog(sRibbon, "Rev B", false)[1]);
            Assert.Equal("Rev A", StoredValue(oDef));

            SaveThroughDialog(sRibbon, "Rev C", true);
            Assert.Equal("Rev C", StoredValue(oDef));
        }

        [Fact]
        public void OnAnotherVersionTheErrorShowsAndNothingIsSaved()
        {
            PartDocument oPart = new PartDocument(oApp, "Bracket.ipt");
            oApp.ActiveDocument = oPart;
            oPart.Dirty = true;
            // With major version 30, the add-in shows its error window instead of saving, so Dirty
            // stays true.
            oApp.SoftwareVersion.Major = 30;
            string sTitle = null;

            Windows.OnNext(f => { sTitle = f.Text; f.Close(); });
            Click("Part");

            Assert.Equal("Error: Version", sTitle);
            Assert.True(oPart.Dirty);
        }

        /// <summary>
        /// Length is L plus twice L_Korr, so 900 + 2×50 = 1000. With MMRefL, a hose is good within
        /// 2%: 1030 is 3% off, so it is red. Without MMRefL, the length must fall on the step grid:
        /// 1130 is not a multiple of 100, 2300 is not a multiple of 200, and 3200 is not a multiple
        /// of 500. An empty MMRefL is always red.
        /// </summary>
        [Theory]
        [InlineData("L=1000", "900 mm", false, false)] // 1000: within 2% of MMRefL
        [InlineData("L=1000", "930 mm", true, false)] // 1030: outside
        [InlineData("", "900 mm", true, false)] // empty MMRefL
        [InlineData(null, "1400 mm", false, false)] // 1500: 100 mm steps to 2000
        [InlineData(null, "1030 mm", true, false)] // 1130
        [InlineData(null, "2300 mm", false, false)] // 2400: 200 mm steps to 3000
        [InlineData(null, "2200 mm", true, false)] // 2300
        [InlineData(null, "3400 mm", false, false)] // 3500: 500 mm steps above
        [InlineData(null, "3100 mm", true, false)] // 3200
        [InlineData(null, "1030 mm", true, true)] // a hose in a sub-assembly
        public void ActivatingAnAssemblyMarksABadHoseRedAndClearsAGoodOne(string sMMRefL, string sL, bool bRed, bool bNested)
        {
            AssemblyDocument oAsm = new AssemblyDocument(oApp, "Plant.iam");
            // When nested, the hose sits in Rack, which is placed in Plant, so the check must
            // descend into sub-assemblies.
            AssemblyDocument oParent = bNested ? new AssemblyDocument(oApp, "Rack.iam") : oAsm;
            if (bNested) oAsm.ComponentDefinition.Occurrences.AddByComponentDefinition(oParent.ComponentDefinition, oApp.TransientGeometry.CreateMatrix());
            string sName = Program.AddHose(oApp, oParent, "Hose", sMMRefL, "50 mm", sL).Name;
            ClientGraphicsCollection oGraphics = oAsm.ComponentDefinition.ClientGraphicsCollection;
            // For good hoses, a stale mark is planted so the test can confirm that activation
            // removes it.
            if (!bRed) oGraphics.Add("SolreNia" + sName); // the mark of an earlier check
            oAsm.Dirty = false;

            // Setting the active document raises the activation event that runs the check.
            oApp.ActiveDocument = oAsm;

            Assert.Equal(bRed ? 1 : 0, oGraphics.Count);
            if (bRed) Assert.Equal("SolreNia" + sName, oGraphics[1].ClientId);
            // Marking must not leave the assembly with unsaved changes.
            Assert.False(oAsm.Dirty);
        }
    }
}
