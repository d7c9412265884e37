// Stand-in for the native component's FTP classes: a directory listing parser (Unix ls -l, DOS/NT
// and MLST lines), the entries it gives, lists of entries and a pool of local ports.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace eldeVel.Stubs
{
    /// <summary>
    /// An entry: the attributes that its listing line held.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class FTPItemStandIn : IFTPItem, FTPItem
    {
        readonly FTPItemAttribute attributes;

        public FTPItemStandIn(FTPItemAttribute attributes) => this.attributes = attributes;

        public bool IsValidAttribute(FTPItemAttribute attribute) => (attributes & attribute) == attribute;
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class FTPItemsStandIn : IFTPItems, FTPItems
    {
        readonly List<FTPItem> items;

        public FTPItemsStandIn(List<FTPItem> items) => this.items = items;

        public IEnumerator GetEnumerator() => items.GetEnumerator();

        public void Append(FTPItem Item) => items.Add(Item);

        public void AppendFromArray(FTPItems items) => this.items.AddRange(((FTPItemsStandIn)items).items);

        public FTPItem GetAt(uint index)
        {
            if (index >= items.Count)
                throw HResult.Fail(HResult.DISP_E_BADINDEX, $"no entry {index} in a list of {items.Count}");
            return items[(int)index];
        }

        public FTPItems GetView() => new FTPItemsStandIn(new List<FTPItem>(items));
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class FTPParserStandIn : IFTPParserD, FTPParser, IFTPParser
    {
        const FTPItemAttribute Size = FTPItemAttribute.ftpFTPItemAttributeSize;
        const FTPItemAttribute ModifyTime = FTPItemAttribute.ftpFTPItemAttributeModifyTime;

        static readonly Regex Unix = new Regex(@"^[-dlcbps][-rwxsStT]{9}[+@.]?\s+\d+\s+\S+\s+\S+\s+\d+\s+\w{3}\s+\d{1,2}\s+(\d{1,2}:\d{2}|\d{4})\s+\S");
        static readonly Regex Dos = new Regex(@"^\d{2}-\d{2}-\d{2,4}\s+\d{1,2}:\d{2}([AP]M)?\s+(<DIR>|\d+)\s+\S");

        static readonly Dictionary<string, FTPItemAttribute> MlstFacts = new Dictionary<string, FTPItemAttribute>(StringComparer.OrdinalIgnoreCase)
        {
            { "size", Size },
            { "modify", ModifyTime },
            { "create", FTPItemAttribute.ftpFTPItemAttributeCreateTime },
            { "perm", FTPItemAttribute.ftpFTPItemAttributePermissions },
            { "media-type", FTPItemAttribute.ftpFTPItemAttributeMimeType },
            { "unix.mode", FTPItemAttribute.ftpFTPItemAttributeUnixPermissions },
            { "unix.owner", FTPItemAttribute.ftpFTPItemAttributeOwner },
            { "unix.group", FTPItemAttribute.ftpFTPItemAttributeGroup },
        };

        ParserFormat? format;

        public void Initialize(ParserFormat Format) => format = Format;

        public FTPItem ParseLine(string bstrLine)
        {
            switch (format)
            {
                case null:
                    throw HResult.Fail(_HRESULT.FTPLIB_E_NOTINIT, "Initialize comes before ParseLine");
                case ParserFormat.ftpParserFormatUnix:
                    return Unix.IsMatch(bstrLine) ? new FTPItemStandIn(Size | ModifyTime | FTPItemAttribute.ftpFTPItemAttributePermissions
                        | FTPItemAttribute.ftpFTPItemAttributeUnixPermissions | FTPItemAttribute.ftpFTPItemAttributeLinkCount
                        | FTPItemAttribute.ftpFTPItemAttributeOwner | FTPItemAttribute.ftpFTPItemAttributeGroup) : null;
                case ParserFormat.ftpParserFormatDOS:
                case ParserFormat.ftpParserFormatNT:
                    Match dos = Dos.Match(bstrLine);
                    return dos.Success ? new FTPItemStandIn(dos.Groups[2].Value == "<DIR>" ? ModifyTime : ModifyTime | Size) : null;
                case ParserFormat.ftpParserFormatMLST:
                    return ParseMlst(bstrLine);
                default:
                    throw HResult.Fail(HResult.E_NOTIMPL, $"no parser for {format}");
            }
        }

        /// <summary>
        /// "fact=value;fact=value; name": one attribute for each fact that names one.
        /// </summary>
        static FTPItem ParseMlst(string line)
        {
            int space = line.IndexOf(' ');
            if (space <= 0 || line[space - 1] != ';' || space == line.Length - 1)
                return null;
            FTPItemAttribute attributes = 0;
            foreach (string fact in line.Substring(0, space - 1).Split(';'))
            {
                int equals = fact.IndexOf('=');
                if (equals <= 0)
                    return null;
                if (MlstFacts.TryGetValue(fact.Substring(0, equals), out FTPItemAttribute attribute))
                    attributes |= attribute;
            }
            return new FTPItemStandIn(attributes);
        }

        void IFTPParser.Initialize(ParserFormat Format) => Initialize(Format);

        FTPItem IFTPParser.ParseLine(string pszLine) => ParseLine(pszLine);
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class FTPPortPoolStandIn : IFTPPortPool, FTPPortPool
    {
        int min, max, next;

        public void SetPortRange(int nMin, int nMax)
        {
            if (nMin < 1 || nMin > nMax || nMax > 65535)
                throw HResult.Fail(HResult.E_INVALIDARG, $"{nMin}-{nMax} is no port range");
            min = next = nMin;
            max = nMax;
        }

        /// <summary>
        /// min, min+1 ... max, then min again.
        /// </summary>
        public int NextPort()
        {
            if (min == 0)
                throw HResult.Fail(_HRESULT.FTPLIB_E_NOTINIT, "SetPortRange comes before NextPort");
            int port = next;
            next = port == max ? min : port + 1;
            return port;
        }
    }
}
