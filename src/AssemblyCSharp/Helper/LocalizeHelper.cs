/*
 * Holds the strings of the current language, read from its XML file: each <string key="...">text</string>
 * under the root element.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

namespace AssemblyCSharp.Helper
{
    public static class LocalizeHelper
    {
        public static TextAsset CurrentLanguage;

        public static Dictionary<string, string> Strings = new Dictionary<string, string>();

        public static void LoadTranslation(ref string langName, TextAsset ta)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(ta.text);

            Dictionary<string, string> strings = new Dictionary<string, string>();
            foreach (XmlElement element in document.DocumentElement.SelectNodes("string"))
            {
                strings[element.GetAttribute("key")] = element.InnerText;
            }
            Strings = strings;
        }
    }
}
