/*
 * Shows a document's full file name and an alert mode, and lets the user edit a string. OK stores
 * that string as the attribute SyteBexAutoSaveValue in the attribute set SyteBexAutoSave on the
 * document's component definition, and then closes the form.
 */
using System;
using System.Windows.Forms;

using Inventor;

namespace iAutoSave
{
    public partial class frmAutoSave : Form
    {
        private Document oDoc;

        public frmAutoSave(Inventor.Application oApp, Document oDoc, string sAlertMode, string sAttSet)
        {
            InitializeComponent();
            this.oDoc = oDoc;
            lblFileName.Text = oDoc.FullFileName;
            lblAlertMode.Text = sAlertMode;
            txtAttSet.Text = sAttSet;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            //the component definition that chkAttSet reads
            ComponentDefinition oDef;
            // Any document that is not an assembly is cast to PartDocument.
            if (oDoc.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
                oDef = ((AssemblyDocument)oDoc).ComponentDefinition;
            else
                oDef = ((PartDocument)oDoc).ComponentDefinition;

            AttributeSet oAttSet;
            try
            {
                // A lookup by a missing name throws, so each catch creates the set or the
                // attribute on the first save, and a later OK overwrites the stored value.
                oAttSet = oDef.AttributeSets["SyteBexAutoSave"];
            }
            catch
            {
                oAttSet = oDef.AttributeSets.Add("SyteBexAutoSave");
            }
            try
            {
                oAttSet["SyteBexAutoSaveValue"].Value = txtAttSet.Text;
            }
            catch
            {
                oAttSet.Add("SyteBexAutoSaveValue", ValueTypeEnum.kStringType, txtAttSet.Text);
            }
            Close();
        }
    }
}
