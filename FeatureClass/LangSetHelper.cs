using System;
using System.Xml;

namespace FeatureClass
{
    public static class LangSetHelper
    {
        /// <summary>
        /// The Text attribute of the first &lt;sTag Name="sName"/&gt; in the language file; "" where
        /// there is none.
        /// </summary>
        public static String GetElementText(String sXmlFile, String sName, String sTag)
        {
            XmlDocument Doc = new XmlDocument();
            Doc.Load(sXmlFile);

            foreach (XmlNode Node in Doc.GetElementsByTagName(sTag))
            {
                XmlElement Elem = (XmlElement)Node;

                if (Elem.GetAttribute("Name") == sName)
                {
                    return Elem.GetAttribute("Text");
                }
            }
            return "";
        }
    }
}
