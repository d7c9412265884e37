/*
 * Calls each object once or twice and prints the results: two UtilsClass conversions (the number
 * 27 cast to ServerSoftware, and a FILETIME set as two 32-bit halves), one Unix listing line whose
 * entry is checked attribute by attribute, and two ports from a pool set to 50000-50100.
 */
using System;
using eldeVel;

// Creates a few of the library's classes as a caller would and prints what they return.
class Program
{
    static void Main()
    {
        var utils = new UtilsClass();
        Console.WriteLine("server software 27: " + utils.ServerSoftwareToString((ServerSoftware)27));
        var fileTime = new _FILETIME { dwHighDateTime = 0x01D9DB50, dwLowDateTime = 0x2D8F0000 };
        Console.WriteLine("file time 0x01D9DB502D8F0000 as Unix time: " + utils.FileTimeToUnixTime(fileTime));

        var parser = new FTPParserClass();
        parser.Initialize(ParserFormat.ftpParserFormatUnix);
        const string line = "-rw-r--r--   1 alice staff    1234 Jan 15 10:30 notes.txt";
        FTPItem item = parser.ParseLine(line);
        Console.Write("attributes of \"" + line + "\":");
        // Goes through every defined FTPItemAttribute value. The Substring below strips the
        // ftpFTPItemAttribute prefix that the names share, so ftpFTPItemAttributeSize prints as
        // Size.
        foreach (FTPItemAttribute attribute in Enum.GetValues(typeof(FTPItemAttribute)))
            if (item.IsValidAttribute(attribute))
                Console.Write(" " + attribute.ToString().Substring("ftpFTPItemAttribute".Length));
        Console.WriteLine();

        var pool = new FTPPortPoolClass();
        pool.SetPortRange(50000, 50100);
        Console.WriteLine("two ports from 50000-50100: " + pool.NextPort() + ", " + pool.NextPort());
    }
}
