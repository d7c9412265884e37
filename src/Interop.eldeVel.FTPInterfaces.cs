/*
 * Declares managed views of COM interfaces for an FTP component: connection event callbacks, item
 * and item-collection access, line-by-line listing parsers, and a port pool. Each interface is
 * marked ComImport and identified by its GUID, so no method has a managed body and the runtime
 * routes each call to the native object. The three delegates at the end copy the event methods'
 * signatures so managed handlers can take the same parameters.
 */
namespace eldeVel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security;
    
    
    /// <summary>
    /// Derives only from IUnknown, so callers reach these methods by vtable slot. The order in
    /// which the three methods are declared fixes those slots, so reordering, inserting or removing
    /// a method would call the wrong native entry.
    /// </summary>
    [Guid("0B79DE64-B5EB-430E-90F9-291F20ECDC3A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IFTPConnectionEvents
    {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnDisconnect();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnLogin();
        
        /// <summary>
        /// The flag is passed by reference in both directions, so the implementer can overwrite the
        /// value the caller supplied and the caller sees the new value after the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnVerifyCert([In(), Out()] ref bool shouldContinue);
    }

    /// <summary>
    /// This is a dual interface. Late-bound callers use the DispId values, while early-bound
    /// callers still use declaration order after the IDispatch slots, so both must stay as
    /// declared.
    /// </summary>
    [Guid("36CE9B15-1CF2-4E76-9D1B-069DDB0E7C9D")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [ComImport()]
    public interface IFTPItem
    {
        
        [DispId(101)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsValidAttribute([In()] [ComAliasName("eldeVel.FTPItemAttribute")] FTPItemAttribute attribute);
    }

    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [Guid("9055CECB-7F8F-4B16-AA4D-4D21CC6485E9")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComImport()]
    public interface IFTPItems : System.Collections.IEnumerable
    {
        
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the native
        /// IEnumVARIANT as a managed IEnumerator, which is what lets foreach run over this
        /// collection. The new modifier hides the inherited IEnumerable method.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler," +
            " CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d" +
            "50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new System.Collections.IEnumerator GetEnumerator();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Append([In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("eldeVel.FTPItem")] FTPItem Item);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AppendFromArray([In()] [MarshalAs(UnmanagedType.Interface)] [ComAliasName("eldeVel.FTPItems")] FTPItems items);
        
        /// <summary>
        /// The index is unsigned, so a negative value cannot reach the native call.
        /// </summary>
        [DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("eldeVel.FTPItem")]
        FTPItem GetAt([In()] uint index);
        
        [DispId(1610743815)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("eldeVel.FTPItems")]
        FTPItems GetView();
    }

    /// <summary>
    /// Only IUnknown-based, so it is bound by vtable slot only. The parser takes its line as an
    /// LPWStr, a raw null-terminated UTF-16 pointer valid only for the duration of the call.
    /// </summary>
    [Guid("DB80022E-14E3-4AF0-B075-46C3889E15EB")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible)]
    [ComImport()]
    public interface IFTPParser
    {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Initialize([In()] [ComAliasName("eldeVel.ParserFormat")] ParserFormat Format);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [return: ComAliasName("eldeVel.FTPItem")]
        FTPItem ParseLine([In()] [MarshalAs(UnmanagedType.LPWStr)] string pszLine);
    }

    /// <summary>
    /// Dual counterpart of IFTPParser with the same two methods, usable from automation clients;
    /// the line argument is a BSTR instead of a raw pointer.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [Guid("B1798D9B-1282-4A31-BCF3-75609768B745")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComImport()]
    public interface IFTPParserD
    {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Initialize([In()] [ComAliasName("eldeVel.ParserFormat")] ParserFormat Format);
        
        /// <summary>
        /// Marshaling as BStr copies the managed string into a length-prefixed buffer for the call
        /// rather than pinning it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [return: ComAliasName("eldeVel.FTPItem")]
        FTPItem ParseLine([In()] [MarshalAs(UnmanagedType.BStr)] string bstrLine);
    }

    [Guid("2F818839-9A89-4821-BBFA-DCB242646EF2")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [ComImport()]
    public interface IFTPPortPool
    {

        [DispId(100)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int NextPort();

        [DispId(101)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetPortRange([In()] int nMin, [In()] int nMax);
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of any exported type library. The in/out ref
    /// parameter mirrors OnVerifyCert, so a handler can change shouldContinue.
    /// </summary>
    [ComVisible(false)]
    public delegate void IFTPConnectionEvents_OnVerifyCertEventHandler([In()] [Out()] ref bool shouldContinue);
    
    [ComVisible(false)]
    public delegate void IFTPConnectionEvents_OnLoginEventHandler();
    
    [ComVisible(false)]
    public delegate void IFTPConnectionEvents_OnDisconnectEventHandler();
}
