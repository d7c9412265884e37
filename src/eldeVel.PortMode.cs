/*
 * Modes 1–3; no member is 0, so default(PortMode) has no name.
 */
namespace eldeVel;

public enum PortMode
{
    ftpPortModeDefault = 1,
    ftpPortModeManual = 2,
    ftpPortModeAuto = 3
}
