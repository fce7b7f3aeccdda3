// Stand-in for Mono.Xml's SecurityParser: reads XML text with System.Xml into a tree of
// System.Security.SecurityElement (tags, attributes, children, text).
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Xml;

namespace Mono.Xml
{
    public class SecurityParser
    {
        private SecurityElement m_root;

        public void LoadXml(string xml)
        {
            m_root = null;
            Stack<SecurityElement> stack = new Stack<SecurityElement>();
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;
            settings.IgnoreWhitespace = true;
            settings.IgnoreProcessingInstructions = true;
            settings.DtdProcessing = DtdProcessing.Ignore;
            using (XmlReader reader = XmlReader.Create(new StringReader(xml), settings))
            {
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            SecurityElement element = new SecurityElement(reader.Name);
                            if (m_root == null)
                            {
                                m_root = element;
                            }
                            else
                            {
                                stack.Peek().AddChild(element);
                            }
                            bool empty = reader.IsEmptyElement;
                            while (reader.MoveToNextAttribute())
                            {
                                element.AddAttribute(reader.Name, SecurityElement.Escape(reader.Value));
                            }
                            if (!empty)
                            {
                                stack.Push(element);
                            }
                            break;
                        case XmlNodeType.EndElement:
                            stack.Pop();
                            break;
                        case XmlNodeType.Text:
                        case XmlNodeType.CDATA:
                            stack.Peek().Text = SecurityElement.Escape(reader.Value);
                            break;
                    }
                }
            }
        }

        public SecurityElement ToXml()
        {
            return m_root;
        }
    }
}
