// Stand-in for Autodesk Inventor's API (Inventor is not rebuilt here): documents, their properties,
// attributes, component definitions and occurrences, held in memory.
using System.IO;
using System.Linq;

namespace Inventor
{
    public enum DocumentTypeEnum { kPartDocumentObject, kAssemblyDocumentObject }

    public class _Document
    {
        internal _Document(string FullFileName) { this.FullFileName = FullFileName; }
        public string FullFileName { get; }
    }

    public class Document : _Document
    {
        private Application oApp;

        internal Document(Application oApp, string FullFileName, DocumentTypeEnum DocumentType) : base(FullFileName)
        {
            this.oApp = oApp;
            this.DocumentType = DocumentType;
            // This stub makes four empty sets, whereas in Inventor the first three already hold
            // its standard properties.
            for (int i = 1; i <= 4; i++) PropertySets.oItems.Add(new PropertySet());
        }

        public DocumentTypeEnum DocumentType { get; }
        public bool Dirty { get; set; }

        // Inventor's four standard sets; [4] holds the user-defined properties.
        public ObjectCollection<PropertySet> PropertySets { get; } = new ObjectCollection<PropertySet>();

        /// <summary>
        /// Unlike Inventor, this stub writes nothing to disk: only the save events fire, and Dirty
        /// is cleared between them.
        /// </summary>
        public void Save()
        {
            NameValueMapClass oContext = new NameValueMapClass();
            oContext.Add("SaveFileName", FullFileName);
            oApp.ApplicationEvents.Save(this, EventTimingEnum.kBefore, oContext);
            Dirty = false;
            oApp.ApplicationEvents.Save(this, EventTimingEnum.kAfter, oContext);
        }

        /// <summary>
        /// Only the terminate events fire here. The document stays usable, unlike a document that
        /// Inventor has closed.
        /// </summary>
        public void Close()
        {
            oApp.ApplicationEvents.Terminate(this, EventTimingEnum.kBefore);
            oApp.ApplicationEvents.Terminate(this, EventTimingEnum.kAfter);
        }
    }

    public class PartDocument : Document
    {
        public PartDocument(Application oApp, string FullFileName) : base(oApp, FullFileName, DocumentTypeEnum.kPartDocumentObject)
        {
            ComponentDefinition = new PartComponentDefinition(this);
        }

        public PartComponentDefinition ComponentDefinition { get; }
    }

    public class AssemblyDocument : Document
    {
        public AssemblyDocument(Application oApp, string FullFileName) : base(oApp, FullFileName, DocumentTypeEnum.kAssemblyDocumentObject)
        {
            ComponentDefinition = new AssemblyComponentDefinition(this);
            Views.oItems.Add(new View());
        }

        public AssemblyComponentDefinition ComponentDefinition { get; }
        public EnvironmentManager EnvironmentManager { get; } = new EnvironmentManagerClass();
        public NamedItems<RenderStyle> RenderStyles { get; } = new NamedItems<RenderStyle>(s => new RenderStyle());
        public ObjectCollection<View> Views { get; } = new ObjectCollection<View>();
    }

    public class PropertySet : NamedItems<Property>
    {
        public Property Add(object PropValue, string Name)
        {
            Property oProp = new Property { Value = PropValue };
            oItems.Add(Name, oProp);
            return oProp;
        }
    }

    public class Property
    {
        public object Value { get; set; }
    }

    public class AttributeSets : NamedItems<AttributeSet>
    {
        public AttributeSet Add(string Name)
        {
            AttributeSet oSet = new AttributeSet();
            oItems.Add(Name, oSet);
            return oSet;
        }
    }

    public class AttributeSet : NamedItems<Attribute>
    {
        /// <summary>
        /// This stub ignores the value type, which Inventor records as the attribute's type.
        /// </summary>
        public Attribute Add(string Name, ValueTypeEnum ValueType, object Value)
        {
            Attribute oAtt = new Attribute(this, Name) { Value = Value };
            oItems.Add(Name, oAtt);
            return oAtt;
        }
    }

    public class Attribute
    {
        private AttributeSet oSet;
        private string sName;

        internal Attribute(AttributeSet oSet, string sName)
        {
            this.oSet = oSet;
            this.sName = sName;
        }

        public object Value { get; set; }
        public void Delete() => oSet.oItems.Remove(sName);
    }

    public class ComponentDefinition
    {
        internal ComponentDefinition(Document oDoc) { Document = oDoc; }
        public Document Document { get; }
        public AttributeSets AttributeSets { get; } = new AttributeSets();
    }

    public class PartComponentDefinition : ComponentDefinition
    {
        internal PartComponentDefinition(Document oDoc) : base(oDoc) { }

        // The bodies that the host gives the part.
        public SurfaceBodies SurfaceBodies { get; } = new SurfaceBodies();
    }

    public class SheetMetalComponentDefinition : PartComponentDefinition
    {
        internal SheetMetalComponentDefinition(Document oDoc) : base(oDoc) { }
    }

    public class AssemblyComponentDefinition : ComponentDefinition
    {
        internal AssemblyComponentDefinition(Document oDoc) : base(oDoc)
        {
            ClientGraphicsCollection = new ClientGraphicsCollection(oDoc);
        }

        public ComponentOccurrences Occurrences { get; } = new ComponentOccurrences();
        public ClientGraphicsCollection ClientGraphicsCollection { get; }
    }

    public class ComponentOccurrences : ObjectCollection<ComponentOccurrence>
    {
        public ComponentOccurrence AddByComponentDefinition(ComponentDefinition CompDef, Matrix Position)
        {
            int n = oItems.Count(o => o.Definition == CompDef) + 1;
            ComponentOccurrence oOcc = new ComponentOccurrence(CompDef) { Transformation = Position };
            oOcc.Name = Path.GetFileNameWithoutExtension(CompDef.Document.FullFileName) + ":" + n;
            oItems.Add(oOcc);
            return oOcc;
        }
    }

    public class ComponentOccurrence
    {
        internal ComponentOccurrence(ComponentDefinition oDef) { Definition = oDef; }

        public string Name { get; set; }
        public ComponentDefinition Definition { get; }
        public DocumentTypeEnum DefinitionDocumentType => Definition.Document.DocumentType;
        public ComponentOccurrences SubOccurrences => (Definition as AssemblyComponentDefinition)?.Occurrences ?? new ComponentOccurrences();
        public SurfaceBodies SurfaceBodies => (Definition as PartComponentDefinition)?.SurfaceBodies ?? new SurfaceBodies();
        public Matrix Transformation { get; set; }
    }

    public class SurfaceBodies : ObjectCollection<SurfaceBody>
    {
        public void Add(SurfaceBody oBody) => oItems.Add(oBody);
    }

    public class SurfaceBody { }
}
