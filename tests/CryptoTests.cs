/*
 * Tests the component's hash and key classes through their COM members. Hash input comes from a
 * string, a blob, a file and a stream, and the result is checked against .NET's SHA-256. A
 * signature made by one key class is verified by another after the signer's public key has gone
 * across as a CAPI public blob. Other tests check the SSH public key blob byte by byte and the
 * HRESULTs that calls give when they cannot be answered. Buffers are passed as a ref or out to
 * their first element, with a length that goes in as room and comes back as the size used.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using eldeVel;
using Xunit;
using static ComAssert;

public class CryptoTests
{
    /// <summary>
    /// Hashes with the component's own class rather than .NET. With an empty string this gives the
    /// hash of no input, which ReInitialize is compared against below.
    /// </summary>
    static byte[] Sha256Of(string text)
    {
        var hash = new CryptoHashClass();
        hash.Initialize(HashAlgo.ftpHashAlgoSHA256);
        hash.AddBSTR(text);
        return (byte[])hash.GetValue();
    }

    static byte[] ExportPublic(IKey key)
    {
        // The buffer is far larger than the public blob of the 1024-bit keys these tests make. The
        // length comes back as the bytes written, and Take trims the array to that size.
        var blob = new byte[1024];
        uint length = (uint)blob.Length;
        key.ExportKey("CAPIPUBLICBLOB", out blob[0], ref length);
        return blob.Take((int)length).ToArray();
    }

    static byte[] Sign(IKey key, byte[] hash)
    {
        // For a 1024-bit key the signature has 128 bytes, as the failing Sign in
        // KeyCallsThatCannotBeAnsweredFail reports back in its length.
        var signature = new byte[512];
        uint length = (uint)signature.Length;
        key.Sign(HashAlgo.ftpHashAlgoSHA256, ref hash[0], (uint)hash.Length, out signature[0], ref length, 0);
        return signature.Take((int)length).ToArray();
    }

    /// <summary>
    /// Signs a hash that CryptoHashClass computed and verifies it with the signer's public key,
    /// exported from it and imported into another key object.
    /// </summary>
    static void SignsForAnotherToVerify(IKey signer, IKey verifier)
    {
        byte[] hash = Sha256Of("payload");
        byte[] signature = Sign(signer, hash);
        byte[] publicBlob = ExportPublic(signer);
        // The verifier receives only the public part. Verify then throws on a mismatch and returns
        // nothing on success, so the caller passes when no exception comes.
        verifier.ImportBlob("CAPIPUBLICBLOB", ref publicBlob[0], (uint)publicBlob.Length);
        verifier.Verify(HashAlgo.ftpHashAlgoSHA256, ref signature[0], (uint)signature.Length, ref hash[0], (uint)hash.Length, 0);
    }

    static OpenSSLKeyClass NewOpenSSLKey()
    {
        var key = new OpenSSLKeyClass();
        // Nid 6 is OpenSSL's rsaEncryption; the key has 1024 bits.
        key.Generate(6, 1024);
        return key;
    }

    [Fact]
    public void HashesStringsBlobsFilesAndStreams()
    {
        string file = Path.GetTempFileName();
        // The file is deleted right after AddFile, so AddFile must have read its content during
        // the call.
        File.WriteAllText(file, "d");
        var hash = new CryptoHashClass();
        hash.Initialize(HashAlgo.ftpHashAlgoSHA256);
        hash.AddBSTR("ab");
        byte[] blob = { (byte)'c', (byte)'x' };
        // With a length of 1, only 'c' is hashed and 'x' is left out.
        hash.AddBlob(ref blob[0], 1);
        hash.AddFile(file);
        // Only 'e' of "ef" counts, since the expected input is "ab" + "c" + "d" + "e" = "abcde".
        hash.AddStream(new CallerStream(Encoding.UTF8.GetBytes("ef")), 1, null);
        File.Delete(file);

        byte[] expected = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("abcde"));
        string hex = BitConverter.ToString(expected).Replace("-", "").ToLowerInvariant();
        Assert.Equal(expected, (byte[])hash.GetValue());
        Assert.Equal(hex, hash.GetValueAsString());
        // The 40-byte buffer has room for the 32-byte SHA-256 value; length comes back as 32, and
        // the comparison uses only those bytes.
        var value = new byte[40];
        uint length = (uint)value.Length;
        hash.GetValueEx(out value[0], ref length);
        Assert.Equal(expected, value.Take((int)length));
        Assert.Equal(32, hash.GetSize());
        // An upper-case and a lower-case spelling of the same digits compare as equal (0).
        Assert.Equal(0, hash.CompareStringValue(hex.ToUpperInvariant(), hex));
        // A two-character hex string differs from the full 64-character value.
        Assert.NotEqual(0, hash.CompareStringValue(hex, Sha256Of("")[0].ToString("x2")));

        // ReInitialize drops the data added so far but keeps SHA-256, so the value equals the hash
        // of no input.
        hash.ReInitialize();
        Assert.Equal(Sha256Of(""), (byte[])hash.GetValue());
        // Calling Initialize again switches the same object to another algorithm; an MD5 value has
        // 16 bytes.
        hash.Initialize(HashAlgo.ftpHashAlgoMD5);
        Assert.Equal(16, hash.GetSize());
    }

    [Fact]
    public void BCryptKeySignsForAnotherToVerify()
    {
        var key = new BCryptKeyClass();
        key.Initialize("RSA");
        key.Generate(1024);
        // The NCrypt verifier is never initialized and never given a persisted key; ImportBlob
        // alone gives it one.
        SignsForAnotherToVerify(key, new NCryptKeyClass());
    }

    [Fact]
    public void NCryptKeySignsForAnotherToVerify()
    {
        // The order is provider, then CreatePersistedKey, then Generate.
        var key = new NCryptKeyClass();
        key.Initialize("Microsoft Software Key Storage Provider");
        key.CreatePersistedKey("RSA");
        key.Generate(1024);
        SignsForAnotherToVerify(key, new BCryptKeyClass());
        // The handle is non-zero and differs from that of a second, fresh object.
        nuint handle = key.GetHandle();
        Assert.NotEqual((nuint)0, handle);
        Assert.NotEqual(handle, new NCryptKeyClass().GetHandle());
    }

    [Fact]
    public void OpenSSLKeySignsForAnotherToVerify()
    {
        SignsForAnotherToVerify(NewOpenSSLKey(), new OpenSSLKeyClass());
    }

    [Fact]
    public void SSHKeyBlobHoldsTheKeysPublicPart()
    {
        OpenSSLKeyClass key = NewOpenSSLKey();
        // The helper takes the key object itself and returns the blob as a byte array.
        var blob = (byte[])new SSHKeyBlobHelperClass().GetPublicKeyBlob(key);

        var rsa = new RSACryptoServiceProvider();
        rsa.ImportCspBlob(ExportPublic(key));
        byte[] modulus = rsa.ExportParameters(false).Modulus;
        // Expected layout: length 7 and "ssh-rsa"; length 3 and the exponent 01 00 01 (65537);
        // then length 129, one zero byte and the 128 modulus bytes. The zero byte is needed
        // because a 1024-bit modulus has the high bit of its first byte set, and an mpint with
        // that bit would read as negative.
        byte[] expected = new byte[] { 0, 0, 0, 7 }.Concat(Encoding.ASCII.GetBytes("ssh-rsa"))
            .Concat(new byte[] { 0, 0, 0, 3, 1, 0, 1 })
            .Concat(new byte[] { 0, 0, 0, 129, 0 }).Concat(modulus).ToArray();
        Assert.Equal(expected, blob);
    }

    [Fact]
    public void HashCallsThatCannotBeAnsweredFail()
    {
        var hash = new CryptoHashClass();
        // Adding data before Initialize fails, and so does an unknown algorithm.
        ComAssert.Fails(_HRESULT.FTPLIB_E_NOTINIT, () => hash.AddBSTR("a"));
        ComAssert.Fails(E_INVALIDARG, () => hash.Initialize(HashAlgo.ftpHashAlgoUnknown));
        hash.Initialize(HashAlgo.ftpHashAlgoSHA1);
        // A fresh GUID name under the temp folder names no file. Any exception counts here; the
        // HRESULT is not checked.
        Assert.ThrowsAny<Exception>(() => hash.AddFile(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())));
        var value = new byte[10];
        uint length = (uint)value.Length;
        // Ten bytes cannot hold a SHA-1 value, so the call fails and sets length to the 20 bytes
        // needed.
        ComAssert.Fails(_HRESULT.FTPLIB_E_MOREDATA, () => hash.GetValueEx(out value[0], ref length));
        Assert.Equal(20u, length);
    }

    [Fact]
    public void KeyCallsThatCannotBeAnsweredFail()
    {
        var key = new OpenSSLKeyClass();
        byte[] hash = Sha256Of("payload");
        // A key object that has neither generated nor imported a key can neither sign nor give an
        // SSH blob.
        ComAssert.Fails(_HRESULT.FTPLIB_E_NOTINIT, () => Sign(key, hash));
        ComAssert.Fails(_HRESULT.FTPLIB_E_NOTINIT, () => new SSHKeyBlobHelperClass().GetPublicKeyBlob(key));
        ComAssert.Fails(NTE_NOT_SUPPORTED, () => key.Generate(116, 1024));

        key = NewOpenSSLKey();
        byte[] signature = Sign(key, hash);
        // Flipping one bit of the hash after signing makes the signature fail to verify.
        hash[0] ^= 1;
        ComAssert.Fails(NTE_BAD_SIGNATURE, () => key.Verify(HashAlgo.ftpHashAlgoSHA256, ref signature[0], (uint)signature.Length, ref hash[0], (uint)hash.Length, 0));
        var small = new byte[8];
        uint length = (uint)small.Length;
        // Eight bytes are too few for a signature; length comes back as the 128 bytes needed.
        ComAssert.Fails(_HRESULT.FTPLIB_E_MOREDATA, () => key.Sign(HashAlgo.ftpHashAlgoSHA256, ref hash[0], (uint)hash.Length, out small[0], ref length, 0));
        Assert.Equal(128u, length);
        // "PEM" is not one of the blob type names, so the format is refused.
        ComAssert.Fails(_HRESULT.FTPLIB_E_KEYFILE_INVALIDFORMAT, () => key.ExportKey("PEM", out small[0], ref length));
        // Eight bytes that are no private key blob are refused as an invalid key.
        ComAssert.Fails(_HRESULT.FTPLIB_E_KEY_INVALID, () => key.ImportBlob("CAPIPRIVATEBLOB", ref small[0], (uint)small.Length));

        var bcrypt = new BCryptKeyClass();
        // Only RSA is accepted, for both BCrypt and NCrypt; the curve-based initializer is
        // refused.
        ComAssert.Fails(NTE_NOT_SUPPORTED, () => bcrypt.Initialize("DSA"));
        ComAssert.Fails(NTE_NOT_SUPPORTED, () => bcrypt.InitializeEx("ECDSA", "P-256"));
        var ncrypt = new NCryptKeyClass();
        ncrypt.Initialize("Microsoft Software Key Storage Provider");
        ComAssert.Fails(NTE_NOT_SUPPORTED, () => ncrypt.CreatePersistedKey("DSA"));
        // Initializing from a certificate context is not implemented.
        ComAssert.Fails(E_NOTIMPL, () => ncrypt.Initialize((nint)1));
    }
}
