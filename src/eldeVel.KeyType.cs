/*
 * Kinds 0–2, where 0 is Unknown and therefore the default.
 */
namespace eldeVel;

public enum KeyType
{
    ftpKeyTypeUnknown = 0,
    ftpKeyTypePublicKey = 1,
    ftpKeyTypePrivateKey = 2
}
