/*
 * Reads QvLicense.xml into a list of test licenses, one per License element. For each one it takes
 * the Type and Blacklisted attributes, then reads the Serial, Control, Tokens, ValidUntil,
 * ProductType and Lef child elements. From those values it builds an SDK License and wraps it with
 * the test metadata.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Garvovex.Backend.SDK.Model;

namespace Garvovex.Backend.Test.Support.License
{
 public class LicenseInfo
    {
        /// <summary>
        /// A relative path, so it is resolved against the process's current working directory.
        /// </summary>
        private const String LICENSE_FILE = "QvLicense.xml";
        public int Tokens;
        public DateTime ValidUntil;
        public String Lef;
        public String Type;
        public bool Blacklisted;
        public ProductEnum ProductType;
        public Garvovex.Backend.SDK.Model.License License { get; private set; }

        /// <summary>
        /// Private, so instances come only from InitLicenseHandler.
        /// </summary>
        private LicenseInfo(String type, bool blacklisted, Garvovex.Backend.SDK.Model.License license, int tokens, DateTime validUntil, String lef, ProductEnum productType)
        {
            License = license;
            Tokens = tokens; 
            ValidUntil = validUntil;
            Type = type;
            Blacklisted = blacklisted;
            Lef = lef;
            ProductType = productType;
        }
        /// <exception cref="System.IO.FileNotFoundException">If the Licensefile doesn't exist</exception>
        public static List<LicenseInfo> InitLicenseHandler()
        {
            var items = new List<LicenseInfo>();
            using (XmlReader reader = XmlReader.Create(LICENSE_FILE))
            {
               
                // Each pass consumes one License element, and a file with none returns an empty
                // list.
                while (reader.ReadToFollowing("License"))
                {
                    reader.MoveToAttribute("Type");
                    string type = reader.Value;
                    reader.MoveToAttribute("Blacklisted");
                    // bool.Parse accepts only "true" or "false" in any letter case; any other text
                    // throws FormatException.
                    bool blacklisted = bool.Parse(reader.Value);
                    // ReadToFollowing only moves forward, so the children must appear in exactly
                    // this order.
                    reader.ReadToFollowing("Serial");
                    string serial = reader.ReadElementContentAsString();
                    reader.ReadToFollowing("Control");
                    string control = reader.ReadElementContentAsString();
                    reader.ReadToFollowing("Tokens");
                    int tokens = reader.ReadElementContentAsInt();
                    reader.ReadToFollowing("ValidUntil");
                    DateTime validUntil = reader.ReadElementContentAsDateTime();
                    reader.ReadToFollowing("ProductType");
                    // The name is matched ignoring case, and a name not in ProductEnum throws
                    // ArgumentException.
                    ProductEnum productType = (ProductEnum)Enum.Parse(typeof(ProductEnum), reader.ReadElementContentAsString(), true);
                    reader.ReadToFollowing("Lef");
                    String lef = reader.ReadElementContentAsString();

                    // Serial, Check, Lef and Product come from the file; Name and Organization are fixed.
                    var license = new Garvovex.Backend.SDK.Model.License
                    {
                        Name = "Bob",
                        Organization = "Garvovex", 
                        Serial = serial,
                        Check = control,
                        Lef = lef,
                        Product = productType
                    };

                    // Lef and productType are kept both on the wrapper and inside License.
                    items.Add(new LicenseInfo(type, blacklisted, license, tokens, validUntil, lef, productType));
                }
            
            }
            return items;
        }
    }
}
