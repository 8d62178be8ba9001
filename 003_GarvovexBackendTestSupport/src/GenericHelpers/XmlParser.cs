/*
 * Looks up the direct children of an XML node by name and reads or changes attributes. Searches
 * cover one level only, return the first match and give null when nothing matches. Attribute reads
 * report problems as "Error:" strings rather than exceptions, and GetXmlNodeWithAttribute relies
 * on that when it compares values.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Garvovex.Backend.Test.Support.GenericHelpers
{
    public static class XmlParser
    {
        public static XmlNode GetXmlNode(XmlNode parentNode, string nodeName)
        {
            foreach (XmlNode node in parentNode.ChildNodes)
            {
                if (node.Name == nodeName)
                {
                    return node;
                }
            }
            return null;
        }

        public static XmlNode GetXmlNodeWithAttribute(XmlNode parentNode, string nodeName, KeyValuePair<string, string> attribute)
        {
            foreach (XmlNode node in parentNode.ChildNodes)
            {
                // An attribute that is missing yields error text, which normally does not equal
                // the wanted value, so that node is passed over.
                if (node.Name == nodeName && node.Attributes != null && GetAttributeValue(attribute.Key, node) == attribute.Value)
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the value of the corresponding attributeName.
        /// </summary>
        /// <param name="attributeName" type="string">Name of attribute to retrieve.</param>
        /// <param name="xmlNode" type="XmlNode">Parent node of the attribute.</param>
        /// <returns>Value of the retrieved attribute.</returns>
        public static string GetAttributeValue(string attributeName, XmlNode xmlNode)
        {
            if (xmlNode.Attributes != null)
            {
                try
                {
                    // The indexer gives null for a missing attribute, so reading Value throws the
                    // NullReferenceException that is caught below.
                    return xmlNode.Attributes[attributeName].Value;
                }
                catch (NullReferenceException)
                {
                    return ("Error: XmlNode " + xmlNode.Name + " doesn't contain an attribute named " + attributeName);
                }
            }
            return ("Error: XmlNode " + xmlNode.Name + " doesn't contain any attributes");
        }

        /// <summary>
        /// Changes the node in place and returns the same node. The attribute must already exist,
        /// because the indexer gives null otherwise and the assignment throws.
        /// </summary>
        public static XmlNode UpdateAttributeValue(XmlNode node, KeyValuePair<string, string> attribute)
        {
            if (node.Attributes != null)
            {
                node.Attributes[attribute.Key].Value = attribute.Value;
            }

            return node;
        }
    }
}
