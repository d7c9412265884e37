/*
 * Codes 0–4, where 0 is Unknown and so is the default value.
 */
namespace eldeVel;

public enum KeyAlgo
{
    ftpKeyAlgoUnknown = 0,
    ftpKeyAlgoRSA = 1,
    ftpKeyAlgoDSA = 2,
    ftpKeyAlgoECDSA = 3,
    ftpKeyAlgoEd25519 = 4
}
