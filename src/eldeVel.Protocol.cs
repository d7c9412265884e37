/*
 * RequireTLS and SSLExplicit share the value 2, so Enum.ToString on 2 may return either name, and
 * a switch cannot list both as cases.
 */
namespace eldeVel;

#pragma warning disable CA1069 // Enums values should not be duplicated
public enum Protocol
{
    ftpProtocolNormal = 0,
    ftpProtocolSSLImplicit = 1,
    ftpProtocolRequireTLS = 2,
    ftpProtocolPreferTLS = 4,
    ftpProtocolSSLExplicit = 2
}
#pragma warning restore CA1069 // Enums values should not be duplicated
