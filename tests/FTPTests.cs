/*
 * Tests the component's Utils, FTPParser, FTPItems and FTPPortPool classes. Utils names enum
 * values as text and converts between file times and Unix times. The parser reads one directory
 * listing line in a chosen format, and the test checks which item attributes each format fills in.
 * Item lists are appended to, copied and viewed, and the port pool hands out ports round its
 * range. The final test checks the HRESULT of each call made out of order or with input outside
 * its range.
 */
using eldeVel;
using Xunit;
using static ComAssert;
using static eldeVel.FTPItemAttribute;

public class FTPTests
{
    /// <summary>
    /// The attributes that the item answers as valid, asked one at a time.
    /// </summary>
    static FTPItemAttribute Valid(FTPItem item)
    {
        // Asks IsValidAttribute once for each value the enum defines and ORs together those that
        // are valid. The result can then be compared with an OR of flags, and an item with nothing
        // valid gives 0.
        FTPItemAttribute valid = 0;
        foreach (FTPItemAttribute attribute in System.Enum.GetValues(typeof(FTPItemAttribute)))
            if (item.IsValidAttribute(attribute))
                valid |= attribute;
        return valid;
    }

    [Fact]
    public void UtilsNamesValuesAsText()
    {
        var utils = new UtilsClass();
        // Each name is the member name without its "ftp" + enum name prefix, so ftpHashAlgoSHA256
        // gives "SHA256".
        Assert.Equal("SHA256", utils.HashAlgoToString(HashAlgo.ftpHashAlgoSHA256));
        Assert.Equal("Curve25519", utils.KeyExchangeToString(KeyExchange.ftpKeyExchangeCurve25519));
        Assert.Equal("AES128CTR", utils.EncryptionToString(Encryption.ftpEncryptionAES128CTR));
        Assert.Equal("SHA1", utils.HMACToString(HMAC.ftpHMACSHA1));
        Assert.Equal("Ed25519", utils.SSHPublicKeyAlgoToString(SSHPublicKeyAlgo.ftpSSHPublicKeyAlgoEd25519));
        Assert.Equal("Zlib", utils.SSHCompressionToString(SSHCompression.ftpSSHCompressionZlib));
        Assert.Equal("SOCKS5", utils.ProxyTypeToString(ProxyType.ftpProxyTypeSOCKS5));
        Assert.Equal("FileZilla", utils.ServerSoftwareToString(ServerSoftware.ftpServerSoftwareFileZilla));
    }

    [Fact]
    public void UtilsConvertsFileTimesToUnixTimeAndBack()
    {
        var utils = new UtilsClass();
        _FILETIME epoch = utils.UnixTimeToFileTime(0);
        // Unix time 0 is 116444736000000000 ticks of 100 ns counted from 1601, rebuilt here from
        // the high and low halves.
        Assert.Equal(116444736000000000UL, ((ulong)epoch.dwHighDateTime << 32) | epoch.dwLowDateTime);
        // Whole seconds go through exactly: 1700000000 times 10,000,000 ticks and back again.
        Assert.Equal(1700000000UL, utils.FileTimeToUnixTime(utils.UnixTimeToFileTime(1700000000)));
    }

    [Fact]
    public void ParserTellsWhichAttributesEachFormatHeld()
    {
        var parser = new FTPParserClass();
        parser.Initialize(ParserFormat.ftpParserFormatUnix);
        // A Unix ls line gives seven attributes: size, permissions, modify time, link count,
        // owner, Unix permissions and group.
        Assert.Equal(ftpFTPItemAttributeSize | ftpFTPItemAttributePermissions | ftpFTPItemAttributeModifyTime | ftpFTPItemAttributeLinkCount | ftpFTPItemAttributeOwner | ftpFTPItemAttributeUnixPermissions | ftpFTPItemAttributeGroup,
            Valid(parser.ParseLine("-rw-r--r--   1 alice staff    1234 Jan 15 10:30 notes.txt")));
        // The "total" header line of a listing gives null, not an item.
        Assert.Null(parser.ParseLine("total 12"));

        // The same object, called through its interface, is switched to another format by a second
        // Initialize.
        IFTPParser direct = parser;
        direct.Initialize(ParserFormat.ftpParserFormatNT);
        // An NT listing gives size and time for a file, but only the time for a <DIR> entry.
        Assert.Equal(ftpFTPItemAttributeSize | ftpFTPItemAttributeModifyTime, Valid(direct.ParseLine("01-15-21  10:30AM             1234 notes.txt")));
        Assert.Equal(ftpFTPItemAttributeModifyTime, Valid(direct.ParseLine("01-15-21  10:30AM       <DIR>          docs")));

        parser.Initialize(ParserFormat.ftpParserFormatMLST);
        // The MLST facts size and modify set the two matching attributes.
        Assert.Equal(ftpFTPItemAttributeSize | ftpFTPItemAttributeModifyTime, Valid(parser.ParseLine("type=file;size=1234;modify=20210115103000; notes.txt")));
        // A line with no facts before "; " gives null.
        Assert.Null(parser.ParseLine("notes.txt"));
    }

