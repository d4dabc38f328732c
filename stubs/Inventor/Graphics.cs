// Stand-in for Autodesk Inventor's API (Inventor is not rebuilt here): client graphics, geometry and
// views, kept in memory; nothing is drawn. The classes named ...Class implement the interfaces that
// the add-ins declared (001_Libs/src/Libs/Inventor).
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Inventor
{
    public class ClientGraphicsCollection : ObjectCollection<ClientGraphics>
    {
        private Document oDoc;

        internal ClientGraphicsCollection(Document oDoc) { this.oDoc = oDoc; }

        public ClientGraphics this[string ClientId] => oItems.First(o => o.ClientId == ClientId);

        // Client graphics are saved with the document: adding or deleting them makes it dirty.
        public ClientGraphics Add(string ClientId)
        {
            ClientGraphics oGraphics = new ClientGraphics(this, ClientId);
            oItems.Add(oGraphics);
            oDoc.Dirty = true;
            return oGraphics;
        }

        internal void Remove(ClientGraphics oGraphics)
        {
            oItems.Remove(oGraphics);
            oDoc.Dirty = true;
        }
    }

    public class ClientGraphics
    {
        private ClientGraphicsCollection oOwner;

        internal ClientGraphics(ClientGraphicsCollection oOwner, string ClientId)
        {
            this.oOwner = oOwner;
            this.ClientId = ClientId;
        }

        public string ClientId { get; }
        /// <summary>
        /// This stub ignores NodeId and keeps no node, so unlike Inventor the client graphics can't
        /// list or find its nodes.
        /// </summary>
        public GraphicsNode AddNode(int NodeId) => new GraphicsNodeClass();
        public void Delete() => oOwner.Remove(this);
    }

    public class GraphicsNodeClass : GraphicsNode
    {
        private List<SurfaceGraphics> oGraphics = new List<SurfaceGraphics>();

        public Matrix Transformation { get; set; } = new MatrixClass();
        public RenderStyle RenderStyle { get; set; }

        public SurfaceGraphics AddSurfaceGraphics(object Surfaces)
        {
            SurfaceGraphics oSurfaceGraphics = new SurfaceGraphics();
            oGraphics.Add(oSurfaceGraphics);
            return oSurfaceGraphics;
        }

        public IEnumerator GetEnumerator() => oGraphics.GetEnumerator();
    }

    public class SurfaceGraphics
    {
        public bool BurnThrough { get; set; }
    }

    public class MatrixClass : Matrix
    {
        private double[] oCells = { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 };

        public void GetMatrixData(ref double[] Cells) => Cells = (double[])oCells.Clone();
    }

    public class TransientGeometry
    {
        public Matrix CreateMatrix() => new MatrixClass();
    }

    public class TransientBRep
    {
        /// <summary>
        /// This stub returns a new empty body rather than a copy of the given body's geometry.
        /// </summary>
        public SurfaceBody Copy(SurfaceBody Body) => new SurfaceBody();
    }

    public class NameValueMapClass : NameValueMap
    {
        private List<string> oNames = new List<string>();
        private List<object> oValues = new List<object>();

        public void Add(string Name, object Value)
        {
            oNames.Add(Name);
            oValues.Add(Value);
        }

        public object this[object Index] => Index is string ? oValues[oNames.IndexOf((string)Index)] : oValues[(int)Index - 1];
        public IEnumerator GetEnumerator() => oValues.GetEnumerator();
    }

    public class EnvironmentClass : Environment
    {
        public EnvironmentClass(string InternalName) { this.InternalName = InternalName; }
        public string InternalName { get; }
    }

    public class EnvironmentManagerClass : EnvironmentManager
    {
        public Environment OverrideEnvironment { get; set; }
    }

    public class RenderStyle { }

    // Nothing is drawn: a view has nothing to update.
    public class View
    {
        public void Update() { }
    }

    public class DrawingView { }
}
