/*
 * Modes 1–3; no member is 0, so default(PassiveMode) has no name.
 */
namespace eldeVel;

public enum PassiveMode
{
    ftpPassiveModeUseIPFromReply = 1,
    ftpPassiveModeUseHostIP = 2,
    ftpPassiveModeAuto = 3
}
