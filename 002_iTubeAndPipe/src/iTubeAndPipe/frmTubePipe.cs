/*
 * Checks the hose lengths in the assembly that was active when the form was made, and marks each
 * hose. Check clears the list and walks the occurrence tree through chkOccs, which hands each hose
 * assembly it reaches to chkHose. chkHose sums L_Korr and L over the hose's direct children and
 * compares the sum with MMRefL, within 2 percent, or with a standard length when MMRefL can't be
 * read. It then passes the occurrence to cColor to clear or set its graphics, and lists the
 * result. Reset deletes all client graphics in the document, and closing the form enables the
 * command button again.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Inventor;
namespace iTubeAndPipe
{
    public partial class frmTubePipe : Form
    {
        private Inventor.Application oApp;
        private ButtonDefinition cmdBtn;
        private AssemblyDocument oDoc;
        private clsClientGraphics cColor = new clsClientGraphics();
        private clsGetDouble cDouble = new clsGetDouble();

        public frmTubePipe(Inventor.Application oApp, ButtonDefinition cmdBtn)
        {
            InitializeComponent();
            this.oApp = oApp;
            this.cmdBtn = cmdBtn;
            // The cast is made once here, so Check and Reset keep working on this assembly even
            // after another document becomes active.
            oDoc = (AssemblyDocument)oApp.ActiveDocument;
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            lstHoses.Items.Clear();
            chkOccs(oDoc.ComponentDefinition.Occurrences);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            cColor.deleteAllClientGraphics(oDoc);
            lstHoses.Items.Clear();
        }

        private void frmTubePipe_FormClosed(object sender, FormClosedEventArgs e)
        {
            cmdBtn.Enabled = true;
        }

        //hoses are sub-assemblies in the Piping Hose Environment, other sub-assemblies are searched deeper
        private void chkOccs(IEnumerable oOccs)
        {
            foreach (ComponentOccurrence oOcc in oOccs)
            {
                if (oOcc.DefinitionDocumentType != DocumentTypeEnum.kAssemblyDocumentObject) continue;
                AssemblyDocument d = (AssemblyDocument)oOcc.Definition.Document;
                string s = "";
                // An assembly without an override environment throws here and keeps s empty, so it
                // is searched as an ordinary sub-assembly.
                try
                {
                    s = d.EnvironmentManager.OverrideEnvironment.InternalName;
                }
                catch { }
                if (s == "Piping Hose Environment") chkHose(oOcc, d);
                else chkOccs(oOcc.SubOccurrences);
            }
        }

        private void chkHose(ComponentOccurrence oOcc, AssemblyDocument d)
        {
            double dLength = 0;
            foreach (ComponentOccurrence oSubOcc in d.ComponentDefinition.Occurrences)
            {
                // Only direct children are summed, and a missing value counts 0: two fittings with
                // L_Korr 50 and a part with L 900 give 1000.
                dLength += getPropVal(oSubOcc.Definition.Document, "L_Korr") + getPropVal(oSubOcc.Definition.Document, "L");
            }

            bool bOK;
            try
            {
                // A value such as "L=1000" gives 1000 once the prefix is stripped, which accepts
                // sums strictly between 980 and 1020. A hose without MMRefL throws and falls
                // through to the standard lengths.
                string sRefL = d.PropertySets[4]["MMRefL"].Value.ToString().Trim();
                double dRefL = cDouble.getDouble(sRefL.Replace("L=", ""));
                bOK = sRefL != "" && dLength > dRefL * 0.98 && dLength < dRefL * 1.02;
            }
            catch
            {
                bOK = isStandardLength(dLength);
            }

            if (bOK) cColor.deleteClientGraphics(oDoc, oOcc);
            else cColor.setTubeToRed(oApp, oDoc, oOcc);
            lstHoses.Items.Add(oOcc.Name + ": " + dLength + " mm " + (bOK ? "OK" : "error"));
        }

        //a missing or unreadable value counts 0
        private double getPropVal(Document oD, string sPropName)
        {
            try
            {
                // "900 mm" reads as 900 once "mm" is stripped, and a result of -1 is treated as 0,
                // like a missing property.
                double v = cDouble.getDouble(oD.PropertySets[4][sPropName].Value.ToString().Replace("mm", ""));
                return v == -1 ? 0 : v;
            }
            catch
            {
                return 0;
            }
        }

        //standard lengths: 100 mm steps to 2000, 200 mm steps to 3000, 500 mm steps above (to 100000)
        private bool isStandardLength(double dL)
        {
            // The band is picked by dL itself. At 990, the step is 100 and 1000 accepts 980 to
            // 1020, so it passes. At 2450, the step is 200, and 2400 accepts only up to 2448 while
            // 2600 starts at 2548, so it fails. A length of 0 or less matches nothing.
            double dStep = dL > 3000 ? 500 : dL > 2000 ? 200 : 100;
            double dMax = dL > 3000 ? 100000 : dL > 2000 ? 3000 : 2000;
            for (double dVal = dStep; dVal <= dMax; dVal += dStep)
            {
                if (dL > dVal * 0.98 && dL < dVal * 1.02) return true;
            }
            return false;
        }
    }
}
