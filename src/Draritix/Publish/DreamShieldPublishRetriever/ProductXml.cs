/*
 * Holds a product's name, publish folder and target folder, read from a Product XML element
 * through the serializer that GetSerializer returns.
 */
using System;
using System.Xml.Serialization;

namespace DreamShieldPublishRetriever
{
    [XmlRoot("Product")]
    public class ProductXml
    {
        public String Name { get; set; }
        public String PublishFolder { get; set; }
        public String TargetFolder { get; set; }

        public static XmlSerializer GetSerializer()
        {
            return new XmlSerializer(typeof(ProductXml));
        }
    }
}
