// Plain stand-ins for the native component's AES-128 CTR stream filters, its security connection
// info and its UPnP NAT manager. No data passes through the filters' members here, and the NAT
// manager would speak to a router, so these only keep the state that their members check.
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace eldeVel.Stubs
{
    /// <summary>
    /// An AES-128 CTR filter: takes a 16-byte key, then holds a stream from Initialize until
    /// Uninitialize lets it go.
    /// </summary>
    public abstract class AES128CTRStreamStandIn : IStreamFilter, IStreamFilterInfo
    {
        byte[] key;
        IStream stream;

        public void SetKey(ref byte key, uint keyLength)
        {
            if (keyLength != 16)
                throw HResult.Fail(HResult.E_INVALIDARG, $"an AES-128 key has 16 bytes, not {keyLength}");
            this.key = CallerBuffer.Read(ref key, keyLength);
        }

        public void Initialize(IStream pStream)
        {
            if (key == null)
                throw HResult.Fail(_HRESULT.FTPLIB_E_NOTINIT, "SetKey comes before Initialize");
            stream = pStream ?? throw HResult.Fail(HResult.E_POINTER, "no stream");
        }

        public void Uninitialize()
        {
            if (stream == null)
                throw HResult.Fail(_HRESULT.FTPLIB_E_NOTINIT, "the filter holds no stream");
            stream = null;
        }
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class AES128CTRReadStreamStandIn : AES128CTRStreamStandIn, IAES128CTRReadStream, AES128CTRReadStream
    {
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class AES128CTRWriteStreamStandIn : AES128CTRStreamStandIn, IAES128CTRWriteStream, AES128CTRWriteStream
    {
    }

    /// <summary>
    /// No member sets connection information here, so there is nothing for Reset to clear.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SecurityConnectionInfoStandIn : ISecurityConnectionInfo, SecurityConnectionInfo
    {
        public void Reset()
        {
        }
    }

    /// <summary>
    /// Counts Initialize calls; each Uninitialize needs one left to match.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class UPnPNATManagerStandIn : IUPnPNATManager, UPnPNATManager
    {
        int sessions;

        public void Initialize() => sessions++;

        public void Uninitialize()
        {
            if (sessions == 0)
                throw HResult.Fail(_HRESULT.FTPLIB_E_NOTINIT, "no Initialize is left to match");
            sessions--;
        }
    }
}
