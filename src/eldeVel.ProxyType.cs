/*
 * Only None is given a value (1); the rest count up from it, SOCKS5 = 2 through HTTP = 5, so
 * inserting a member renumbers every member after it.
 */
namespace eldeVel;

public enum ProxyType
{
    ftpProxyTypeNone = 1,
    ftpProxyTypeSOCKS5,
    ftpProxyTypeSOCKS4,
    ftpProxyTypeSOCKS4A,
    ftpProxyTypeHTTP
}
