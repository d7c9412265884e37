// Stand-in for the native component's CryptoHash class: hashes strings, blobs, files and streams
// with System.Security.Cryptography, and gives the value as VARIANT, text or buffer.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Cryptography;
using System.Text;

namespace eldeVel.Stubs
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CryptoHashStandIn : ICryptoHash, CryptoHash
    {
        HashAlgorithm algorithm;
        readonly MemoryStream data = new MemoryStream();

        /// <summary>
        /// The framework's algorithm for a HashAlgo, or null for a value that names none.
        /// </summary>
        internal static HashAlgorithmName? Name(HashAlgo algo)
        {
            switch (algo)
            {
                case HashAlgo.ftpHashAlgoMD5: return HashAlgorithmName.MD5;
                case HashAlgo.ftpHashAlgoSHA1: return HashAlgorithmName.SHA1;
                case HashAlgo.ftpHashAlgoSHA256: return HashAlgorithmName.SHA256;
                case HashAlgo.ftpHashAlgoSHA384: return HashAlgorithmName.SHA384;
                case HashAlgo.ftpHashAlgoSHA512: return HashAlgorithmName.SHA512;
                default: return null;
            }
        }

        HashAlgorithm Algorithm => algorithm ?? throw HResult.Fail(_HRESULT.FTPLIB_E_NOTINIT, "Initialize comes first");

        public void Initialize(HashAlgo hashtype)
        {
            HashAlgorithmName name = Name(hashtype) ?? throw HResult.Fail(HResult.E_INVALIDARG, $"{hashtype} is no hash algorithm");
            algorithm = HashAlgorithm.Create(name.Name);
            data.SetLength(0);
        }

        public void ReInitialize()
        {
            _ = Algorithm;
            data.SetLength(0);
        }

        public int GetSize() => Algorithm.HashSize / 8;

        void Add(byte[] bytes)
        {
            _ = Algorithm;
            data.Write(bytes, 0, bytes.Length);
        }

        public void AddBSTR(string bstr) => Add(Encoding.UTF8.GetBytes(bstr));

        public void AddBlob(ref byte pbBlob, uint cbBlob) => Add(CallerBuffer.Read(ref pbBlob, cbBlob));

        public void AddFile(object @var)
        {
            _ = Algorithm;
            Add(File.ReadAllBytes((string)@var));
        }

        /// <summary>
        /// Adds length bytes read from the stream; progress may be null.
        /// </summary>
        public void AddStream(IStream stream, ulong length, IHashProgress progress)
        {
            _ = Algorithm;
            var chunk = new byte[64 * 1024];
            IntPtr read = Marshal.AllocHGlobal(sizeof(int));
            try
            {
                while (length > 0)
                {
                    stream.Read(chunk, (int)Math.Min(length, (ulong)chunk.Length), read);
                    int count = Marshal.ReadInt32(read);
                    if (count == 0)
                        break;
                    data.Write(chunk, 0, count);
                    length -= (ulong)count;
                }
            }
            finally
            {
                Marshal.FreeHGlobal(read);
            }
        }

        byte[] Value() => Algorithm.ComputeHash(data.GetBuffer(), 0, (int)data.Length);

        public object GetValue() => Value();

        public string GetValueAsString() => BitConverter.ToString(Value()).Replace("-", "").ToLowerInvariant();

        public void GetValueEx(out byte value, ref uint valueLength) => CallerBuffer.Write(Value(), out value, ref valueLength);

        public int CompareStringValue(string bstr1, string bstr2)
        {
            _ = Algorithm;
            return string.Compare(bstr1, bstr2, StringComparison.OrdinalIgnoreCase);
        }
    }
}
