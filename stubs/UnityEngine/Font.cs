// Stand-in for UnityEngine.Font: a font with no glyphs; character requests are accepted and no
// character is found.
namespace UnityEngine
{
    public struct CharacterInfo
    {
        public int advance;
    }

    public class Font : Object
    {
        public void RequestCharactersInTexture(string characters, int size, FontStyle style) { }
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size)
        {
            info = new CharacterInfo();
            return false;
        }
    }
}
