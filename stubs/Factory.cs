// Stand-in for the native component: the factory that libole32.so's CoCreateInstance calls. It makes
// the stand-in class for a coclass's CLSID and hands it out as a COM object.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace eldeVel.Stubs
{
    public static class Factory
    {
        const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);

        static readonly Dictionary<Guid, Func<object>> classes = new Dictionary<Guid, Func<object>>
        {
            { typeof(UtilsClass).GUID, () => new UtilsStandIn() },
            { typeof(FTPParserClass).GUID, () => new FTPParserStandIn() },
            { typeof(FTPItemClass).GUID, () => new FTPItemStandIn(0) },
            { typeof(FTPItemsClass).GUID, () => new FTPItemsStandIn(new List<FTPItem>()) },
            { typeof(FTPPortPoolClass).GUID, () => new FTPPortPoolStandIn() },
            { typeof(CryptoHashClass).GUID, () => new CryptoHashStandIn() },
            { typeof(BCryptKeyClass).GUID, () => new BCryptKeyStandIn() },
            { typeof(NCryptKeyClass).GUID, () => new NCryptKeyStandIn() },
            { typeof(OpenSSLKeyClass).GUID, () => new OpenSSLKeyStandIn() },
            { typeof(SSHKeyBlobHelperClass).GUID, () => new SSHKeyBlobHelperStandIn() },
            { typeof(AES128CTRReadStreamClass).GUID, () => new AES128CTRReadStreamStandIn() },
            { typeof(AES128CTRWriteStreamClass).GUID, () => new AES128CTRWriteStreamStandIn() },
            { typeof(SecurityConnectionInfoClass).GUID, () => new SecurityConnectionInfoStandIn() },
            { typeof(UPnPNATManagerClass).GUID, () => new UPnPNATManagerStandIn() },
        };

        /// <summary>
        /// Gives the IUnknown of a new stand-in for the class, or class not registered.
        /// </summary>
        public static int CreateInstance(Guid clsid, out IntPtr ppv)
        {
            ppv = IntPtr.Zero;
            if (!classes.TryGetValue(clsid, out Func<object> create))
                return REGDB_E_CLASSNOTREG;
            ppv = Marshal.GetIUnknownForObject(create());
            return 0;
        }
    }

    /// <summary>
    /// The HRESULTs that the stand-ins fail with, as a COMException that reaches the caller.
    /// </summary>
    static class HResult
    {
        public const int E_NOTIMPL = unchecked((int)0x80004001);
        public const int E_POINTER = unchecked((int)0x80004003);
        public const int E_INVALIDARG = unchecked((int)0x80070057);
        public const int DISP_E_BADINDEX = unchecked((int)0x8002000B);
        public const int NTE_BAD_SIGNATURE = unchecked((int)0x80090006);
        public const int NTE_NOT_SUPPORTED = unchecked((int)0x80090029);

        public static COMException Fail(int hr, string message) => new COMException(message, hr);

        public static COMException Fail(_HRESULT hr, string message) => new COMException(message, (int)hr);
    }

    /// <summary>
    /// A caller's buffer, given as a reference to its first byte and a count of bytes.
    /// </summary>
    static class CallerBuffer
    {
        public static unsafe byte[] Read(ref byte first, uint count)
        {
            var data = new byte[count];
            fixed (byte* p = &first)
                Marshal.Copy((IntPtr)p, data, 0, data.Length);
            return data;
        }

        /// <summary>
        /// Copies the data into a buffer of length bytes and sets length to the bytes written; a
        /// buffer too small fails, with length set to the size needed.
        /// </summary>
        public static unsafe void Write(byte[] data, out byte first, ref uint length)
        {
            if (length < data.Length)
            {
                length = (uint)data.Length;
                throw HResult.Fail(_HRESULT.FTPLIB_E_MOREDATA, $"the buffer is too small for {data.Length} bytes");
            }
            first = 0;
            fixed (byte* p = &first)
                Marshal.Copy(data, 0, (IntPtr)p, data.Length);
            length = (uint)data.Length;
        }
    }
}
