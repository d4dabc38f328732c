// Plays Inventor's part, and no more, so that both add-ins can be started here: Inventor is not on
// these machines, and stubs/Inventor stands in for its API. It starts both add-ins, opens a sample
// assembly with two hoses, clicks the button named by the first argument and prints what Inventor
// would show.
using System;
using Inventor;

namespace Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Inventor.Application oApp = new Inventor.Application();
            foreach (ApplicationAddInServer oAddIn in new ApplicationAddInServer[] { new iAutoSave.iAutoSaveAddInServer(), new iTubeAndPipe.iTubeAndPipeAddInServer() })
                oAddIn.Activate(new ApplicationAddInSite(oApp), true);

            AssemblyDocument oAsm = new AssemblyDocument(oApp, "Sample.iam");
            AddHose(oApp, oAsm, "Hose1", "L=1000", "50 mm", "900 mm");
            AddHose(oApp, oAsm, "Hose2", null, "65 mm", "1000 mm");
            oApp.ActiveDocument = oAsm;

            oApp.CommandManager.ControlDefinitions[args[0]].Execute();
            if (System.Windows.Forms.Application.OpenForms.Count > 0)
                System.Windows.Forms.Application.Run(System.Windows.Forms.Application.OpenForms[0]);

            for (int i = 1; i <= oAsm.ComponentDefinition.ClientGraphicsCollection.Count; i++)
                Console.WriteLine("Client graphics: " + oAsm.ComponentDefinition.ClientGraphicsCollection[i].ClientId);
            Console.WriteLine("Unsaved changes: " + oAsm.Dirty);
            try
            {
                Console.WriteLine("SyteBexAutoSaveValue: " + oAsm.ComponentDefinition.AttributeSets["SyteBexAutoSave"]["SyteBexAutoSaveValue"].Value);
            }
            catch { }
        }

        // A hose in the Piping Hose Environment: two fittings with L_Korr and a "Flexible Hose" part
        // with L and a surface body; MMRefL only where sMMRefL is not null.
        public static ComponentOccurrence AddHose(Inventor.Application oApp, AssemblyDocument oParent, string sName, string sMMRefL, string sKorr, string sL)
        {
            AssemblyDocument oHose = new AssemblyDocument(oApp, sName + ".iam");
            oHose.EnvironmentManager.OverrideEnvironment = oApp.UserInterfaceManager.Environments["Piping Hose Environment"];
            if (sMMRefL != null) oHose.PropertySets[4].Add(sMMRefL, "MMRefL");

            PartDocument oFitting = new PartDocument(oApp, "Fitting.ipt");
            oFitting.PropertySets[4].Add(sKorr, "L_Korr");
            PartDocument oFlex = new PartDocument(oApp, "Flexible Hose.ipt");
            oFlex.PropertySets[4].Add(sL, "L");
            oFlex.ComponentDefinition.SurfaceBodies.Add(new SurfaceBody());
            foreach (PartDocument oPart in new[] { oFitting, oFlex, oFitting })
                oHose.ComponentDefinition.Occurrences.AddByComponentDefinition(oPart.ComponentDefinition, oApp.TransientGeometry.CreateMatrix());
            return oParent.ComponentDefinition.Occurrences.AddByComponentDefinition(oHose.ComponentDefinition, oApp.TransientGeometry.CreateMatrix());
        }
    }
}
