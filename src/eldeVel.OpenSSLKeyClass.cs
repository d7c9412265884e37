/*
 * Imports a second creatable COM key class with the same import, verify, export, sign and property
 * methods as NCryptKeyClass. It uses the same buffer conventions: a reference to a first byte plus
 * a uint length, and in/out uint sizes for output. Unlike NCryptKeyClass, every method here
 * carries a DispId, and Generate takes two ints instead of one. All members are extern, so each
 * call goes to the native object, and a failing HRESULT becomes an exception.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace eldeVel;

/// <summary>
/// new OpenSSLKeyClass() asks COM to create the class with this Guid, so the Guid must match the
/// registered native class or creation throws.
/// </summary>
[global::System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
[global::System.Runtime.InteropServices.Guid("F0B71643-5FE6-4FCA-89F5-525F06F580DD")]
[global::System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FCanCreate)]
[global::System.Runtime.InteropServices.ComImport]
public class OpenSSLKeyClass : IOpenSSLKey, OpenSSLKey
{
    /// <summary>
    /// DispIds 22–26 identify the shared methods to late-bound callers, so renumbering them breaks
    /// any caller that binds by id.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(22)]
    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void ImportBlob([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string pszBlobType, [global::System.Runtime.InteropServices.In] ref byte pbInput, [global::System.Runtime.InteropServices.In] uint cbInput);

    [global::System.Runtime.InteropServices.DispId(23)]
    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Verify([global::System.Runtime.InteropServices.In] HashAlgo HashAlgo, [global::System.Runtime.InteropServices.In] ref byte pbSignature, [global::System.Runtime.InteropServices.In] uint cbSignature, [global::System.Runtime.InteropServices.In] ref byte pbInput, [global::System.Runtime.InteropServices.In] uint cbInput, [global::System.Runtime.InteropServices.In] uint flags);

    /// <summary>
    /// As in NCryptKeyClass, the native side both reads and writes pcbData, and pbData points into
    /// the caller's storage, for example out buffer[0].
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(24)]
    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void ExportKey([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string pszBlobType, out byte pbData, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out] ref uint pcbData);

    [global::System.Runtime.InteropServices.DispId(25)]
    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Sign([global::System.Runtime.InteropServices.In] HashAlgo HashAlgo, [global::System.Runtime.InteropServices.In] ref byte pbInput, [global::System.Runtime.InteropServices.In] uint cbInput, out byte pbSignature, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out] ref uint pcbSignature, [global::System.Runtime.InteropServices.In] uint flags);

    [global::System.Runtime.InteropServices.DispId(26)]
    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void SetProperty([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string pszProperty, [global::System.Runtime.InteropServices.In] ref byte pbInput, [global::System.Runtime.InteropServices.In] uint cbInput, [global::System.Runtime.InteropServices.In] uint dwFlags);

    /// <summary>
    /// Generate sits at DispId 110, apart from 22–26. It takes nid before Bits, so swapping the two
    /// int arguments still compiles and sends each value to the wrong parameter.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(110)]
    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Generate([global::System.Runtime.InteropServices.In] int nid, [global::System.Runtime.InteropServices.In] int Bits);
}
