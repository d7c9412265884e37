namespace eldeVel
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;


    /// <summary>
    /// The hash algorithms that CryptoHash computes. Zero means unknown, the default for an unset
    /// value.
    /// </summary>
    public enum HashAlgo
    {
        ftpHashAlgoUnknown = 0,
        /// <summary>
        /// Enums cross the COM boundary as their integer values, so each member here must keep its
        /// number for the component to read the same choice; the same holds for HMAC and
        /// SSHCompression.
        /// </summary>
        ftpHashAlgoMD5 = 1,
        ftpHashAlgoSHA1 = 2,
        ftpHashAlgoSHA256 = 3,
        ftpHashAlgoSHA384 = 4,
        ftpHashAlgoSHA512 = 5
    }

    /// <summary>
    /// Message authentication codes of an SSH connection. Zero means unknown.
    /// </summary>
    public enum HMAC
    {
        ftpHMACUnknown = 0,
        ftpHMACMD5 = 1,
        ftpHMACSHA1 = 2,
        ftpHMACSHA256 = 3,
        ftpHMACSHA512 = 4
    }

    /// <summary>
    /// Compression of an SSH connection. Zero means unknown.
    /// </summary>
    public enum SSHCompression
    {
        ftpSSHCompressionUnknown = 0,
        ftpSSHCompressionNone = 1,
        ftpSSHCompressionZlib = 2
    }

    /// <summary>
    /// Declared empty because its members come from IUtils; the CoClass attribute is what lets C#
    /// write new Utils() and get a UtilsClass instance.
    /// </summary>
    [ComImport()]
    [Guid("3FCDE1F6-BB49-490C-B422-B3937D7B7F16")]
    [CoClass(typeof(UtilsClass))]
    public interface Utils : IUtils
    {
    }

    [ComImport()]
    [Guid("36CE9B15-1CF2-4E76-9D1B-069DDB0E7C9D")]
    [CoClass(typeof(FTPItemClass))]
    public interface FTPItem : IFTPItem
    {
    }

    [ComImport()]
    [Guid("9055CECB-7F8F-4B16-AA4D-4D21CC6485E9")]
    [CoClass(typeof(FTPItemsClass))]
    public interface FTPItems : IFTPItems
    {
    }

    [ComImport()]
    [Guid("B1798D9B-1282-4A31-BCF3-75609768B745")]
    [CoClass(typeof(FTPParserClass))]
    public interface FTPParser : IFTPParserD
    {
    }

    [ComImport()]
    [Guid("2F818839-9A89-4821-BBFA-DCB242646EF2")]
    [CoClass(typeof(FTPPortPoolClass))]
    public interface FTPPortPool : IFTPPortPool
    {
    }

    /// <summary>
    /// The members that every key object shares. The three key interfaces derive from it and list
    /// only their own members.
    /// </summary>
    [Guid("0CD0AE51-1457-4DD2-A957-F5049A97399C")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComImport()]
    public interface IKey
    {

        /// <summary>
        /// In a dual interface, late-bound callers reach members by these dispatch ids and vtable
        /// callers by declaration order, so the ids need not follow that order. pbInput is the
        /// first byte of the caller's buffer and cbInput its length. A caller passes ref buffer[0],
        /// which a zero-length array does not have.
        /// </summary>
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ImportBlob([In()] [MarshalAs(UnmanagedType.LPWStr)] string pszBlobType, [In()] ref byte pbInput, [In()] uint cbInput);

        /// <summary>
        /// The signature and the signed input each come as a first byte and a count. Nothing is
        /// returned; a failing HRESULT for this call surfaces as an exception.
        /// </summary>
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Verify([In()] HashAlgo HashAlgo, [In()] ref byte pbSignature, [In()] uint cbSignature, [In()] ref byte pbInput, [In()] uint cbInput, [In()] uint flags);

        /// <summary>
        /// The component writes into pbData, which the caller passes as out buffer[0]. pcbData,
        /// marked [In][Out], carries the buffer's size in and a count back.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ExportKey([In()] [MarshalAs(UnmanagedType.LPWStr)] string pszBlobType, out byte pbData, [In()] [Out()] ref uint pcbData);

        /// <summary>
        /// Takes its input the same way as Verify. It gives the signature back through pbSignature
        /// and pcbSignature, in the same way as ExportKey's buffer and size.
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Sign([In()] HashAlgo HashAlgo, [In()] ref byte pbInput, [In()] uint cbInput, out byte pbSignature, [In()] [Out()] ref uint pcbSignature, [In()] uint flags);

        /// <summary>
        /// The property name crosses as an LPWStr, a null-terminated UTF-16 pointer; the value is a
        /// byte buffer of cbInput bytes.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetProperty([In()] [MarshalAs(UnmanagedType.LPWStr)] string pszProperty, [In()] ref byte pbInput, [In()] uint cbInput, [In()] uint dwFlags);
    }

    /// <summary>
    /// This interface is IUnknown-only and has no IDispatch, so its methods are reached by vtable
    /// slot alone and their declaration order must match the component's.
    /// </summary>
    [Guid("B50BE2C1-8F47-40EE-9D35-7BA16BF29476")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IBCryptKey : IKey
    {

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Initialize([In()] [MarshalAs(UnmanagedType.LPWStr)] string algorithmName);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void InitializeEx([In()] [MarshalAs(UnmanagedType.LPWStr)] string algorithmName, [In()] [MarshalAs(UnmanagedType.LPWStr)] string curveName);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Generate([In()] int Bits);
    }

    /// <summary>
    /// Shares IBCryptKey's GUID, so it adds no interface id of its own: a cast to either queries
    /// the component for the same interface. The same holds for the later coclass interfaces whose
    /// I-interface is declared here.
    /// </summary>
    [ComImport()]
    [Guid("B50BE2C1-8F47-40EE-9D35-7BA16BF29476")]
    [CoClass(typeof(BCryptKeyClass))]
    public interface BCryptKey : IBCryptKey
    {
    }

    [Guid("9712BE34-644B-47F0-82A7-DD858EA6BA19")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface INCryptKey : IKey
    {

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Initialize([In()] [MarshalAs(UnmanagedType.LPWStr)] string pszProvider);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CreatePersistedKey([In()] [MarshalAs(UnmanagedType.LPWStr)] string algorithmName);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Generate([In()] int Bits);
    }

    /// <summary>
    /// The members that take or give native handles, which OLE Automation cannot describe.
    /// </summary>
    [Guid("71469413-E6A9-472C-A927-D26EE0E8118D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface INCryptKeyCustom
    {

        /// <summary>
        /// nint is pointer-sized, so the context handle keeps its full width in a 64-bit process.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Initialize([In()] nint certContext);

        /// <summary>
        /// ComAliasName only records the type-library name of the return type; the marshalling
        /// follows nuint, another pointer-sized integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("eldeVel.ULONG_PTR")]
        nuint GetHandle();
    }

    [ComImport()]
    [Guid("9712BE34-644B-47F0-82A7-DD858EA6BA19")]
    [CoClass(typeof(NCryptKeyClass))]
    public interface NCryptKey : INCryptKey
    {
    }

    [Guid("8E89897F-84FD-4F2E-B470-CAEF64B62A6A")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComImport()]
    public interface IOpenSSLKey : IKey
    {

        [DispId(110)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Generate([In()] int nid, [In()] int Bits);
    }

    [ComImport()]
    [Guid("8E89897F-84FD-4F2E-B470-CAEF64B62A6A")]
    [CoClass(typeof(OpenSSLKeyClass))]
    public interface OpenSSLKey : IOpenSSLKey
    {
    }

    [Guid("1F1C0C2D-1D35-49B6-B974-9DC3DE7C6014")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComImport()]
    public interface ISSHKeyBlobHelper
    {

        /// <summary>
        /// Takes a key through its IKey interface and returns the blob as a VARIANT, which reaches
        /// .NET as object whose type depends on what the VARIANT held.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetPublicKeyBlob([In()] [MarshalAs(UnmanagedType.Interface)] IKey pKey);
    }

    [ComImport()]
    [Guid("1F1C0C2D-1D35-49B6-B974-9DC3DE7C6014")]
    [CoClass(typeof(SSHKeyBlobHelperClass))]
    public interface SSHKeyBlobHelper : ISSHKeyBlobHelper
    {
    }

    /// <summary>
    /// Progress sink of CryptoHash.AddStream, implemented and handed in by the caller.
    /// </summary>
    [Guid("E302E806-C006-4075-84D1-059CDB3CC5E0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IHashProgress
    {
    }

    [Guid("C2CC2D28-9223-45D3-BBB5-63482F72DAF3")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComImport()]
    public interface ICryptoHash
    {

        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Initialize(HashAlgo hashtype);

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ReInitialize();

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetSize();

        /// <summary>
        /// BStr marshals the string as a length-prefixed BSTR, unlike the LPWStr arguments of the
        /// key interfaces.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddBSTR([In()] [MarshalAs(UnmanagedType.BStr)] string bstr);

        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddBlob([In()] ref byte pbBlob, uint cbBlob);

        /// <summary>
        /// The argument crosses as a VARIANT, so the .NET type passed sets the VARIANT type the
        /// component receives.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddFile([In()] [MarshalAs(UnmanagedType.Struct)] object @var);

        /// <summary>
        /// stream is the COM IStream from ComTypes, not System.IO.Stream, so a .NET stream has to
        /// be wrapped in an IStream implementation first. length is 64-bit, so lengths past 4 GiB
        /// fit.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddStream([In()] [MarshalAs(UnmanagedType.Interface)] IStream stream, [In()] ulong length, [In()] [MarshalAs(UnmanagedType.Interface)] IHashProgress progress);

        /// <summary>
        /// The value crosses as a VARIANT and reaches .NET as object, so the caller casts it to the
        /// type the component put in it.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetValue();

        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int CompareStringValue([In()] [MarshalAs(UnmanagedType.BStr)] string bstr1, [In()] [MarshalAs(UnmanagedType.BStr)] string bstr2);

        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetValueAsString();

        /// <summary>
        /// Gives the value as a buffer: value is the first byte of the caller's buffer, and
        /// valueLength carries its size in and a count back, as with IKey.ExportKey.
        /// </summary>
        [DispId(1610743819)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetValueEx(out byte value, [In()] [Out()] ref uint valueLength);
    }

    [ComImport()]
    [Guid("C2CC2D28-9223-45D3-BBB5-63482F72DAF3")]
    [CoClass(typeof(CryptoHashClass))]
    public interface CryptoHash : ICryptoHash
    {
    }

    /// <summary>
    /// A filter that sits on a stream: Initialize takes the stream, Uninitialize lets it go.
    /// </summary>
    [Guid("DE303A15-010E-441F-9DF1-60F3B3833BDF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IStreamFilter
    {

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Initialize([In()] [MarshalAs(UnmanagedType.Interface)] IStream pStream);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Uninitialize();
    }

    [Guid("6B5C46D6-2B96-4469-828A-71ACD1C2D7F8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IStreamFilterInfo
    {
    }

    [Guid("1A75A172-390E-474F-9427-99713BF5CE3E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IAES128CTRReadStream
    {

        /// <summary>
        /// The key comes as a first byte and keyLength, a byte count; nothing on this side checks
        /// the length.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetKey([In()] ref byte key, [In()] uint keyLength);
    }

    [ComImport()]
    [Guid("1A75A172-390E-474F-9427-99713BF5CE3E")]
    [CoClass(typeof(AES128CTRReadStreamClass))]
    public interface AES128CTRReadStream : IAES128CTRReadStream
    {
    }

    [Guid("73078040-8F5C-48BB-93C5-772768C4113C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IAES128CTRWriteStream
    {

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetKey([In()] ref byte key, [In()] uint keyLength);
    }

    [ComImport()]
    [Guid("73078040-8F5C-48BB-93C5-772768C4113C")]
    [CoClass(typeof(AES128CTRWriteStreamClass))]
    public interface AES128CTRWriteStream : IAES128CTRWriteStream
    {
    }

    [Guid("664A4C93-88D7-428F-9A7A-334EAB54A84C")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComImport()]
    public interface ISecurityConnectionInfo
    {

        [DispId(100)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reset();
    }

    [ComImport()]
    [Guid("664A4C93-88D7-428F-9A7A-334EAB54A84C")]
    [CoClass(typeof(SecurityConnectionInfoClass))]
    public interface SecurityConnectionInfo : ISecurityConnectionInfo
    {
    }

    [Guid("7A57C7FD-D18A-4933-BE99-CA27C96F7307")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComImport()]
    public interface IUPnPNATManager
    {

        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Initialize();

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Uninitialize();
    }

    [ComImport()]
    [Guid("7A57C7FD-D18A-4933-BE99-CA27C96F7307")]
    [CoClass(typeof(UPnPNATManagerClass))]
    public interface UPnPNATManager : IUPnPNATManager
    {
    }
}
