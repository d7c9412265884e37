// Stand-in for the native component's key classes (BCryptKey, NCryptKey, OpenSSLKey) and its SSH key
// blob helper: RSA keys from System.Security.Cryptography, exported and imported as CAPI key blobs,
// signing hash values with PKCS#1 v1.5.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace eldeVel.Stubs
{
    /// <summary>
    /// The members that the three key classes share; RSA only.
    /// </summary>
    public abstract class KeyStandIn : IKey
    {
        const byte PublicKeyBlob = 6, PrivateKeyBlob = 7;

        RSACryptoServiceProvider rsa;
        readonly Dictionary<string, byte[]> properties = new Dictionary<string, byte[]>();

        RSACryptoServiceProvider Rsa => rsa ?? throw HResult.Fail(_HRESULT.FTPLIB_E_NOTINIT, "no key has been generated or imported");

        protected void GenerateRsa(int bits) => rsa = new RSACryptoServiceProvider(bits);

        /// <summary>
        /// The CAPI key blob type that a blob type name stands for.
        /// </summary>
        static byte BlobType(string pszBlobType)
        {
            switch (pszBlobType)
            {
                case "CAPIPUBLICBLOB": return PublicKeyBlob;
                case "CAPIPRIVATEBLOB": return PrivateKeyBlob;
                default: throw HResult.Fail(_HRESULT.FTPLIB_E_KEYFILE_INVALIDFORMAT, $"no blob type {pszBlobType}");
            }
        }

        static HashAlgorithmName Hash(HashAlgo algo) =>
            CryptoHashStandIn.Name(algo) ?? throw HResult.Fail(HResult.E_INVALIDARG, $"{algo} is no hash algorithm");

        public void ImportBlob(string pszBlobType, ref byte pbInput, uint cbInput)
        {
            byte type = BlobType(pszBlobType);
            byte[] blob = CallerBuffer.Read(ref pbInput, cbInput);
            var imported = new RSACryptoServiceProvider();
            try
            {
                if (blob.Length == 0 || blob[0] != type)
                    throw new CryptographicException();
                imported.ImportCspBlob(blob);
            }
            catch (CryptographicException)
            {
                throw HResult.Fail(_HRESULT.FTPLIB_E_KEY_INVALID, $"the bytes are no {pszBlobType}");
            }
            rsa = imported;
        }

        public void ExportKey(string pszBlobType, out byte pbData, ref uint pcbData)
        {
            RSACryptoServiceProvider key = Rsa;
            CallerBuffer.Write(key.ExportCspBlob(BlobType(pszBlobType) == PrivateKeyBlob), out pbData, ref pcbData);
        }

        public void Sign(HashAlgo HashAlgo, ref byte pbInput, uint cbInput, out byte pbSignature, ref uint pcbSignature, uint flags)
        {
            byte[] signature = Rsa.SignHash(CallerBuffer.Read(ref pbInput, cbInput), Hash(HashAlgo), RSASignaturePadding.Pkcs1);
            CallerBuffer.Write(signature, out pbSignature, ref pcbSignature);
        }

        public void Verify(HashAlgo HashAlgo, ref byte pbSignature, uint cbSignature, ref byte pbInput, uint cbInput, uint flags)
        {
            if (!Rsa.VerifyHash(CallerBuffer.Read(ref pbInput, cbInput), CallerBuffer.Read(ref pbSignature, cbSignature), Hash(HashAlgo), RSASignaturePadding.Pkcs1))
                throw HResult.Fail(HResult.NTE_BAD_SIGNATURE, "the signature does not match the hash");
        }

        public void SetProperty(string pszProperty, ref byte pbInput, uint cbInput, uint dwFlags)
        {
            _ = Rsa;
            properties[pszProperty] = CallerBuffer.Read(ref pbInput, cbInput);
        }
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BCryptKeyStandIn : KeyStandIn, IBCryptKey, BCryptKey
    {
        bool initialized;

        public void Initialize(string algorithmName)
        {
            if (algorithmName != "RSA")
                throw HResult.Fail(HResult.NTE_NOT_SUPPORTED, $"no algorithm {algorithmName}");
            initialized = true;
        }

        public void InitializeEx(string algorithmName, string curveName) =>
            throw HResult.Fail(HResult.NTE_NOT_SUPPORTED, "no curves here");

        public void Generate(int Bits)
        {
            if (!initialized)
                throw HResult.Fail(_HRESULT.FTPLIB_E_NOTINIT, "Initialize comes before Generate");
            GenerateRsa(Bits);
        }
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class NCryptKeyStandIn : KeyStandIn, INCryptKey, NCryptKey, INCryptKeyCustom
    {
        static int lastHandle;
        readonly nuint handle = (nuint)Interlocked.Increment(ref lastHandle);
        string provider;
        bool created;

        public void Initialize(string pszProvider) => provider = pszProvider;

        public void CreatePersistedKey(string algorithmName)
        {
            if (provider == null)
                throw HResult.Fail(_HRESULT.FTPLIB_E_NOTINIT, "Initialize comes before CreatePersistedKey");
            if (algorithmName != "RSA")
                throw HResult.Fail(HResult.NTE_NOT_SUPPORTED, $"no algorithm {algorithmName}");
            created = true;
        }

        public void Generate(int Bits)
        {
            if (!created)
                throw HResult.Fail(_HRESULT.FTPLIB_E_NOTINIT, "CreatePersistedKey comes before Generate");
            GenerateRsa(Bits);
        }

        public void Initialize(nint certContext) =>
            throw HResult.Fail(HResult.E_NOTIMPL, "there is no certificate store here");

        public nuint GetHandle() => handle;
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class OpenSSLKeyStandIn : KeyStandIn, IOpenSSLKey, OpenSSLKey
    {
        const int NID_rsaEncryption = 6;

        public void Generate(int nid, int Bits)
        {
            if (nid != NID_rsaEncryption)
                throw HResult.Fail(HResult.NTE_NOT_SUPPORTED, $"no key type for nid {nid}");
            GenerateRsa(Bits);
        }
    }

    /// <summary>
    /// The SSH public key blob of a key's RSA public part (RFC 4253, section 6.6).
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SSHKeyBlobHelperStandIn : ISSHKeyBlobHelper, SSHKeyBlobHelper
    {
        public object GetPublicKeyBlob(IKey pKey)
        {
            var blob = new byte[4096];
            uint length = (uint)blob.Length;
            pKey.ExportKey("CAPIPUBLICBLOB", out blob[0], ref length);
            var rsa = new RSACryptoServiceProvider();
            rsa.ImportCspBlob(blob);
            RSAParameters key = rsa.ExportParameters(false);

            var ssh = new MemoryStream();
            WriteString(ssh, Encoding.ASCII.GetBytes("ssh-rsa"));
            WriteString(ssh, MPInt(key.Exponent));
            WriteString(ssh, MPInt(key.Modulus));
            return ssh.ToArray();
        }

        static void WriteString(Stream stream, byte[] bytes)
        {
            stream.Write(new[] { (byte)(bytes.Length >> 24), (byte)(bytes.Length >> 16), (byte)(bytes.Length >> 8), (byte)bytes.Length }, 0, 4);
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// An unsigned big-endian number as an mpint: no leading zero bytes, but one zero byte
        /// before a first byte whose high bit is set.
        /// </summary>
        static byte[] MPInt(byte[] unsigned)
        {
            int start = 0;
            while (start < unsigned.Length && unsigned[start] == 0)
                start++;
            int pad = start < unsigned.Length && unsigned[start] >= 0x80 ? 1 : 0;
            var mpint = new byte[pad + unsigned.Length - start];
            Array.Copy(unsigned, start, mpint, pad, unsigned.Length - start);
            return mpint;
        }
    }
}
