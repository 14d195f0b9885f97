/*
 * Five named values for choosing how a stream's content is decoded or shown.
 */
namespace FenvinixVol2K
{
    public enum EStreamDecode
    {
        Hex,
        Text,
        AsciiHexDecode,
        Ascii85Decode,
        FlateDecode
    }
}
