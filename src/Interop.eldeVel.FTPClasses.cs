/*
 * Declares managed wrappers for a set of COM types: an attribute code enumeration, an item, an
 * item collection, a line parser and a port pool. Each class is marked ComImport with
 * ClassInterfaceType.None, so constructing one with new asks COM to create the object registered
 * under its Guid. Every extern InternalCall member is forwarded by the runtime to that COM object
 * and runs no managed code. ParseLine returns the FTPItem interface type that Append accepts.
 * Collections are read back by index with GetAt, by foreach through GetEnumerator, or through
 * GetView.
 */
namespace eldeVel {
    
    
    /// <summary>
    /// Codes passed to FTPItemClass.IsValidAttribute. Every value is a single bit, so values can be
    /// ORed into one int; for example Size (1) | ModifyTime (32) gives 33. Extended is -2147483648,
    /// the top bit 0x80000000 of a 32-bit int, so it overlaps no other value, and any combination
    /// that includes it is negative.
    /// </summary>
    public enum FTPItemAttribute {
        
        /// <summary>
        /// FTPItemAttributeSize: 1
        /// </summary>
        ftpFTPItemAttributeSize = 1,
        
        /// <summary>
        /// FTPItemAttributePermissions: 4
        /// </summary>
        ftpFTPItemAttributePermissions = 4,
        
        /// <summary>
        /// FTPItemAttributeAccessTime: 8
        /// </summary>
        ftpFTPItemAttributeAccessTime = 8,
        
        /// <summary>
        /// FTPItemAttributeCreateTime: 16
        /// </summary>
        ftpFTPItemAttributeCreateTime = 16,
        
        /// <summary>
        /// FTPItemAttributeModifyTime: 32
        /// </summary>
        ftpFTPItemAttributeModifyTime = 32,
        
        /// <summary>
        /// FTPItemAttributeACL: 64
        /// </summary>
        ftpFTPItemAttributeACL = 64,
        
        /// <summary>
        /// FTPItemAttributeSubSecondTimes: 256
        /// </summary>
        ftpFTPItemAttributeSubSecondTimes = 256,
        
        /// <summary>
        /// FTPItemAttributeBits: 512
        /// </summary>
        ftpFTPItemAttributeBits = 512,
        
        /// <summary>
        /// FTPItemAttributeAllocationSize: 1024
        /// </summary>
        ftpFTPItemAttributeAllocationSize = 1024,
        
        /// <summary>
        /// FTPItemAttributeTextHint: 2048
        /// </summary>
        ftpFTPItemAttributeTextHint = 2048,
        
        /// <summary>
        /// FTPItemAttributeMimeType: 4096
        /// </summary>
        ftpFTPItemAttributeMimeType = 4096,
        
        /// <summary>
        /// FTPItemAttributeLinkCount: 8192
        /// </summary>
        ftpFTPItemAttributeLinkCount = 8192,
        
        /// <summary>
        /// FTPItemAttributeUntranslatedName: 16384
        /// </summary>
        ftpFTPItemAttributeUntranslatedName = 16384,
        
        /// <summary>
        /// FTPItemAttributeCTime: 32768
        /// </summary>
        ftpFTPItemAttributeCTime = 32768,
        
        /// <summary>
        /// FTPItemAttributeExtended: -2147483648
        /// </summary>
        ftpFTPItemAttributeExtended = -2147483648,
        
        /// <summary>
        /// FTPItemAttributeOwner: 65536
        /// </summary>
        ftpFTPItemAttributeOwner = 65536,
        
        /// <summary>
        /// FTPItemAttributeUnixPermissions: 131072
        /// </summary>
        ftpFTPItemAttributeUnixPermissions = 131072,
        
        /// <summary>
        /// FTPItemAttributeWindowsAttributes: 262144
        /// </summary>
        ftpFTPItemAttributeWindowsAttributes = 262144,
        
        /// <summary>
        /// FTPItemAttributeGroup: 524288
        /// </summary>
        ftpFTPItemAttributeGroup = 524288,
    }
    
    /// <summary>
    /// COM-creatable item type that holds no managed state; the COM object does all the work behind
    /// the IFTPItem and FTPItem interfaces the class declares.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("DCA42CB3-D61B-4B82-888D-E3D893E28EE8")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FTPItemClass : IFTPItem, FTPItem {
        
