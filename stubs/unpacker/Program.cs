// Stand-in for TALNENIX.Unpacker.exe, the settings package unpacker that ships next to TALNENIX.exe, which this machine
// lacks. File > Import Settings starts it as: TALNENIX.Unpacker.exe "<package>" "<XML file>"; it decompresses the package
// (*.tpk, a GZip-compressed XML document) into the XML file.
using System.IO;
using System.IO.Compression;

static class Program
{
    static void Main(string[] args)
    {
        try
        {
            using (var package = new GZipStream(File.OpenRead(args[0]), CompressionMode.Decompress))
            using (var xml = File.Create(args[1]))
                package.CopyTo(xml);
        }
        catch
        {
            File.Delete(args[1]);
            throw;
        }
    }
}
