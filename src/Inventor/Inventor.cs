/*
 * Declares the COM dispatch interfaces, enums and delegate through which the add-in talks to the
 * host application. Every interface is IDispatch-based, so each call goes through
 * IDispatch::Invoke by DispId, and those values must match the host's. Control enters at
 * ApplicationAddInServer.Activate, whose site leads to Application. From there,
 * CommandManager.ControlDefinitions builds ButtonDefinitions, and UserInterfaceManager leads down
 * through Ribbons, RibbonTabs, RibbonPanels and CommandControls to place them.
 * PartComponentDefinition.Sketches supports adding, enumerating and deleting PlanarSketches.
 * TypeIdentifier on each type lets the runtime treat it as equivalent to a type with the same
 * identity in another assembly.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// The host calls this interface on the add-in. The add-in implements it, and the host invokes
    /// its members by the DispIds below.
    /// </summary>
    [ComImport]
    [Guid("E3571293-DB40-11D2-B783-0060B0F159EF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface ApplicationAddInServer
    {
        /// <summary>
        /// The site passed here is the only route in these declarations to the Application object
        /// and everything reached from it. FirstTime is passed through exactly as the host sends
        /// it.
        /// </summary>
        [DispId(50336257)]
        void Activate([In][MarshalAs(UnmanagedType.Interface)] ApplicationAddInSite AddInSiteObject, [In] bool FirstTime);

        /// <summary>
        /// Counterpart to Activate. Any COM references taken from the site are still held at this
        /// point, and this is where the add-in can let them go.
        /// </summary>
        [DispId(50336258)]
        void Deactivate();

        /// <summary>
        /// The host supplies the command id as a plain int; no enum for it is declared here.
        /// </summary>
        [DispId(50336259)]
        void ExecuteCommand([In] int CommandID);

        /// <summary>
        /// The getter is marshalled as IDispatch, so whatever the add-in returns must be visible to
        /// COM as a dispatch object.
        /// </summary>
        [DispId(50336260)]
        object Automation
        {
            [DispId(50336260)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
    }

    /// <summary>
    /// DefaultMember("Type"), together with DispId(0) on Type, makes Type the default property when
    /// a caller evaluates the object without naming a member.
    /// </summary>
    [ComImport]
    [Guid("70109AA0-63C1-11D2-B78B-0060B0EC020B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    [DefaultMember("Type")]
    public interface Application
    {
        /// <summary>
        /// Only kApplicationObject is declared in ObjectTypeEnum, so other values the host returns
        /// arrive as unnamed enum values.
        /// </summary>
        [DispId(0)]
        ObjectTypeEnum Type
        {
            [DispId(0)]
            get;
        }

        /// <summary>
        /// Like the other getters here, it is marshalled as an interface pointer and returns a
        /// runtime wrapper around the host object.
        /// </summary>
        [DispId(50331944)]
        TransactionManager TransactionManager
        {
            [DispId(50331944)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(50331959)]
        TransientGeometry TransientGeometry
        {
            [DispId(50331959)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(50331961)]
        TransientObjects TransientObjects
        {
            [DispId(50331961)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(50331917)]
        TransientBRep TransientBRep
        {
            [DispId(50331917)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(50331905)]
        _Document ActiveDocument
        {
            [DispId(50331905)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(50331910)]
        View ActiveView
        {
            [DispId(50331910)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// The window handle comes back as a 32-bit int. Wrap it with new IntPtr(value) where an
        /// IntPtr handle is required.
        /// </summary>
        [DispId(50331946)]
        int MainFrameHWND
        {
            [DispId(50331946)]
            get;
        }

        /// <summary>
        /// This is the first step of the button path: CommandManager, then ControlDefinitions, then
        /// AddButtonDefinition.
        /// </summary>
        [DispId(50331949)]
        CommandManager CommandManager
        {
            [DispId(50331949)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// This is the first step of the ribbon path that ends at CommandControls.AddButton.
        /// </summary>
        [DispId(50331990)]
        UserInterfaceManager UserInterfaceManager
        {
            [DispId(50331990)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// The site object handed to Activate. Its only declared member is Application.
    /// </summary>
    [ComImport]
    [Guid("E3571299-DB40-11D2-B783-0060B0F159EF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface ApplicationAddInSite
    {
        [DispId(50336769)]
        Application Application
        {
            [DispId(50336769)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// TypeIdentifier takes a scope string and a type name here, because an enum has no GUID
    /// attribute to match on.
    /// </summary>
    [TypeIdentifier("D98A091D-3A0F-4C3E-B36E-61F62068D488", "Inventor.ObjectTypeEnum")]
    public enum ObjectTypeEnum
    {
        kApplicationObject = 50331904
    }

    /// <summary>
    /// Empty interface: only its GUID identity is declared. Instances can be held and passed along,
    /// but nothing can be called on them through this declaration.
    /// </summary>
    [ComImport]
    [Guid("AE277672-2FDC-11D3-B78F-0060B0F159EF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface TransactionManager
    {
    }

    [ComImport]
    [Guid("97ECB3AE-6C6E-4D8A-A91E-564314494EB8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface TransientGeometry
    {
    }

    [ComImport]
    [Guid("6BA435D7-BBD6-11D4-8DE6-0010B541CAA8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface TransientObjects
    {
    }

    [ComImport]
    [Guid("2BFE4397-C369-4CEF-90C9-D5C8AE90BC9F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface TransientBRep
    {
    }

    [ComImport]
    [Guid("70109AA1-63C1-11D2-B78B-0060B0EC020B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface _Document
    {
    }

    [ComImport]
    [Guid("70109AA3-63C1-11D2-B78B-0060B0EC020B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface View
    {
    }

    /// <summary>
    /// Arrives as the Context argument of OnExecute. Because no members are declared, its contents
    /// cannot be read through this interface.
    /// </summary>
    [ComImport]
    [Guid("6BA435DD-BBD6-11D4-8DE6-0010B541CAA8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface NameValueMap
    {
    }

    /// <summary>
    /// Returned by CommandControls.AddButton. It is only a handle here.
    /// </summary>
    [ComImport]
    [Guid("E0519C23-A426-4FA3-BB30-AC5FBEAD137E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface CommandControl
    {
    }

    [ComImport]
    [Guid("9C88D3A9-C3EB-11D3-B79E-0060B0F159EF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface CommandManager
    {
        [DispId(50344733)]
        ControlDefinitions ControlDefinitions
        {
            [DispId(50344733)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Factory for command definitions that can then be placed on ribbon panels.
    /// </summary>
    [ComImport]
    [Guid("B9D982C4-3FFF-4796-AD6D-C6D1F16D7BA9")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface ControlDefinitions
    {
        /// <summary>
        /// ClientId, StandardIcon and LargeIcon are VARIANTs. When one of them is omitted in C#, a
        /// missing value is passed in its place. Omitted DescriptionText and ToolTipText become
        /// empty strings, and ButtonDisplay defaults to kDisplayTextInLearningMode.
        /// </summary>
        [DispId(50371330)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ButtonDefinition AddButtonDefinition([In][MarshalAs(UnmanagedType.BStr)] string DisplayName, [In][MarshalAs(UnmanagedType.BStr)] string InternalName, [In] CommandTypesEnum Classification, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ClientId, [In][Optional][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] string DescriptionText, [In][Optional][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] string ToolTipText, [In][Optional][MarshalAs(UnmanagedType.Struct)] object StandardIcon, [In][Optional][MarshalAs(UnmanagedType.Struct)] object LargeIcon, [In][Optional][DefaultParameterValue(ButtonDisplayEnum.kDisplayTextInLearningMode)] ButtonDisplayEnum ButtonDisplay);
    }

    /// <summary>
    /// OnExecute is raised when the user clicks any control made from this definition.
    /// </summary>
    [ComImport]
    [Guid("DBADC913-8652-4B4E-B13E-B356CC4E9BEE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface ButtonDefinition : ButtonDefinitionSink_Event
    {
    }

    /// <summary>
    /// ComEventInterface maps add and remove on OnExecute onto the host's ButtonDefinitionSink
    /// connection point. A subscription lives on the wrapper of the ButtonDefinition it was added
    /// to, so that reference has to stay reachable for as long as clicks should arrive.
    /// </summary>
    [ComEventInterface(typeof(ButtonDefinitionSink), typeof(ButtonDefinitionSink))]
    [TypeIdentifier("D98A091D-3A0F-4C3E-B36E-61F62068D488", "Inventor.ButtonDefinitionSink_Event")]
    public interface ButtonDefinitionSink_Event
    {
        /// <summary>
        /// Handlers receive the same NameValueMap that the host passes to the sink method.
        /// </summary>
        event ButtonDefinitionSink_OnExecuteEventHandler OnExecute;
    }

    /// <summary>
    /// The source interface the host calls back on. Its OnExecute DispId is what routes a click to
    /// the C# event.
    /// </summary>
    [ComImport]
    [Guid("9B5D2EC6-A4BD-4B3A-8A34-069EE52B009D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface ButtonDefinitionSink
    {
        [DispId(50371713)]
        void OnExecute([In][MarshalAs(UnmanagedType.Interface)] NameValueMap Context);
    }

    /// <summary>
    /// This signature must stay identical to ButtonDefinitionSink.OnExecute, or event delivery will
    /// not match the sink method.
    /// </summary>
    [TypeIdentifier("D98A091D-3A0F-4C3E-B36E-61F62068D488", "Inventor.ButtonDefinitionSink_OnExecuteEventHandler")]
    public delegate void ButtonDefinitionSink_OnExecuteEventHandler([In][MarshalAs(UnmanagedType.Interface)] NameValueMap Context);

    /// <summary>
    /// Only one classification is declared. Other values can be cast from int, but they have no
    /// names here.
    /// </summary>
    [TypeIdentifier("D98A091D-3A0F-4C3E-B36E-61F62068D488", "Inventor.CommandTypesEnum")]
    public enum CommandTypesEnum
    {
        kQueryOnlyCmdType = 2
    }

    /// <summary>
    /// Only one display mode is declared, and it is the default used by AddButtonDefinition.
    /// </summary>
    [TypeIdentifier("D98A091D-3A0F-4C3E-B36E-61F62068D488", "Inventor.ButtonDisplayEnum")]
    public enum ButtonDisplayEnum
    {
        kDisplayTextInLearningMode = 43011
    }

    [ComImport]
    [Guid("3AF77BAF-EECD-4301-823D-9B604FE5C176")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface UserInterfaceManager
    {
        [DispId(50388241)]
        Ribbons Ribbons
        {
            [DispId(50388241)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    [ComImport]
    [Guid("4AA83B95-08F8-4415-9397-4BB5E8103290")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface Ribbons
    {
        /// <summary>
        /// The index is a VARIANT, so any value can be passed. Which keys the host accepts is
        /// decided by the host, and a key it rejects surfaces as a COMException.
        /// </summary>
        [DispId(0)]
        Ribbon this[[In][MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    [ComImport]
    [Guid("3AB23287-16A5-4B3B-964B-00C27869CD23")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface Ribbon
    {
        /// <summary>
        /// The next step of the ribbon path: Ribbon, then RibbonTabs, then RibbonTab.
        /// </summary>
        [DispId(50424323)]
        RibbonTabs RibbonTabs
        {
            [DispId(50424323)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    [ComImport]
    [Guid("1CE97D79-6535-4D0F-9A51-57734766BEDC")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface RibbonTabs
    {
        /// <summary>
        /// Indexed by VARIANT through DispId(0), like Ribbons. The lookup is resolved by the host.
        /// </summary>
        [DispId(0)]
        RibbonTab this[[In][MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    [ComImport]
    [Guid("734FDACC-45FD-487A-AC60-02CE0522FF00")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface RibbonTab
    {
        /// <summary>
        /// A tab's panel collection, where the add-in creates its own panel.
        /// </summary>
        [DispId(50424835)]
        RibbonPanels RibbonPanels
        {
            [DispId(50424835)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    [ComImport]
    [Guid("7693ED6C-807E-443A-A3C0-A63010E5625A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface RibbonPanels
    {
        /// <summary>
        /// ClientId here is a BStr string, unlike the VARIANT in AddButtonDefinition. With the
        /// defaults, "" as the target panel and false for insert-before, the call gives no target
        /// panel.
        /// </summary>
        [DispId(50425089)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RibbonPanel Add([In][MarshalAs(UnmanagedType.BStr)] string DisplayName, [In][MarshalAs(UnmanagedType.BStr)] string InternalName, [In][MarshalAs(UnmanagedType.BStr)] string ClientId, [In][MarshalAs(UnmanagedType.BStr)] string TargetPanelInternalName = "", [In] bool InsertBeforeTargetPanel = false);
    }

    [ComImport]
    [Guid("916EFE1C-6493-4712-92D7-CD789914321A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface RibbonPanel
    {
        /// <summary>
        /// The controls on a panel. Buttons are placed here from ButtonDefinitions.
        /// </summary>
        [DispId(50425347)]
        CommandControls CommandControls
        {
            [DispId(50425347)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    [ComImport]
    [Guid("DE07F599-C9C0-4843-8EFE-D5083EBEFB1D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface CommandControls
    {
        /// <summary>
        /// With the defaults, the button is added small (UseLargeIcon false), with text shown, and
        /// with no target control named.
        /// </summary>
        [DispId(50425601)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandControl AddButton([In][MarshalAs(UnmanagedType.Interface)] ButtonDefinition ButtonDefinition, [In] bool UseLargeIcon = false, [In] bool ShowText = true, [In][MarshalAs(UnmanagedType.BStr)] string TargetControlInternalName = "", [In] bool InsertBeforeTargetControl = false);
    }

    /// <summary>
    /// Part-level entry point to the sketch collection that SketchManager uses.
    /// </summary>
    [ComImport]
    [Guid("DA33F1A3-7C3F-11D3-B794-0060B0F159EF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface PartComponentDefinition
    {
        /// <summary>
        /// Returns the live collection, so adding and deleting through it changes what later
        /// enumerations see.
        /// </summary>
        [DispId(83886599)]
        PlanarSketches Sketches
        {
            [DispId(83886599)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Inherits IEnumerable and redeclares GetEnumerator with the standard DISPID_NEWENUM (-4), so
    /// foreach works through the host's enumerator. The new modifier hides the inherited
    /// declaration.
    /// </summary>
    [ComImport]
    [Guid("A03B2CAF-A5F8-4522-BF79-CF4D497DCF4E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface PlanarSketches : IEnumerable
    {
        /// <summary>
        /// PlanarEntity is marshalled as IDispatch, so a Face or any other dispatch object can be
        /// passed. UseFaceEdges defaults to false.
        /// </summary>
        [DispId(83895297)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PlanarSketch Add([In][MarshalAs(UnmanagedType.IDispatch)] object PlanarEntity, [In] bool UseFaceEdges = false);

        [DispId(-4)]
        new IEnumerator GetEnumerator();
    }

    [ComImport]
    [Guid("2C16787F-83FF-11D4-8DDB-0010B541CAA8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface PlanarSketch
    {
        /// <summary>
        /// Readable and writable. The name is compared and set as a string across the COM boundary.
        /// </summary>
        [DispId(83890694)]
        string Name
        {
            [DispId(83890694)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(83890694)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Removes the sketch from the host model. The wrapper stays in .NET, but the sketch it
        /// pointed to no longer exists.
        /// </summary>
        [DispId(83890710)]
        void Delete();
    }

    /// <summary>
    /// Empty interface, used only as the planar entity passed to PlanarSketches.Add.
    /// </summary>
    [ComImport]
    [Guid("5DF8608B-6B16-11D3-B794-0060B0F159EF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface Face
    {
    }
}
