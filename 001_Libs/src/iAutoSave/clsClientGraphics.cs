/*
 * Draws Inventor client graphics that overlay an assembly occurrence's sub-occurrences whose names
 * begin with "Flexible " as red surfaces, and removes them again. Both methods key the graphics
 * entry on a fixed prefix plus the occurrence name, so setTubeToRed clears any earlier entry
 * before adding one, and deleteClientGraphics removes that same entry.
 */
using System;
using System.Windows.Forms;


using Inventor;

namespace iAutoSave
{
    class clsClientGraphics
    {
        internal void setTubeToRed(Inventor.Application oApp, ComponentOccurrence oOcc)
        {
            // The cast throws if the active document is not an assembly.
            AssemblyDocument oDoc = (AssemblyDocument)oApp.ActiveDocument;
            AssemblyComponentDefinition oDef = oDoc.ComponentDefinition;

            //First check if there exists already a client-note and delete it
            try
            {
                // Indexing a name that is not there throws, and the empty catch turns that into a
                // no-op.
                oDef.ClientGraphicsCollection["SolreNia" + oOcc.Name].Delete();
            }
            catch { }

            // Add this client graphics to the graphics collection in the component definition.
            ClientGraphics oClientGraphics;
            oClientGraphics = oDef.ClientGraphicsCollection.Add("SolreNia" + oOcc.Name);
            GraphicsNode oGraphicsNode;
            oGraphicsNode = oClientGraphics.AddNode(1);

            TransientBRep oTransBRep;
            oTransBRep = oApp.TransientBRep;
            foreach (ComponentOccurrence subOcc in oOcc.SubOccurrences)
            {
                if (subOcc.Name.StartsWith("Flexible "))
                {
                    // The body is copied through TransientBRep, so the graphics do not change the
                    // model.
                    SurfaceBody oSB = oTransBRep.Copy(subOcc.SurfaceBodies[1]);

                    SurfaceGraphics oSurfGraphics = oGraphicsNode.AddSurfaceGraphics(oSB);

                    // The document must hold a render style named "Red".
                    oGraphicsNode.RenderStyle = oDoc.RenderStyles["Red"];
                    oGraphicsNode.Transformation = subOcc.Transformation;

                    oSurfGraphics.BurnThrough = false;

                }
            }
            // Refreshes the view so the new graphics appear.
            oApp.ActiveView.Update();

        }
        internal void deleteClientGraphics(Inventor.Application oApp, ComponentOccurrence oOcc)
        {
            AssemblyDocument oDoc = (AssemblyDocument)oApp.ActiveDocument;
            AssemblyComponentDefinition oDef = oDoc.ComponentDefinition;


            try
            {
                // If no entry exists for this occurrence, the exception is swallowed and nothing
                // changes.
                oDef.ClientGraphicsCollection["SolreNia" + oOcc.Name].Delete();
            }
            catch { }
        }
    }
}
