// Stand-in for UnityEngine.ScriptableObject: the base of data assets (a plain Object here).
namespace UnityEngine
{
    public class ScriptableObject : Object
    {
    }
}
