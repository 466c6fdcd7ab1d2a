// Stand-in: the SevenZip.Compression.LZMA namespace of the LZMA SDK, which ZipHelper uses. No served
// package has that namespace; these two classes hand the work on to the managed LZMA coder of the
// SharpSevenZip package.
namespace SevenZip.Compression.LZMA
{
    public class Encoder : SharpSevenZip.Sdk.Compression.Lzma.Encoder
    {
    }

    public class Decoder : SharpSevenZip.Sdk.Compression.Lzma.Decoder
    {
    }
}
