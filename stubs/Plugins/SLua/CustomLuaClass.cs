// Stand-in for SLua's CustomLuaClass attribute: only marks a class for SLua's Lua binding generator.
using System;

namespace SLua
{
    public class CustomLuaClassAttribute : Attribute
    {
    }
}