        /// <summary>
        /// Forwarded to the COM object as dispatch ID 101, with the enum sent as its underlying int
        /// and the COM result marshalled to a managed bool. An ORed combination such as 33 is sent
        /// unchanged, and the COM object decides how to treat it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsValidAttribute([System.Runtime.InteropServices.InAttribute()] FTPItemAttribute attribute);
    }
    
    /// <summary>
    /// COM-creatable item collection; besides IFTPItems and FTPItems it declares
    /// System.Collections.IEnumerable, which lets managed code use foreach on it.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("AE1009DB-2C77-4F94-9398-0CCC5896FED7")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FTPItemsClass : IFTPItems, FTPItems, System.Collections.IEnumerable {
        
        /// <summary>
        /// Dispatch ID -4 is the standard COM DISPID_NEWENUM. The custom marshaler wraps the
        /// object's IEnumVARIANT as a System.Collections.IEnumerator, which is what foreach over
        /// this class consumes. FRestricted hides the member from type-library browsers and script
        /// clients, but managed callers can still call it.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// The item is passed as a COM interface pointer to the existing object rather than as
        /// serialized data, so it must be a COM-backed FTPItem such as one returned by ParseLine or
        /// GetAt.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Append([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FTPItem Item);
        
        /// <summary>
        /// The source is a whole FTPItems collection passed as an interface pointer, so items from
        /// another collection, for example one returned by GetView, go in with one call instead of
        /// a loop of Append calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AppendFromArray([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FTPItems items);
        
        /// <summary>
        /// The index is an unsigned 32-bit value, so a caller holding an int must convert it first.
        /// How an index past the end is handled is decided by the COM object, not checked here.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern FTPItem GetAt([System.Runtime.InteropServices.InAttribute()] uint index);
        
        /// <summary>
        /// The result is typed as the FTPItems interface, so it can be passed straight to
        /// AppendFromArray on another collection.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern FTPItems GetView();
    }
    
    /// <summary>
    /// COM-creatable parser. IFTPParser is implemented explicitly, and the public members serve the
    /// other interfaces whose signatures match them, so the string marshalling a call uses depends
    /// on the reference type the caller holds.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("614D8CE6-3583-49AF-BACE-4B92EB4C4A73")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FTPParserClass : IFTPParserD, FTPParser, IFTPParser {
        
        /// <summary>
        /// Takes the ParserFormat value by value. The public and explicit Initialize take the same
        /// argument and differ only in which interface routes the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([System.Runtime.InteropServices.InAttribute()] ParserFormat Format);
        
        /// <summary>
        /// Marshals the line as a BSTR, a length-prefixed COM string built for the call, and
        /// returns the parsed result as an FTPItem interface.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern FTPItem ParseLine([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrLine);

        /// <summary>
        /// Reached only when the object is called through an IFTPParser reference, for example
        /// ((IFTPParser)parser).Initialize(format).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IFTPParser.Initialize([System.Runtime.InteropServices.InAttribute()] ParserFormat Format);
        
        /// <summary>
        /// Sends the line as LPWStr, a null-terminated UTF-16 pointer, rather than BSTR. An LPWStr
        /// ends at the first null character, so on this path a line with an embedded '\0' is cut
        /// there, while the BSTR path carries its full length.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern FTPItem IFTPParser.ParseLine([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pszLine);
    }
    
    /// <summary>
    /// Holds no managed state; both members forward directly to the COM object behind this
    /// instance.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("D7A7E08A-31B5-4B7B-8908-2F4530349C50")]
    public class FTPPortPoolClass : IFTPPortPool, FTPPortPool {
        
        /// <summary>
        /// Dispatch ID 100. The signed int comes straight from the COM object, and no managed range
        /// check is applied to it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int NextPort();
        
        /// <summary>
        /// Both bounds are passed as plain ints with no managed check, so nMin greater than nMax,
        /// or values outside 0 to 65535, reach the COM object unchanged, and handling them is left
        /// to it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetPortRange([System.Runtime.InteropServices.InAttribute()] int nMin, [System.Runtime.InteropServices.InAttribute()] int nMax);
    }
}
