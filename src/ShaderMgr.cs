/*
 * Declares an empty singleton with no members of its own.
 */
using UnityEngine;

public class ShaderMgr : Singleton<ShaderMgr>
{
}
