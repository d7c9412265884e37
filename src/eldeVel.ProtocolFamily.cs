/*
 * The values 0, 2 and 23 equal AddressFamily.Unspecified, InterNetwork and InterNetworkV6, so a
 * cast between the two enums keeps each value's member name.
 */
namespace eldeVel;

public enum ProtocolFamily
{
    ftpProtocolFamilyUNSPEC = 0,
    ftpProtocolFamilyINET4 = 2,
    ftpProtocolFamilyINET6 = 23
}
