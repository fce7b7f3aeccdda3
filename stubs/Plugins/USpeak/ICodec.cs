// Stand-in for USpeak's codec interface (MoPhoGames.USpeak.Codec): the shape that MyAudioCodec implements.
namespace MoPhoGames.USpeak.Codec
{
    public enum BandMode
    {
    }

    public interface ICodec
    {
        byte[] Encode(short[] data, BandMode mode);
        short[] Decode(byte[] data, BandMode mode);
    }
}
