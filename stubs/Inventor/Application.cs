// Stand-in for Autodesk Inventor's API (Inventor is not rebuilt here): the application, its events,
// commands and user interface, done in memory.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Inventor
{
    public interface ApplicationAddInServer
    {
        void Activate(ApplicationAddInSite AddInSiteObject, bool FirstTime);
        void Deactivate();
        void ExecuteCommand(int CommandID);
        object Automation { get; }
    }

    public class ApplicationAddInSite
    {
        public ApplicationAddInSite(Application oApp) { Application = oApp; }
        public Application Application { get; }
    }

    public class Application
    {
        private Document oActiveDocument;
        public ApplicationEvents ApplicationEvents { get; } = new ApplicationEvents();
        public SoftwareVersion SoftwareVersion { get; } = new SoftwareVersion();
        public CommandManager CommandManager { get; } = new CommandManager();
        public UserInterfaceManager UserInterfaceManager { get; } = new UserInterfaceManager();
        public TransientBRep TransientBRep { get; } = new TransientBRep();
        public TransientGeometry TransientGeometry { get; } = new TransientGeometry();
        public View ActiveView { get; } = new View();

        public Document ActiveDocument
        {
            get { return oActiveDocument; }
            // In Inventor ActiveDocument is read-only. This stub lets it be set, and raises
            // OnActivateDocument before and after the switch.
            set
            {
                ApplicationEvents.Activate(value, EventTimingEnum.kBefore);
                oActiveDocument = value;
                ApplicationEvents.Activate(value, EventTimingEnum.kAfter);
            }
        }
    }

    public class SoftwareVersion
    {
        /// <summary>
        /// This stub fixes the value at 29, whereas Inventor reports the major version that is
        /// actually running.
        /// </summary>
        public int Major { get; set; } = 29;
    }

    public delegate void ApplicationEventsSink_OnSaveDocumentEventHandler(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void ApplicationEventsSink_OnActivateDocumentEventHandler(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void ApplicationEventsSink_OnTerminateDocumentEventHandler(_Document DocumentObject, string FullDocumentName, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void UserInterfaceEventsSink_OnResetEnvironmentsEventHandler(ObjectsEnumerator Environments, NameValueMap Context);
    public delegate void UserInterfaceEventsSink_OnResetRibbonInterfaceEventHandler(NameValueMap Context);
    public delegate void ButtonDefinitionSink_OnExecuteEventHandler(NameValueMap Context);

    public class ApplicationEvents
    {
        public event ApplicationEventsSink_OnSaveDocumentEventHandler OnSaveDocument;
        public event ApplicationEventsSink_OnActivateDocumentEventHandler OnActivateDocument;
        public event ApplicationEventsSink_OnTerminateDocumentEventHandler OnTerminateDocument;

        /// <summary>
        /// The HandlingCode a handler sets is discarded here, so a kBefore save handler can't
        /// cancel the save as it can in Inventor.
        /// </summary>
        internal void Save(Document oDoc, EventTimingEnum oTiming, NameValueMap oContext) => OnSaveDocument?.Invoke(oDoc, oTiming, oContext, out _);
        internal void Activate(Document oDoc, EventTimingEnum oTiming) => OnActivateDocument?.Invoke(oDoc, oTiming, new NameValueMapClass(), out _);
        internal void Terminate(Document oDoc, EventTimingEnum oTiming) => OnTerminateDocument?.Invoke(oDoc, oDoc.FullFileName, oTiming, new NameValueMapClass(), out _);
    }

    public enum CommandTypesEnum { kQueryOnlyCmdType, kFileOperationsCmdType }

    public enum ValueTypeEnum { kStringType }

    public class CommandManager
    {
        public ControlDefinitions ControlDefinitions { get; } = new ControlDefinitions();

        // The stand-in runs no commands of its own, so there is none to stop.
        public void StopActiveCommand() { }
    }

    public class ControlDefinitions : NamedItems<ButtonDefinition>
    {
        /// <summary>
        /// Classification, client id, description, tooltip and icons are ignored here, while
        /// Inventor keeps them on the button definition.
        /// </summary>
        public ButtonDefinition AddButtonDefinition(string DisplayName, string InternalName, CommandTypesEnum Classification, object ClientId, string DescriptionText, string ToolTipText, object StandardIcon, object LargeIcon)
        {
            ButtonDefinition oDef = new ButtonDefinition(this, DisplayName, InternalName);
            oItems.Add(InternalName, oDef);
            return oDef;
        }
    }

    public class ButtonDefinition
    {
        private ControlDefinitions oOwner;

        internal ButtonDefinition(ControlDefinitions oOwner, string DisplayName, string InternalName)
        {
            this.oOwner = oOwner;
            this.DisplayName = DisplayName;
            this.InternalName = InternalName;
        }

        public string DisplayName { get; }
        public string InternalName { get; }
        public bool Enabled { get; set; } = true;
        public event ButtonDefinitionSink_OnExecuteEventHandler OnExecute;

        // A click: a disabled button can't be clicked.
        public void Execute()
        {
            if (Enabled) OnExecute?.Invoke(new NameValueMapClass());
        }

        public void Delete() => oOwner.oItems.Remove(InternalName);
    }

    public class UserInterfaceManager
    {
        public UserInterfaceEvents UserInterfaceEvents { get; } = new UserInterfaceEvents();
        public NamedItems<Ribbon> Ribbons { get; } = new NamedItems<Ribbon>(s => new Ribbon());
        public NamedItems<Environment> Environments { get; } = new NamedItems<Environment>(s => new EnvironmentClass(s));
    }

    public interface UserInterfaceEventsSink_Event
    {
        event UserInterfaceEventsSink_OnResetEnvironmentsEventHandler OnResetEnvironments;
        event UserInterfaceEventsSink_OnResetRibbonInterfaceEventHandler OnResetRibbonInterface;
    }

    public class UserInterfaceEvents : UserInterfaceEventsSink_Event
    {
        public event UserInterfaceEventsSink_OnResetEnvironmentsEventHandler OnResetEnvironments;
        /// <summary>
        /// Neither event is ever raised in this stub, whereas Inventor raises them when
        /// environments or the ribbon are reset.
        /// </summary>
        public event UserInterfaceEventsSink_OnResetRibbonInterfaceEventHandler OnResetRibbonInterface;
    }

    public class Ribbon
    {
        public NamedItems<RibbonTab> RibbonTabs { get; } = new NamedItems<RibbonTab>(s => new RibbonTab());
    }

    public class RibbonTab
    {
        public RibbonPanels RibbonPanels { get; } = new RibbonPanels();
    }

    public class RibbonPanels : ObjectCollection<RibbonPanel>
    {
        /// <summary>
        /// The names and client id are dropped here, so a panel can't be looked up by name as it
        /// can in Inventor.
        /// </summary>
        public RibbonPanel Add(string DisplayName, string InternalName, string ClientId)
        {
            RibbonPanel oPanel = new RibbonPanel();
            oItems.Add(oPanel);
            return oPanel;
        }
    }

    public class RibbonPanel
    {
        public CommandControls CommandControls { get; } = new CommandControls();
    }

    public class CommandControls : ObjectCollection<CommandControl>
    {
        public CommandControl AddButton(ButtonDefinition ButtonDefinition, bool UseLargeIcon)
        {
            CommandControl oControl = new CommandControl { ControlDefinition = ButtonDefinition };
            oItems.Add(oControl);
            return oControl;
        }
    }

    public class CommandControl
    {
        public ButtonDefinition ControlDefinition { get; internal set; }
    }

    // Inventor's collections by name: an unknown name throws, except where the stand-in makes
    // the item the first time its name is asked for (ribbons, tabs, environments, render styles).
    public class NamedItems<T>
    {
        internal Dictionary<string, T> oItems = new Dictionary<string, T>();
        private Func<string, T> oCreate;

        internal NamedItems(Func<string, T> oCreate = null) { this.oCreate = oCreate; }

        public T this[string Name]
        {
            get
            {
                if (oCreate != null && !oItems.ContainsKey(Name)) oItems[Name] = oCreate(Name);
                return oItems[Name];
            }
        }
    }

    // Inventor's collections by 1-based index.
    public class ObjectCollection<T> : IEnumerable
    {
        internal List<T> oItems = new List<T>();
        public int Count => oItems.Count;
        public T this[int Index] => oItems[Index - 1];
        public IEnumerator GetEnumerator() => oItems.GetEnumerator();
    }

    public class ObjectsEnumerator { }
}
