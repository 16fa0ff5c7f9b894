/*
 * Loads an XML file at construction, then sets one attribute of an element under ResImageMaker and
 * saves back to that path.
 */
using System;
using System.Xml;
using System.IO;

namespace XmlModifier
{
    class XmlModifier
    {
        public XmlModifier(String file)
        {
            _doc = new XmlDocument(); 
            // A null resolver keeps Load from fetching external DTDs or entities.
            _doc.XmlResolver = null;
            try
            {
                if (File.Exists(file))
                {
                    _doc.Load(file);
                    _xmlFile = file;
                }
            }
            catch (System.Exception)
            {
            }
        }
        public int modifyNodeAttr(String nodeName, String attrName, String text)
        {
            // A missing or unparsable file leaves _xmlFile null, so the call returns 1 without
            // saving.
            if (_xmlFile == null)
            {
                return 1;
            }
            String xPath = "//ResImageMaker/" + nodeName;
            XmlNode node = _doc.SelectSingleNode(xPath);
            if (node != null)
            {
                XmlAttribute attr = node.Attributes[attrName];
                if (attr != null)
                {
                    attr.Value = text;
                }
            }
            // Saves even when the element or attribute is absent, rewriting the file unchanged.
            _doc.Save(_xmlFile);
            return 0;
        }

        private XmlDocument _doc = null;
        private String _xmlFile = null;
    }
}
