using System;
using Xunit;

static class ComAssert
{
    /// <summary>
    /// The call fails with this HRESULT, whichever exception type the runtime maps it to.
    /// </summary>
    public static void Fails(int hr, Action call) => Assert.Equal(hr, Assert.ThrowsAny<Exception>(call).HResult);

    public static void Fails(eldeVel._HRESULT hr, Action call) => Fails((int)hr, call);
}
