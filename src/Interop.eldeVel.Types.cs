/*
 * Declares the managed side of a COM type library: creatable classes whose extern methods the
 * runtime forwards to registered COM objects, enums that mirror the library's integer constants,
 * fixed-layout structs for raw buffers and file times, and IDispatch event interfaces with
 * matching delegates. No method here has a managed body. Each call on a ...Class instance is
 * marshalled to the COM object named by that class's Guid, so the Guid, DispId and MarshalAs
 * values must stay exactly as they are. Enum values cross the boundary as plain integers, so only
 * their numbers have to match the library. Event sources call back through the _I...Events
 * interfaces by DispId, and the delegates give managed handlers the same signatures.
 */
namespace eldeVel {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Constructing this class with new makes the runtime create the COM object registered under
    /// the Guid; FCanCreate marks it creatable, and ClassInterfaceType.None means callers see it
    /// only through the two interfaces it implements. GetPublicKeyBlob takes the key as a COM
    /// interface pointer and returns whatever the object places in a VARIANT, converted by the
    /// marshaller into a managed object whose runtime type depends on the VARIANT's type, so
    /// callers should check the type before casting.
    /// </summary>
    [ComImport()]
    [Guid("21BA1BBB-59C8-4D94-9C59-5F5A73115310")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class SSHKeyBlobHelperClass : ISSHKeyBlobHelper, SSHKeyBlobHelper {

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetPublicKeyBlob([In, MarshalAs(UnmanagedType.Interface)] IKey pKey);
    }

    /// <summary>
    /// The values have gaps (4 to 7 and 16 to 19 are absent), so an integer received from the
    /// library may match no member; Enum.IsDefined tells such values apart from real ones, and code
    /// must not loop over a numeric range assuming every value in it is named.
    /// </summary>
    public enum SSHPublicKeyAlgo {

        ftpSSHPublicKeyAlgoUnknown = 0,

        ftpSSHPublicKeyAlgoRSA = 1,

        ftpSSHPublicKeyAlgoDSA = 2,

        ftpSSHPublicKeyAlgox509v3RSA = 3,

        ftpSSHPublicKeyAlgoECDSA256 = 8,

        ftpSSHPublicKeyAlgoECDSA384 = 9,

        ftpSSHPublicKeyAlgoECDSA521 = 10,

        ftpSSHPublicKeyAlgox509v3ECDSA256 = 11,

        ftpSSHPublicKeyAlgox509v3ECDSA384 = 12,

        ftpSSHPublicKeyAlgox509v3ECDSA521 = 13,

        ftpSSHPublicKeyAlgoEd25519 = 14,

        ftpSSHPublicKeyAlgox509v3RSA2048SHA256 = 15,

        ftpSSHPublicKeyAlgoRSASHA2256 = 20,

        ftpSSHPublicKeyAlgoRSASHA2512 = 21,
    }

    /// <summary>
    /// Values 0 to 26 are contiguous, and 0 is the fallback member for software the list does not
    /// name.
    /// </summary>
    public enum SSHServerSoftware {

        ftpSSHServerSoftwareUnknown = 0,

        ftpSSHServerSoftwareVShell = 1,

        ftpSSHServerSoftwareSSHTectia = 2,

        ftpSSHServerSoftwareOpenSSH = 3,

        ftpSSHServerSoftwareTitan = 4,

        ftpSSHServerSoftwareGSFTPS = 5,

        ftpSSHServerSoftwareWinSSHD = 6,

        ftpSSHServerSoftwareWSFTP = 7,

        ftpSSHServerSoftwareFTPShell = 8,

        ftpSSHServerSoftwareWeOnlyDo = 9,

        ftpSSHServerSoftwarePragmaFortressSSH = 10,

        ftpSSHServerSoftwareJSCAPE = 11,

        ftpSSHServerSoftwareCoreFTP = 12,

        ftpSSHServerSoftwareOpenVMS = 13,

        ftpSSHServerSoftwareFSecure = 14,

        ftpSSHServerSoftwareSSHcomOld = 15,

        ftpSSHServerSoftwareSun = 16,

        ftpSSHServerSoftwareServU = 17,

        ftpSSHServerSoftwaredropbear = 18,

        ftpSSHServerSoftwareReflectionForSecureIT = 19,

        ftpSSHServerSoftwareSSHTools = 20,

        ftpSSHServerSoftwareGXSSSHD = 21,

        ftpSSHServerSoftwareProFTPD = 22,

        ftpSSHServerSoftwarezFTPServer = 23,

        ftpSSHServerSoftwareMaverick = 24,

        ftpSSHServerSoftwareSecureTransport = 25,

        ftpSSHServerSoftwareXlight = 26,
    }

    /// <summary>
    /// Creatable COM class with one dispatch member; Reset takes no arguments, and because the
    /// method lacks PreserveSig a failing HRESULT from the object reaches managed code as a
    /// COMException rather than a return value.
    /// </summary>
    [ComImport()]
    [Guid("FBF8CDD4-BDD5-4B31-8890-AAC1DAB97BB4")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class SecurityConnectionInfoClass : ISecurityConnectionInfo, SecurityConnectionInfo {

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(100)]
        public virtual extern void Reset();
    }

    /// <summary>
    /// Each member names one capability by index, and ServerCapabilityState below gives its status,
    /// so the two enums are read together rather than combined as bit flags.
    /// </summary>
    public enum ServerCapability {

        ftpServerCapabilityGetFileSize = 0,

        ftpServerCapabilityGetModifyTime = 1,

        ftpServerCapabilityGetCreateTime = 2,

        ftpServerCapabilitySetModifyTime = 3,

        ftpServerCapabilitySetCreateTime = 4,

        ftpServerCapabilityCopyFile = 5,

        ftpServerCapabilityFXPFile = 6,

        ftpServerCapabilityStat = 7,

        ftpServerCapabilityGetMLST = 8,

        ftpServerCapabilitySetUnixPermissions = 9,

        ftpServerCapabilityRestart = 10,

        ftpServerCapabilityUTF8 = 11,

        ftpServerCapabilityCompression = 12,

        ftpServerCapabilityRange = 13,

        ftpServerCapabilityMachineReadableList = 14,
    }

    /// <summary>
    /// Three states rather than a boolean: Unknown (2) is distinct from Unavailable (0), so a test
    /// such as state != Available treats an unknown capability the same as a missing one.
    /// </summary>
    public enum ServerCapabilityState {

        ftpServerCapabilityStateUnavailable = 0,

        ftpServerCapabilityStateAvailable = 1,

        ftpServerCapabilityStateUnknown = 2,
    }

    /// <summary>
    /// Value 19 is skipped, so the numbering jumps from 18 to 20; as with the other enums, the
    /// library's integers are authoritative and an unnamed value can still arrive.
    /// </summary>
    public enum ServerSoftware {

        ftpServerSoftwareUnknown = 0,

        ftpServerSoftwareRaidenFTPd = 1,

        ftpServerSoftwareServU = 2,

        ftpServerSoftwareGSFTPS = 3,

        ftpServerSoftwareWSFTP = 4,

        ftpServerSoftwarePureFTPd = 5,

        ftpServerSoftwareGuildFTPd = 6,

        ftpServerSoftwareTitan = 7,

        ftpServerSoftwareOrenosv = 8,

        ftpServerSoftwareDrFTPd = 9,

        ftpServerSoftwaremoftpd = 10,

        ftpServerSoftwareglftpd = 11,

        ftpServerSoftwareNcFTPd = 12,

        ftpServerSoftwareSurgeFTP = 13,

        ftpServerSoftwareBlackmoon = 14,

        ftpServerSoftwareWarFTPd = 15,

        ftpServerSoftwareWFTPD = 16,

        ftpServerSoftwareShareIt = 17,

        ftpServerSoftwareGene6 = 18,

        ftpServerSoftwareNoFeel = 20,

        ftpServerSoftwareMOVEit = 21,

        ftpServerSoftwareiNEWS = 22,

        ftpServerSoftwareFastream = 23,

        ftpServerSoftwareConnectEnterprise = 24,

        ftpServerSoftwareMicrosoftFTP = 25,

        ftpServerSoftwareOracleXMLDB = 26,

        ftpServerSoftwareFileZilla = 27,

        ftpServerSoftwareProFTPD = 28,

        ftpServerSoftwareSnapOS = 29,

        ftpServerSoftwareMacOSX = 30,

        ftpServerSoftwarecuftpd = 31,

        ftpServerSoftwareCerberusFTPServer = 32,

        ftpServerSoftwarezOS = 33,

        ftpServerSoftwareHumaxiCord = 34,

        ftpServerSoftwareMtcp = 35,

        ftpServerSoftwarePs3 = 36,

        ftpServerSoftwareMeditech = 37,

        ftpServerSoftwareCleoVLTrader = 38,

        ftpServerSoftwareWebMethods = 39,

        ftpServerSoftwareJustCloud = 40,

        ftpServerSoftwareMultiNet = 41,

        ftpServerSoftwareTransCore = 42,
    }

    /// <summary>
    /// Plain sequential values 0 to 25 with 0 as the fallback; nothing here is a flag.
    /// </summary>
    public enum ServerType {

        ftpServerTypeUnknown = 0,

        ftpServerTypeUnix = 1,

        ftpServerTypePeterLewis = 2,

        ftpServerTypeVMS = 3,

        ftpServerTypeNT = 4,

        ftpServerTypeAmiga = 5,

        ftpServerTypeMacOS = 6,

        ftpServerTypeMVS = 7,

        ftpServerTypeAS400 = 8,

        ftpServerTypeOS2 = 9,

        ftpServerTypeTandem = 10,

        ftpServerTypeVOS = 11,

        ftpServerTypeMD11 = 12,

        ftpServerTypepSOSystem = 13,

        ftpServerTypeNetware = 14,

        ftpServerTypeTNTEmbeddedToolSuite = 15,

        ftpServerTypeBS2000 = 16,

        ftpServerTypeVM = 17,

        ftpServerTypeVxWorks = 18,

        ftpServerTypeWindowsCE = 19,

        ftpServerTypeGXSEnterprise = 20,

        ftpServerTypeICS = 21,

        ftpServerTypeGrassValley = 22,

        ftpServerTypeGXSInformationExchangeFTPGateway = 23,

        ftpServerTypeSecurePortal2000 = 24,

        ftpServerTypeMudOS = 25,
    }

    /// <summary>
    /// The values 1, 2, 4 and 5 are neither contiguous nor a clean bit set (5 is 4 | 1), so compare
    /// them with equality, not with bitwise tests.
    /// </summary>
    public enum StatusEventType {

        ftpStatusEventTypeLocalCommand = 1,

        ftpStatusEventTypeLocalInfo = 2,

        ftpStatusEventTypeLocalError = 4,

        ftpStatusEventTypeRemote = 5,
    }

    /// <summary>
    /// Both members are dispatch calls with no arguments or results; any failure surfaces as a
    /// COMException because the HRESULT is translated by the runtime.
    /// </summary>
    [ComImport()]
    [Guid("932469F7-DEF1-4CF3-ABB7-3D16F0BE529D")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class UPnPNATManagerClass : IUPnPNATManager, UPnPNATManager {

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(10)]
        public virtual extern void Initialize();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(11)]
        public virtual extern void Uninitialize();
    }

