/*
 * Parser formats are numbered 0–23 in declaration order with no gaps, and 0 is Unknown, so
 * default(ParserFormat) is Unknown. Every value is written out, so reordering members in source
 * changes no number. Reassigning a number changes what values already stored or passed across COM
 * mean.
 */
namespace eldeVel;

public enum ParserFormat
{
    ftpParserFormatUnknown = 0,
    ftpParserFormatUnix = 1,
    ftpParserFormatMLST = 2,
    ftpParserFormatVMS = 3,
    ftpParserFormatVxWorks = 4,
    ftpParserFormatDOS = 5,
    ftpParserFormatTandem = 6,
    ftpParserFormatVOS = 7,
    ftpParserFormatMVS = 8,
    ftpParserFormatAS400 = 9,
    ftpParserFormatOS2 = 10,
    ftpParserFormatNetware = 11,
    ftpParserFormatpSOSystem = 12,
    ftpParserFormatNT = 13,
    ftpParserFormatMD11 = 14,
    ftpParserFormatBS2000 = 15,
    ftpParserFormatVM = 16,
    ftpParserFormatConnectEnterprise = 17,
    ftpParserFormatGrassValley = 18,
    ftpParserFormatSimple = 19,
    ftpParserFormatGXSEnterprise = 20,
    ftpParserFormatGXSInformationExchangeFTPGateway = 21,
    ftpParserFormatSecurePortal2000 = 22,
    ftpParserFormatMeditech = 23
}
