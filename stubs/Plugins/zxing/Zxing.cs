// Stand-in for the zxing C# port's types named by the game's reader/writer interfaces; no barcode work.
namespace com.google.zxing
{
    public class BinaryBitmap
    {
    }

    public class Result
    {
    }

    public class ResultPoint
    {
    }

    public class BarcodeFormat
    {
    }
}

namespace com.google.zxing.common
{
    public class ByteMatrix
    {
    }
}
