/*
 * Explicit values 1–9 are out of declaration order, with FIFO at 9 and Socket at 6; no member is
 * 0.
 */
namespace eldeVel;

public enum ItemType
{
    ftpItemTypeRegularFile = 1,
    ftpItemTypeDirectory = 2,
    ftpItemTypeSymbolicLink = 3,
    ftpItemTypeSpecial = 4,
    ftpItemTypeUnknown = 5,
    ftpItemTypeFIFO = 9,
    ftpItemTypeCharacterDevice = 7,
    ftpItemTypeBlockDevice = 8,
    ftpItemTypeSocket = 6
}
