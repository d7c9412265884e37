/*
 * Declares a COM interface whose members all run in the native object, since none has a managed
 * body. Managed code uses it to turn several eldeVel enum values into strings and to convert times
 * between _FILETIME, Unix time and DateTime. The dispatch ids split the members into two groups:
 * 100–107 for the string converters and 200–203 for the time conversions.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace eldeVel;

/// <summary>
/// FDual with FDispatchable lets callers bind early through the vtable or late through IDispatch.
/// The member order below fixes the vtable slots, and late-bound callers look members up by DispId,
/// so neither the order nor any DispId can change without breaking existing callers.
/// </summary>
[global::System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[global::System.Runtime.InteropServices.Guid("3FCDE1F6-BB49-490C-B422-B3937D7B7F16")]
[global::System.Runtime.InteropServices.ComImport]
public interface IUtils
{
    /// <summary>
    /// Each converter gets a BSTR back, which the marshaler copies into a managed string and then
    /// frees. The enum argument crosses as its underlying integer, so a value with no named member
    /// is still passed through as that number.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(100)]
    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    [return: global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
    string HashAlgoToString([global::System.Runtime.InteropServices.In] HashAlgo HashAlgo);

    [global::System.Runtime.InteropServices.DispId(101)]
    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    [return: global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
    string KeyExchangeToString([global::System.Runtime.InteropServices.In] KeyExchange KeyExchange);

    [global::System.Runtime.InteropServices.DispId(102)]
    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    [return: global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
    string EncryptionToString([global::System.Runtime.InteropServices.In] Encryption Encryption);

    [global::System.Runtime.InteropServices.DispId(103)]
    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    [return: global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
    string HMACToString([global::System.Runtime.InteropServices.In] HMAC mac);

    [global::System.Runtime.InteropServices.DispId(104)]
    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    [return: global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
    string SSHPublicKeyAlgoToString([global::System.Runtime.InteropServices.In] SSHPublicKeyAlgo KeyAlgo);

    [global::System.Runtime.InteropServices.DispId(105)]
    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    [return: global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
    string SSHCompressionToString([global::System.Runtime.InteropServices.In] SSHCompression compression);

    [global::System.Runtime.InteropServices.DispId(106)]
    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    [return: global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
    string ProxyTypeToString([global::System.Runtime.InteropServices.In] ProxyType ProxyType);

    [global::System.Runtime.InteropServices.DispId(107)]
    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    [return: global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.BStr)]
    string ServerSoftwareToString([global::System.Runtime.InteropServices.In] ServerSoftware software);

    /// <summary>
    /// Unix time travels as a ulong, so a moment before the Unix epoch cannot be expressed in
    /// either direction of this pair.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(200)]
    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    ulong FileTimeToUnixTime([global::System.Runtime.InteropServices.In] _FILETIME filetime);

    [global::System.Runtime.InteropServices.DispId(201)]
    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    _FILETIME UnixTimeToFileTime([global::System.Runtime.InteropServices.In] ulong unixTime);

    /// <summary>
    /// A System.DateTime crossing a COM boundary is marshaled as an OLE Automation DATE, a double
    /// of days and day fractions. Its precision and range are therefore those of DATE, not those of
    /// DateTime's ticks.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(202)]
    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    global::System.DateTime FileTimeToVariantTime([global::System.Runtime.InteropServices.In] _FILETIME filetime);

    /// <summary>
    /// DATE carries no DateTimeKind, so Local, Utc and Unspecified DateTime values with the same
    /// clock reading reach the native side identically.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(203)]
    [global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.InternalCall)]
    _FILETIME VariantTimeToFileTime([global::System.Runtime.InteropServices.In] global::System.DateTime date);
}
