using System.IO;
using System.IO.Compression;

/// <summary>
/// Unpacks a deflate-compressed stream into another stream (used by ResourceDecoder).
/// </summary>
internal static class Decompressor
{
    public static void Decompress(Stream input, Stream output)
    {
        using (var deflateStream = new DeflateStream(input, CompressionMode.Decompress, true))
            ResourceDecoder.CopyStream(deflateStream, output);
    }
}
