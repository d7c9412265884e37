/*
 * Unit tests drive the AES read and write stream filters, the security connection info and the
 * UPnP NAT manager through their call sequences, expecting calls made in order to succeed and
 * calls out of order or with bad arguments to fail with the given HRESULT.
 */
using eldeVel;
using Xunit;
using static ComAssert;

public class SessionTests
{
    [Fact]
    public void AESFiltersHoldAStreamUnderAKey()
    {
        var key = new byte[16];
        var read = new AES128CTRReadStreamClass();
        // The key is set before Initialize, the order the last test requires.
        read.SetKey(ref key[0], 16);
        read.Initialize(new CallerStream(new byte[1]));
        read.Uninitialize();
        var write = new AES128CTRWriteStreamClass();
        write.SetKey(ref key[0], 16);
        write.Initialize(new CallerStream(new byte[1]));
        write.Uninitialize();
    }

    [Fact]
    public void SecurityConnectionInfoResets()
    {
        new SecurityConnectionInfoClass().Reset();
    }

    [Fact]
    public void NATManagerSessionsOpenAndClose()
    {
        var manager = new UPnPNATManagerClass();
        manager.Initialize();
        // Two Initialize calls and two Uninitialize calls both succeed, so a third Uninitialize is
        // expected to report not-initialized.
        manager.Initialize();
        manager.Uninitialize();
        manager.Uninitialize();
        ComAssert.Fails(_HRESULT.FTPLIB_E_NOTINIT, () => manager.Uninitialize());
    }

    [Fact]
    public void AESFilterCallsOutOfOrderFail()
    {
        var filter = new AES128CTRWriteStreamClass();
        var key = new byte[32];
        // Initialize before any key is set is expected to report not-initialized.
        ComAssert.Fails(_HRESULT.FTPLIB_E_NOTINIT, () => filter.Initialize(new CallerStream(new byte[1])));
        // A 32-byte key length is rejected, while 16 is accepted next.
        ComAssert.Fails(E_INVALIDARG, () => filter.SetKey(ref key[0], 32));
        filter.SetKey(ref key[0], 16);
        ComAssert.Fails(E_POINTER, () => filter.Initialize(null));
        // A rejected null Initialize leaves the filter uninitialized.
        ComAssert.Fails(_HRESULT.FTPLIB_E_NOTINIT, () => filter.Uninitialize());
        filter.Initialize(new CallerStream(new byte[1]));
        filter.Uninitialize();
        ComAssert.Fails(_HRESULT.FTPLIB_E_NOTINIT, () => filter.Uninitialize());
    }
}
