/*
 * Only 2 and 3 are named; default(LogFormat), which is 0, is not a member.
 */
namespace eldeVel;

public enum LogFormat
{
    ftpLogFormatUnicode = 2,
    ftpLogFormatUTF8 = 3
}