    /// <summary>
    /// Bit flags laid out like the octal rwx groups: public uses bits 1, 2 and 4, group 8, 16 and
    /// 32, user 64, 128 and 256, and the special bits 512, 1024 and 2048. Octal 0644, for example,
    /// is UserRead | UserWrite | GroupRead | PublicRead = 256 + 128 + 32 + 4 = 420. The enum has no
    /// Flags attribute, so ToString on a combination prints the number instead of the member names.
    /// </summary>
    public enum UnixPermissions {

        ftpUnixPermissionPublicExecute = 1,

        ftpUnixPermissionPublicWrite = 2,

        ftpUnixPermissionPublicRead = 4,

        ftpUnixPermissionGroupExecute = 8,

        ftpUnixPermissionGroupWrite = 16,

        ftpUnixPermissionGroupRead = 32,

        ftpUnixPermissionUserExecute = 64,

        ftpUnixPermissionUserWrite = 128,

        ftpUnixPermissionUserRead = 256,

        ftpUnixPermissionSystemSticky = 512,

        ftpUnixPermissionSystemSetGID = 1024,

        ftpUnixPermissionSystemSetUID = 2048,
    }

    /// <summary>
    /// Conversion helpers served by the COM object: the ...ToString members take one enum value
    /// each and return a BSTR, which the marshaller copies into a managed string. The time members
    /// convert between the split _FILETIME struct, a ulong, and System.DateTime, which the interop
    /// layer passes as an OLE Automation DATE by default.
    /// </summary>
    [ComImport()]
    [Guid("2D9B03D3-392A-42DB-96F2-37F58A4E98D3")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class UtilsClass : IUtils, Utils {

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(100)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string HashAlgoToString([In] HashAlgo HashAlgo);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(101)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string KeyExchangeToString([In] KeyExchange KeyExchange);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(102)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string EncryptionToString([In] Encryption Encryption);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(103)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string HMACToString([In] HMAC mac);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(104)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SSHPublicKeyAlgoToString([In] SSHPublicKeyAlgo KeyAlgo);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(105)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SSHCompressionToString([In] SSHCompression compression);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(106)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ProxyTypeToString([In] ProxyType ProxyType);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(107)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ServerSoftwareToString([In] ServerSoftware software);

        /// <summary>
        /// Dispatch ids 200 and above group the time conversions apart from the string conversions
        /// at 100 to 107; the ulong result is unsigned, so it cannot represent a negative value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(200)]
        public virtual extern ulong FileTimeToUnixTime([In] _FILETIME filetime);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(201)]
        public virtual extern _FILETIME UnixTimeToFileTime([In] ulong unixTime);

        /// <summary>
        /// The DateTime crosses the boundary as an OLE Automation DATE, a double, so precision and
        /// range follow that format rather than DateTime's own tick resolution.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(202)]
        public virtual extern System.DateTime FileTimeToVariantTime([In] _FILETIME filetime);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(203)]
        public virtual extern _FILETIME VariantTimeToFileTime([In] System.DateTime date);
    }

    /// <summary>
    /// With Pack=4 the pointer follows the uint directly: offset 4, total size 8 bytes on a 32-bit
    /// process and 12 on a 64-bit one, so the layout differs by process bitness. ComConversionLoss
    /// marks that the imported pointer type was reduced to IntPtr, and the marshaller does not read
    /// or free the memory it points to.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [ComConversionLoss()]
    public struct _BYTE_SIZEDARR {

        /// <summary>
        /// Element count for the buffer at pData; reading it is the caller's job, for example with
        /// Marshal.Copy, using this count.
        /// </summary>
        public uint clSize;

        [ComConversionLoss()]
        public System.IntPtr pData;
    }

    /// <summary>
    /// A 64-bit value split into two 32-bit halves; the full value is ((ulong)dwHighDateTime
    /// &lt;&lt; 32) | dwLowDateTime, so high 1 and low 0 give 4294967296.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct _FILETIME {

        public uint dwLowDateTime;

        public uint dwHighDateTime;
    }

    /// <summary>
    /// Same scheme as _BYTE_SIZEDARR with an extra leading uint: asData sits at offset 8, giving 12
    /// bytes on a 32-bit process and 16 on a 64-bit one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [ComConversionLoss()]
    public struct _FLAGGED_WORD_BLOB {

        public uint fFlags;

        public uint clSize;

        [ComConversionLoss()]
        public System.IntPtr asData;
    }

    /// <summary>
    /// Every value is negative because the top bit is set, which the HRESULT convention uses to
    /// mark failure. A COMException carries the code in ErrorCode as an int, so a handler can
    /// compare (int)_HRESULT.FTPLIB_E_TIMEOUT with it directly.
    /// </summary>
    public enum _HRESULT {

        FTPLIB_E_BUSY = -2147208959,

        FTPLIB_E_NOTCONNECTED = -2147208958,

        FTPLIB_E_TIMEOUT = -2147208957,

        FTPLIB_E_NOOPERATION = -2147208956,

        FTPLIB_E_NOTINIT = -2147208955,

        FTPLIB_E_WRONGREPLY = -2147208954,

        FTPLIB_E_MOREDATA = -2147208952,

        FTPLIB_E_PAUSED = -2147208951,

        FTPLIB_E_SETTINGMISMATCH = -2147208950,

        FTPLIB_E_NOTDISCONNECTED = -2147208949,

        FTPLIB_E_CONNECTIONCLOSED = -2147208948,

        FTPLIB_E_DATACONNECTION_CONNECT = -2147208947,

        FTPLIB_E_AUTHENTICATION = -2147208946,

        FTPLIB_E_PORTCOMMANDFAILED = -2147208945,

        FTPLIB_E_RESTARTNOTPERMITTED = -2147208944,

        FTPLIB_E_SERVERPROTOCOLVIOLATION = -2147208943,

        FTPLIB_E_COMMANDNOTIMPLEMENTED = -2147208942,

        FTPLIB_E_NOTAREGULARFILE = -2147208941,

        FTPLIB_E_TOOMANYCONNECTIONS = -2147208940,

        FTPLIB_E_PASVCOMMANDFAILED = -2147208939,

        FTPLIB_E_TLSNOTSUPPORTED = -2147208938,

        FTPLIB_E_HOSTNAMEEXPECTED = -2147208937,

        FTPLIB_E_SERVERPOLICYREQUIRESTLS = -2147208936,

        FTPLIB_E_IPBANNED = -2147208935,

        FTPLIB_E_HOMEDIRECTORY = -2147208934,

        FTPLIB_E_BOX_ACCEPTTERMSOFSERVICE = -2147208933,

        FTPLIB_E_BOX_APPLICATIONBLOCKED = -2147208932,

        FTPLIB_E_BOX_CAPTCHAREQUIRED = -2147208931,

        FTPLIB_E_LOCALPOLICYREQUIRESCCC = -2147208930,

        FTPLIB_E_NOTLOGGEDIN = -2147208929,

        /// <summary>
        /// Declaration order does not follow numeric order: this member and
        /// TLSDATASESSIONTOKENERROR are larger in magnitude than the SSH codes listed after them,
        /// so code must not rely on member order or ranges.
        /// </summary>
        FTPLIB_E_TOOMANYUSERS = -2147208919,

        FTPLIB_E_TLSDATASESSIONTOKENERROR = -2147208917,

        FTPLIB_E_SSH_UNEXPECTEDREMOTEID = -2147208928,

        FTPLIB_E_SSH_HOSTAUTHENTICATION = -2147208927,

        FTPLIB_E_SSH_NEGOTIATION = -2147208926,

        FTPLIB_E_SSH_INVALIDHOSTKEY = -2147208925,

        FTPLIB_E_SSH_INVALIDMESSAGE = -2147208924,

        FTPLIB_E_SSH_CHANNEL_REQUESTFAILURE = -2147208923,

        FTPLIB_E_SSH_CHANNEL_OPENFAILURE = -2147208922,

        FTPLIB_E_SSH_KEYEXCHANGE = -2147208921,

        FTPLIB_E_SSH_CHANNEL_EOF = -2147208920,

        FTPLIB_E_SSH_INVALIDHOSTSIGNATURE = -2147208918,

        FTPLIB_E_KEYFILE_PASSWORD = -2147208912,

        FTPLIB_E_KEYFILE_INVALIDFORMAT = -2147208911,

        FTPLIB_E_KEY_INVALID = -2147208910,

        FTPLIB_E_SFTP_UNEXPECTEDPACKETTYPE = -2147208896,

        FTPLIB_E_SFTP_STATUSERROR = -2147208895,

        FTPLIB_E_SFTP_INVALIDMESSAGE = -2147208894,

        FTPLIB_E_COMMANDNOTIMPLEMENTEDFORARGUMENT = -2147208880,

        FTPLIB_E_CHARACTERCONVERSION = -2147208879,

        FTPLIB_E_LICENSE_FEATURENOTLICENSED = -2147208704,

        FTPLIB_E_LICENSE_PRODUCTMISMATCH = -2147208703,

        FTPLIB_E_LICENSE_VERSIONMISMATCH = -2147208702,

        FTPLIB_E_LICENSE_MACHINEIDMISMATCH = -2147208701,

        FTPLIB_E_LICENSE_EXPIRED = -2147208700,

        FTPLIB_E_LICENSE_MAINTENANCEEXPIRED = -2147208699,

        /// <summary>
        /// The ACTIVATION codes sit in a separate numeric block from the LICENSE codes above, so a
        /// range test written for one block does not cover the other.
        /// </summary>
        FTPLIB_E_ACTIVATION_UNSUPPORTEDVERSION = -2147199744,

        FTPLIB_E_ACTIVATION_INVALIDSERIAL = -2147199743,

        FTPLIB_E_ACTIVATION_PRODUCTMISMATCH = -2147199742,

        FTPLIB_E_ACTIVATION_LICENSEINACTIVE = -2147199741,

        FTPLIB_E_ACTIVATION_LICENSEEXPIRED = -2147199740,

        FTPLIB_E_ACTIVATION_LICENSEEXHAUSTED = -2147199739,

        FTPLIB_E_ACTIVATION_INVALIDREQUEST = -2147199738,

        FTPLIB_E_ACTIVATION_SUBLICENSENOTFOUND = -2147199737,

        FTPLIB_E_ACTIVATION_MAINTENANCEEXPIRED = -2147199736,

        FTPLIB_E_ACTIVATION_SUBLICENSEDISABLED = -2147199735,

        FTPLIB_E_ACTIVATION_PRODUCTVERSIONNOTSUPPORTED = -2147199734,

        FTPLIB_E_ACTIVATION_OPERATINGSYSTEMNOTSUPPORTED = -2147199733,
    }

    /// <summary>
    /// Same layout as _BYTE_SIZEDARR; pData is an unmanaged pointer that the marshaller does not
    /// dereference, and clSize is the count for it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [ComConversionLoss()]
    public struct _HYPER_SIZEDARR {

        public uint clSize;

        [ComConversionLoss()]
        public System.IntPtr pData;
    }

    /// <summary>
    /// An outgoing COM event interface: the source calls its methods through IDispatch::Invoke by
    /// DispId, so the ids must match the type library or calls reach the wrong handler or none.
    /// PreserveSig keeps the signatures exactly as declared, with no HRESULT translation.
    /// </summary>
    [ComImport()]
    [Guid("D216FD3A-DAC1-4692-AAE1-EB5551128990")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType((TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable))]
    public interface _IFTPConnectionEvents {

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        [PreserveSig()]
        void OnDisconnect();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        [PreserveSig()]
        void OnLogin();

        /// <summary>
        /// shouldContinue is passed in and read back after the handler returns, so the value the
        /// handler leaves in it is what the event source sees.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        [PreserveSig()]
        void OnVerifyCert([In, Out] ref bool shouldContinue);
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of COM; they give managed subscribers the same
    /// signature as the matching event method.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IFTPConnectionEvents_OnDisconnectEventHandler();

    [ComVisible(false)]
    public delegate void _IFTPConnectionEvents_OnLoginEventHandler();

    /// <summary>
    /// Because the parameter is ref, a handler assigns shouldContinue to pass its decision back to
    /// the caller.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IFTPConnectionEvents_OnVerifyCertEventHandler([In, Out] ref bool shouldContinue);

    /// <summary>
    /// DispId 3 here is separate from DispId 3 on _ISSHConnectionEvents; ids only need to be unique
    /// within each interface.
    /// </summary>
    [ComImport()]
    [Guid("2A49E162-7159-4F6F-BA7D-FC110DC0C603")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType((TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable))]
    public interface _ISFTPConnectionEvents {

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        [PreserveSig()]
        void OnClose();
    }

    [ComVisible(false)]
    public delegate void _ISFTPConnectionEvents_OnCloseEventHandler();

    /// <summary>
    /// The DispIds (3, 11, 13 to 16, 19, 20) are not contiguous; each must match the source's type
    /// library entry exactly.
    /// </summary>
    [ComImport()]
    [Guid("066D6AC8-34D6-450B-B92F-17C8F6CC5E44")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType((TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable))]
    public interface _ISSHConnectionEvents {

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        [PreserveSig()]
        void OnDisconnect();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(11)]
        [PreserveSig()]
        void OnLogin();

        /// <summary>
        /// varHostKey arrives as a VARIANT converted to object, and bAccept is an in-out flag whose
        /// final value the handler passes back to the event source.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(13)]
        [PreserveSig()]
        void OnHostKey([In, MarshalAs(UnmanagedType.Struct)] object varHostKey, [In, Out] ref bool bAccept);

        /// <summary>
        /// bstrResponse is out, so C# requires every handler to assign it before returning; the
        /// marshaller then converts it to a BSTR for the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(14)]
        [PreserveSig()]
        void OnLoginChallenge([In, MarshalAs(UnmanagedType.BStr)] string bstrChallenge, [MarshalAs(UnmanagedType.BStr)] out string bstrResponse);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(15)]
        [PreserveSig()]
        void OnUserAuthBanner([In, MarshalAs(UnmanagedType.BStr)] string bstrMessage);

        /// <summary>
        /// Two results flow back: bstrNewPassword must be assigned on every path because it is out,
        /// and bHandled carries the handler's decision through ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(16)]
        [PreserveSig()]
        void OnPasswordChangeRequest([In, MarshalAs(UnmanagedType.BStr)] string bstrPrompt, [MarshalAs(UnmanagedType.BStr)] out string bstrNewPassword, [In, Out] ref bool bHandled);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(19)]
        [PreserveSig()]
        void OnAuthentication([In, MarshalAs(UnmanagedType.BStr)] string bstrMethod);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(20)]
        [PreserveSig()]
        void OnHostKeys([In, MarshalAs(UnmanagedType.Struct)] object hostKeys);
    }

    /// <summary>
    /// These delegates repeat the _ISSHConnectionEvents signatures, MarshalAs attributes included,
    /// so a handler method fits either form.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISSHConnectionEvents_OnAuthenticationEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrMethod);

    [ComVisible(false)]
    public delegate void _ISSHConnectionEvents_OnDisconnectEventHandler();

    [ComVisible(false)]
    public delegate void _ISSHConnectionEvents_OnHostKeyEventHandler([In, MarshalAs(UnmanagedType.Struct)] object varHostKey, [In, Out] ref bool bAccept);

    [ComVisible(false)]
    public delegate void _ISSHConnectionEvents_OnHostKeysEventHandler([In, MarshalAs(UnmanagedType.Struct)] object hostKeys);

    [ComVisible(false)]
    public delegate void _ISSHConnectionEvents_OnLoginChallengeEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrChallenge, [MarshalAs(UnmanagedType.BStr)] out string bstrResponse);

    /// <summary>
    /// Like the other no-argument delegates here, it carries no data and only signals that the
    /// event occurred.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ISSHConnectionEvents_OnLoginEventHandler();
}
