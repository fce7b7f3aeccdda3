/// <summary>
/// NO READ END
/// </summary>

using System.Xml;
using ProtoBuf;


/// <summary>
/// All configs share this root, so a loader can call Parse without knowing the type.
/// </summary>
public class BaseConfig
{
	
	//解析
	public virtual void Parse(XmlNode node)
    {
    }
}
