/*
 * Each value is a distinct power of two, so options combine with |, for example Long | All = 3.
 */
namespace eldeVel;

public enum LISTOption
{
    ftpLISTOptionLong = 1,
    ftpLISTOptionAll = 2,
    ftpLISTOptionLinks = 4,
    ftpLISTOptionT = 8,
    ftpLISTOptionRecursive = 0x10
}
