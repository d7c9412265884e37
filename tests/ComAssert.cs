using System;
using Xunit;

static class ComAssert
{
    public const int E_NOTIMPL = unchecked((int)0x80004001);
    public const int E_POINTER = unchecked((int)0x80004003);
    public const int E_INVALIDARG = unchecked((int)0x80070057);
    public const int DISP_E_BADINDEX = unchecked((int)0x8002000B);
    public const int NTE_BAD_SIGNATURE = unchecked((int)0x80090006);
    public const int NTE_NOT_SUPPORTED = unchecked((int)0x80090029);

    /// <summary>
    /// The call fails with this HRESULT, whichever exception type the runtime maps it to.
    /// </summary>
    public static void Fails(int hr, Action call) => Assert.Equal(hr, Assert.ThrowsAny<Exception>(call).HResult);

    public static void Fails(eldeVel._HRESULT hr, Action call) => Fails((int)hr, call);
}
