/*
 * Declares four COM classes that the runtime creates and calls through COM: an AES-128-CTR read
 * stream filter and a write stream filter, a key object with import, export, sign, verify and
 * generate calls, and a hash object fed from strings, byte buffers, files or streams. Every method
 * is an extern marked InternalCall, so the classes hold no managed logic and each call goes to the
 * COM object behind the wrapper. Byte buffers cross as a ref to their first byte plus a separate
 * count, and that count is the only bound the COM side receives.
 */
namespace eldeVel {
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// ComImport with this Guid makes new AES128CTRReadStreamClass() activate the registered COM
    /// class with that CLSID. ClassInterfaceType.None exposes no class interface, so callers reach
    /// it through the listed interfaces, IStreamFilter and IStreamFilterInfo among them.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("026F6EBB-0A23-4585-B2E5-E167B0C34D17")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AES128CTRReadStreamClass : IAES128CTRReadStream, AES128CTRReadStream, IStreamFilter, IStreamFilterInfo {
        /// <summary>
        /// Pass the key as ref key[0] with keyLength set to the number of bytes from that element
        /// on; only a pointer to the first byte is marshalled, not the array's own length.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetKey([System.Runtime.InteropServices.In()] ref byte key, [System.Runtime.InteropServices.In()] uint keyLength);

        /// <summary>
        /// pStream is the COM IStream from System.Runtime.InteropServices.ComTypes, not
        /// System.IO.Stream, so a managed stream has to be wrapped in an object implementing that
        /// interface first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IStream pStream);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Uninitialize();
    }

    /// <summary>
    /// Blob type, property, algorithm and curve names are all LPWStr, so each string goes across as
    /// a null-terminated UTF-16 pointer that lasts only for the call.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("8640D9C2-8B88-41D6-BA21-414A1561EA59")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class BCryptKeyClass : IBCryptKey, BCryptKey {
        /// <summary>
        /// pszBlobType names the format of the bytes that start at pbInput, and cbInput gives their
        /// count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ImportBlob([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pszBlobType, [System.Runtime.InteropServices.In()] ref byte pbInput, [System.Runtime.InteropServices.In()] uint cbInput);

        /// <summary>
        /// The signature and the input each cross as a ref first byte with their own count, and
        /// flags passes through as a raw uint. The method returns void, so a failing HRESULT from
        /// the COM side reaches the caller as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Verify([System.Runtime.InteropServices.In()] HashAlgo HashAlgo, [System.Runtime.InteropServices.In()] ref byte pbSignature, [System.Runtime.InteropServices.In()] uint cbSignature, [System.Runtime.InteropServices.In()] ref byte pbInput, [System.Runtime.InteropServices.In()] uint cbInput, [System.Runtime.InteropServices.In()] uint flags);

        /// <summary>
        /// pcbData is marshalled both ways: set it to the capacity of the buffer that starts at
        /// pbData, passed as out buffer[0], and read it afterwards for the count the COM side
        /// reports.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ExportKey([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pszBlobType, [System.Runtime.InteropServices.Out()] out byte pbData, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref uint pcbData);

        /// <summary>
        /// pcbSignature follows the ExportKey rule: buffer capacity going in, the COM side's count
        /// coming out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Sign([System.Runtime.InteropServices.In()] HashAlgo HashAlgo, [System.Runtime.InteropServices.In()] ref byte pbInput, [System.Runtime.InteropServices.In()] uint cbInput, [System.Runtime.InteropServices.Out()] out byte pbSignature, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref uint pcbSignature, [System.Runtime.InteropServices.In()] uint flags);

        /// <summary>
        /// The property value is raw bytes, so a number or string has to be turned into its byte
        /// form before it is passed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetProperty([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pszProperty, [System.Runtime.InteropServices.In()] ref byte pbInput, [System.Runtime.InteropServices.In()] uint cbInput, [System.Runtime.InteropServices.In()] uint dwFlags);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string algorithmName);

        /// <summary>
        /// Differs from Initialize only by the extra curveName string passed with the algorithm
        /// name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InitializeEx([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string algorithmName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string curveName);

        /// <summary>
        /// Bits is a signed int, unlike the uint counts elsewhere in this class, so a negative
        /// value is passed on as is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Generate([System.Runtime.InteropServices.In()] int Bits);
    }

    /// <summary>
    /// Its members carry DispId values, so late-bound callers through IDispatch find them by
    /// number. The ids do not follow declaration order (AddStream is 11, AddBlob 22), so edits have
    /// to keep each id with its method, not its position.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("2D7B4FA9-1507-4EE1-9CFD-12159C91EB9C")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class CryptoHashClass : ICryptoHash, CryptoHash {
        /// <summary>
        /// hashtype is a HashAlgo value, marshalled as its underlying integer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        public virtual extern void Initialize(HashAlgo hashtype);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        public virtual extern void ReInitialize();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        public virtual extern int GetSize();

        /// <summary>
        /// The string is marshalled as a BSTR, a length-prefixed copy made for the call, so
        /// embedded null characters stay inside that length.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(14)]
        public virtual extern void AddBSTR([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstr);

        /// <summary>
        /// cbBlob has no In attribute, but a uint passed by value only travels in anyway.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(22)]
        public virtual extern void AddBlob([System.Runtime.InteropServices.In()] ref byte pbBlob, uint cbBlob);

        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT, so a string,
        /// number or COM object can be passed and the COM side decides how to read it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(15)]
        public virtual extern void AddFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object @var);

        /// <summary>
        /// length is a 64-bit count. progress crosses as a COM interface pointer, and a null
        /// reference goes across as a null pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        public virtual extern void AddStream([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IStream stream, [System.Runtime.InteropServices.In()] ulong length, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHashProgress progress);

        /// <summary>
        /// The result comes back as a VARIANT turned into a managed object, so its runtime type
        /// depends on what the COM side puts in it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(16)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetValue();

        /// <summary>
        /// Both strings cross as BSTRs, and the result is a plain int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(17)]
        public virtual extern int CompareStringValue([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstr1, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstr2);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(19)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetValueAsString();

        /// <summary>
        /// valueLength follows the ExportKey rule: capacity of the buffer that starts at value
        /// going in, the reported count coming out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743819)]
        public virtual extern void GetValueEx([System.Runtime.InteropServices.Out()] out byte value, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref uint valueLength);
    }

    /// <summary>
    /// Same members and interfaces as AES128CTRReadStreamClass but a different CLSID, so new
    /// creates a different COM object.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("AAC5FE7F-3615-4D42-B913-C22EACEF1363")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AES128CTRWriteStreamClass : IAES128CTRWriteStream, AES128CTRWriteStream, IStreamFilter, IStreamFilterInfo {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetKey([System.Runtime.InteropServices.In()] ref byte key, [System.Runtime.InteropServices.In()] uint keyLength);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IStream pStream);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Uninitialize();
    }
}
