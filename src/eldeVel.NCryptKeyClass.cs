/*
 * Imports a creatable COM key class whose methods are all extern and reached through the
 * interfaces it lists. Byte buffers cross as a reference to a first byte plus an explicit uint
 * length. Strings cross as null-terminated UTF-16 pointers, and output sizes use uints marshaled
 * in and out. No method uses PreserveSig, so a failing HRESULT from the native side becomes an
 * exception, and the void methods report an outcome only by returning or throwing.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace eldeVel;

/// <summary>
/// With ClassInterfaceType.None, no class interface is generated. FCanCreate with ComImport lets
/// new NCryptKeyClass() ask COM to create the object identified by the Guid below, so creation
/// fails if that Guid isn't registered.
/// </summary>
[global::System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
[global::System.Runtime.InteropServices.Guid("06099E23-684A-4D60-8D2C-83D666C75123")]
[global::System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FCanCreate)]
[global::System.Runtime.InteropServices.ComImport]
public class NCryptKeyClass : INCryptKey, NCryptKey, INCryptKeyCustom
{
    /// <summary>
    /// Pass ref buffer[0] with buffer.Length as cbInput. Byte is blittable, so the native side
    /// receives a pointer into the caller's array and reads from there. An empty array has no
    /// element 0, so indexing it throws before the call is made.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void ImportBlob([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string pszBlobType, [global::System.Runtime.InteropServices.In] ref byte pbInput, [global::System.Runtime.InteropServices.In] uint cbInput);

    /// <summary>
    /// Signature and input each arrive as a first-byte reference and a length. With no return
    /// value, the outcome reaches the caller only as a normal return or an exception.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Verify([global::System.Runtime.InteropServices.In] HashAlgo HashAlgo, [global::System.Runtime.InteropServices.In] ref byte pbSignature, [global::System.Runtime.InteropServices.In] uint cbSignature, [global::System.Runtime.InteropServices.In] ref byte pbInput, [global::System.Runtime.InteropServices.In] uint cbInput, [global::System.Runtime.InteropServices.In] uint flags);

    /// <summary>
    /// pcbData is marshaled both ways, so the native side reads the value the caller sets and
    /// writes one back. pbData is a pointer to the caller's storage, so passing out buffer[0] lets
    /// the native side write into that array.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void ExportKey([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string pszBlobType, out byte pbData, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out] ref uint pcbData);

    /// <summary>
    /// Combines both buffer patterns: the input is read through pbInput and cbInput, and the
    /// signature is written through pbSignature, with pcbSignature read and then rewritten.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Sign([global::System.Runtime.InteropServices.In] HashAlgo HashAlgo, [global::System.Runtime.InteropServices.In] ref byte pbInput, [global::System.Runtime.InteropServices.In] uint cbInput, out byte pbSignature, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out] ref uint pcbSignature, [global::System.Runtime.InteropServices.In] uint flags);

    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void SetProperty([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string pszProperty, [global::System.Runtime.InteropServices.In] ref byte pbInput, [global::System.Runtime.InteropServices.In] uint cbInput, [global::System.Runtime.InteropServices.In] uint dwFlags);

    /// <summary>
    /// The two Initialize overloads differ only in parameter type: a string argument selects this
    /// provider overload, and an nint selects the certContext one.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Initialize([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string pszProvider);

    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void CreatePersistedKey([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.LPWStr)] string algorithmName);

    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Generate([global::System.Runtime.InteropServices.In] int Bits);

    /// <summary>
    /// The nint is pointer-sized and passed as is, so the runtime neither copies nor frees whatever
    /// it points to.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Initialize([global::System.Runtime.InteropServices.In] nint certContext);

    /// <summary>
    /// Declared ULONG_PTR, so it is pointer-sized: a 64-bit process gets all 64 bits.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    [return: global::System.Runtime.InteropServices.ComAliasName("eldeVel.ULONG_PTR")]
    public virtual extern nuint GetHandle();
}
