/*
 * Draws red copies of an occurrence's sub-parts as client graphics in an assembly and removes them
 * again, either for one occurrence or for the whole document. Each occurrence's graphics live in
 * one collection, keyed by a fixed prefix plus the occurrence name. setTubeToRed and
 * deleteClientGraphics both build that same key to find it.
 */
using System;
using Inventor;
namespace iTubeAndPipe
{
    class clsClientGraphics
    {
        internal void setTubeToRed(Inventor.Application oApp, AssemblyDocument oDoc, ComponentOccurrence oOcc)
        {
            AssemblyComponentDefinition compDef = oDoc.ComponentDefinition;
            try
            {
                // Clears any earlier graphics for this occurrence before redrawing; the empty
                // catch ignores any failure here, such as when none exist yet.
                compDef.ClientGraphicsCollection["SolreNia" + oOcc.Name].Delete();
            }
            catch { }


            ClientGraphics clientG = compDef.ClientGraphicsCollection.Add("SolreNia" + oOcc.Name);
            Inventor.GraphicsNode gNode; gNode = clientG.AddNode(1);
            Inventor.TransientBRep oTransBrep = oApp.TransientBRep;

            // Only sub-occurrences whose names begin with "Flexible " are drawn; all others are
            // skipped.
            foreach (ComponentOccurrence lOcc in oOcc.SubOccurrences)
            {
                if (lOcc.Name.StartsWith("Flexible "))
                {

                    Inventor.SurfaceBody tempSBody;
                    // The graphics take a transient copy of the first body (the collection is
                    // indexed from 1), not the model's body itself.
                    tempSBody = oTransBrep.Copy(lOcc.SurfaceBodies[1]);

                    Inventor.SurfaceGraphics sg;
                    sg = gNode.AddSurfaceGraphics(tempSBody);//create solid as client graphic

                    gNode.RenderStyle = oDoc.RenderStyles["Red"]; //set color of solid
                    gNode.Transformation = lOcc.Transformation;
                    // With BurnThrough off, model geometry nearer the viewer hides the graphics.
                    sg.BurnThrough = false;
                }
            }
            oApp.ActiveView.Update();
        }

        internal void deleteClientGraphics(AssemblyDocument oDoc, ComponentOccurrence oOcc)
        {
            AssemblyComponentDefinition compDef = oDoc.ComponentDefinition;
            try
            {
                compDef.ClientGraphicsCollection["SolreNia" + oOcc.Name].Delete();
            }
            catch { }
        }
        internal void deleteAllClientGraphics(AssemblyDocument oDoc)
        {
            AssemblyComponentDefinition compDef = oDoc.ComponentDefinition;

            // Deletes from Count down to 1 because the collection is 1-based and removing an item
            // shifts the later ones.
            for (int i = compDef.ClientGraphicsCollection.Count; i > 0; i--)
            {
                compDef.ClientGraphicsCollection[i].Delete();
            }
            oDoc.Views[1].Update();
        }
    }
}
