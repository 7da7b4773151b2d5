using System.Reflection;
using System.Runtime.InteropServices;

namespace Inventor
{
    /// <summary>
    /// TypeIdentifier with ComImport and this Guid lets the runtime treat the interface as the same
    /// type as Inventor's own definition. The Guid must not change.
    /// </summary>
    [ComImport]
    [Guid("E3571293-DB40-11D2-B783-0060B0F159EF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    public interface ApplicationAddInServer
    {
        /// <summary>
        /// Calls go through IDispatch by these DispIds, so each id must match Inventor's. Member
        /// order here does not matter.
        /// </summary>
        [DispId(50336257)]
        void Activate([In][MarshalAs(UnmanagedType.Interface)] ApplicationAddInSite AddInSiteObject, [In] bool FirstTime);

        [DispId(50336258)]
        void Deactivate();

        [DispId(50336259)]
        void ExecuteCommand([In] int CommandID);

        /// <summary>
        /// Marshalled as IDispatch, so the returned object must be callable late-bound.
        /// </summary>
        [DispId(50336260)]
        object Automation
        {
            [DispId(50336260)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
    }

    [ComImport]
    [Guid("70109AA0-63C1-11D2-B78B-0060B0EC020B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    [DefaultMember("Type")]
    public interface Application
    {
        [DispId(0)]
        ObjectTypeEnum Type
        {
            [DispId(0)]
            get;
        }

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

        [DispId(50331946)]
        int MainFrameHWND
        {
            [DispId(50331946)]
            get;
        }

        [DispId(50331949)]
        CommandManager CommandManager
        {
            [DispId(50331949)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(50331990)]
        UserInterfaceManager UserInterfaceManager
        {
            [DispId(50331990)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