    [Fact]
    public void ItemListsAppendCopyAndView()
    {
        var parser = new FTPParserClass();
        parser.Initialize(ParserFormat.ftpParserFormatMLST);
        var items = new FTPItemsClass();
        items.Append(parser.ParseLine("size=1; a"));
        items.Append(new FTPItemClass());
        var copy = new FTPItemsClass();
        // The copy starts with the two items: one that has a size and one that is empty.
        copy.AppendFromArray(items);
        FTPItems view = copy.GetView();
        copy.Append(new FTPItemClass());
        view.Append(new FTPItemClass());
        view.Append(new FTPItemClass());

        Assert.True(copy.GetAt(0).IsValidAttribute(ftpFTPItemAttributeSize));
        Assert.Equal((FTPItemAttribute)0, Valid(copy.GetAt(1)));
        Assert.True(view.GetAt(0).IsValidAttribute(ftpFTPItemAttributeSize));
        // The view accepts index 3, so it holds at least four items. The copy, with its two items
        // plus one more, has only indices 0 to 2, so the view's appends do not reach it.
        view.GetAt(3);
        ComAssert.Fails(DISP_E_BADINDEX, () => copy.GetAt(3));
    }

    [Fact]
    public void PortPoolGoesRoundItsRange()
    {
        var pool = new FTPPortPoolClass();
        // The range includes both ends, and the third call wraps round to 50000.
        pool.SetPortRange(50000, 50001);
        Assert.Equal(new[] { 50000, 50001, 50000 }, new[] { pool.NextPort(), pool.NextPort(), pool.NextPort() });
    }

    [Fact]
    public void CallsThatCannotBeAnsweredFail()
    {
        var utils = new UtilsClass();
        // 19 is not a value that the enum defines.
        ComAssert.Fails(E_INVALIDARG, () => utils.ServerSoftwareToString((ServerSoftware)19));
        // A high part of 1 alone is 4294967296 ticks, far before the 1970 epoch, so the call fails
        // instead of wrapping round.
        ComAssert.Fails(E_INVALIDARG, () => utils.FileTimeToUnixTime(new _FILETIME { dwHighDateTime = 1 }));

        var parser = new FTPParserClass();
        // ParseLine fails before a format is set.
        ComAssert.Fails(_HRESULT.FTPLIB_E_NOTINIT, () => parser.ParseLine("total 12"));
        parser.Initialize(ParserFormat.ftpParserFormatVMS);
        // The VMS format is accepted by Initialize, but parsing a line in it is not implemented.
        ComAssert.Fails(E_NOTIMPL, () => parser.ParseLine("NOTES.TXT;1  1/3  15-JAN-2021 10:30"));

        var pool = new FTPPortPoolClass();
        // NextPort fails before a range is set. Port 0, a reversed range and 65536, one past the
        // highest port, are all refused.
        ComAssert.Fails(_HRESULT.FTPLIB_E_NOTINIT, () => pool.NextPort());
        ComAssert.Fails(E_INVALIDARG, () => pool.SetPortRange(0, 10));
        ComAssert.Fails(E_INVALIDARG, () => pool.SetPortRange(20, 10));
        ComAssert.Fails(E_INVALIDARG, () => pool.SetPortRange(1, 65536));
    }
}
