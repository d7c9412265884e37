/*
 * Codes 0–3, with 0 as Unknown, the default value.
 */
namespace eldeVel;

public enum OperatingSystem
{
    ftpOperatingSystemUnknown = 0,
    ftpOperatingSystemWindows = 1,
    ftpOperatingSystemUnix = 2,
    ftpOperatingSystemVMS = 3
}
