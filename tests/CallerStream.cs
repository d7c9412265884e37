/*
 * Wraps a byte array as a COM IStream that the tests hand to the component, in the way a caller
 * would. Read is the only member that works. Every other member throws NotSupportedException, so a
 * callee that writes to, seeks, sizes or stats this stream fails rather than getting an answer.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

/// <summary>
/// An IStream over bytes in memory, as a caller hands one to the component: it can only be read.
/// </summary>
class CallerStream : IStream
{
    /// <summary>
    /// The read position lives in this MemoryStream and moves forward with each Read, so a second
    /// Read goes on where the first one stopped.
    /// </summary>
    readonly MemoryStream bytes;

    public CallerStream(byte[] content) => bytes = new MemoryStream(content);

    /// <summary>
    /// Copies up to cb bytes from the current position. At the end of the content it reports 0
    /// bytes read instead of failing.
    /// </summary>
    public void Read(byte[] pv, int cb, IntPtr pcbRead)
    {
        int read = bytes.Read(pv, 0, cb);
        // A caller may pass a null pcbRead when it does not want the count, so the count is
        // written only through a non-zero pointer.
        if (pcbRead != IntPtr.Zero)
            Marshal.WriteInt32(pcbRead, read);
    }

    public void Write(byte[] pv, int cb, IntPtr pcbWritten) => throw new NotSupportedException();

    public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition) => throw new NotSupportedException();
    public void SetSize(long libNewSize) => throw new NotSupportedException();
    public void CopyTo(IStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten) => throw new NotSupportedException();
    public void Commit(int grfCommitFlags) => throw new NotSupportedException();
    public void Revert() => throw new NotSupportedException();
    public void LockRegion(long libOffset, long cb, int dwLockType) => throw new NotSupportedException();
    public void UnlockRegion(long libOffset, long cb, int dwLockType) => throw new NotSupportedException();
    public void Stat(out System.Runtime.InteropServices.ComTypes.STATSTG pstatstg, int grfStatFlag) => throw new NotSupportedException();
    public void Clone(out IStream ppstm) => throw new NotSupportedException();
}
