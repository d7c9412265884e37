// Stand-in for the native component's Utils class: names enum values as text, and converts between
// FILETIME (100 ns ticks since 1601), Unix time (seconds since 1970) and DATE.
using System;
using System.Runtime.InteropServices;

namespace eldeVel.Stubs
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class UtilsStandIn : IUtils, Utils
    {
        const ulong UnixEpochTicks = 116444736000000000;
        const ulong TicksPerSecond = 10000000;

        /// <summary>
        /// The member's name less its ftp&lt;Enum&gt; prefix; a value that the enum does not define
        /// fails.
        /// </summary>
        static string Name<T>(T value)
        {
            string name = Enum.GetName(typeof(T), value);
            if (name == null)
                throw HResult.Fail(HResult.E_INVALIDARG, $"{value} is no {typeof(T).Name}");
            return name.Substring(("ftp" + typeof(T).Name).Length);
        }

        public string HashAlgoToString(HashAlgo HashAlgo) => Name(HashAlgo);
        public string KeyExchangeToString(KeyExchange KeyExchange) => Name(KeyExchange);
        public string EncryptionToString(Encryption Encryption) => Name(Encryption);
        public string HMACToString(HMAC mac) => Name(mac);
        public string SSHPublicKeyAlgoToString(SSHPublicKeyAlgo KeyAlgo) => Name(KeyAlgo);
        public string SSHCompressionToString(SSHCompression compression) => Name(compression);
        public string ProxyTypeToString(ProxyType ProxyType) => Name(ProxyType);
        public string ServerSoftwareToString(ServerSoftware software) => Name(software);

        static ulong Ticks(_FILETIME filetime) => ((ulong)filetime.dwHighDateTime << 32) | filetime.dwLowDateTime;

        static _FILETIME FileTime(ulong ticks) => new _FILETIME { dwLowDateTime = (uint)ticks, dwHighDateTime = (uint)(ticks >> 32) };

        public ulong FileTimeToUnixTime(_FILETIME filetime)
        {
            ulong ticks = Ticks(filetime);
            if (ticks < UnixEpochTicks)
                throw HResult.Fail(HResult.E_INVALIDARG, "the file time is before 1970");
            return (ticks - UnixEpochTicks) / TicksPerSecond;
        }

        public _FILETIME UnixTimeToFileTime(ulong unixTime) => FileTime(unixTime * TicksPerSecond + UnixEpochTicks);

        public DateTime FileTimeToVariantTime(_FILETIME filetime) => DateTime.FromFileTimeUtc((long)Ticks(filetime));

        public _FILETIME VariantTimeToFileTime(DateTime date) => FileTime((ulong)date.ToFileTimeUtc());
    }
}
