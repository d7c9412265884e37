/*
 * Declares enums whose members each carry an explicit integer, so anything that stores or
 * exchanges them depends on these numbers, not on member order.
 */
namespace eldeVel {
    /// <summary>
    /// Only 0 and 2 are named, yet (AutoTuneBufferSize)1 still compiles and reaches any code taking
    /// this type.
    /// </summary>
    public enum AutoTuneBufferSize {
        ftpAutoTuneBufferSizeDisable = 0,
        ftpAutoTuneBufferSizeAuto = 2
    }

    public enum CaseSensitivity {
        ftpCaseSensitivityUnknown = 0,
        ftpCaseSensitivityYes = 1,
        ftpCaseSensitivityNo = 2
    }

    public enum ConnectionStatus {
        ftpConnectionStatusUnknown = 0,
        ftpConnectionStatusConnecting = 1,
        ftpConnectionStatusConnected = 2,
        ftpConnectionStatusDisconnecting = 3,
        ftpConnectionStatusDisconnected = 4
    }

    public enum DataProtection {
        ftpDataProtectionUnknown = 0,
        ftpDataProtectionClear = 1,
        ftpDataProtectionPrivate = 2
    }

    public enum DataTransferMode {
        ftpDataTransferModeUnknown = 0,
        ftpDataTransferModeStream = 1,
        ftpDataTransferModeZ = 2
    }

    public enum DataTransferType {
        ftpDataTransferTypeUnknown = 0,
        ftpDataTransferTypeASCII = 1,
        ftpDataTransferTypeImage = 2,
        ftpDataTransferTypeEBCDIC = 3
    }

    public enum DownloadFlags {
        ftpDownloadFlagNone = 0,
        ftpDownloadFlagReadBeyondEnd = 1
    }

    /// <summary>
    /// The numbers jump, for example 5 to 9 and 11 to 19, so an int in a gap casts to an unnamed
    /// value and Enum.IsDefined reports false for it.
    /// </summary>
    public enum Encryption {
        ftpEncryptionUnknown = 0,
        ftpEncryption3DES = 2,
        ftpEncryptionAES128CBC = 3,
        ftpEncryptionAES192CBC = 4,
        ftpEncryptionAES256CBC = 5,
        ftpEncryptionAES128CTR = 9,
        ftpEncryptionAES192CTR = 10,
        ftpEncryptionAES256CTR = 11,
        ftpEncryptionAES128GCM = 19,
        ftpEncryptionAES256GCM = 20,
        ftpEncryptionChacha20 = 21,
        ftpEncryptionChacha20Poly1305 = 22
    }

    /// <summary>
    /// No member is 0, so default(FEATCommand) and an unset field of this type hold 0, which
    /// matches neither name.
    /// </summary>
    public enum FEATCommand {
        ftpFEATCommandEnableAfterLogin = 1,
        ftpFEATCommandEnableBeforeAndAfterLogin = 2
    }
}
