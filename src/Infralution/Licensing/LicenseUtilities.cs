using System;
using System.Security.Cryptography;
using System.Xml;

namespace Infralution.Licensing
{
    /// <summary>
    /// Helpers shared by the licensing classes: RSA keys as XML and the key store choice.
    /// </summary>
    internal static class LicenseUtilities
    {
        /// <summary>
        /// Generate keys in the machine key store instead of the user's
        /// </summary>
        public static bool UseMachineKeyStore { get; set; }

        /// <summary>
        /// Read the RSA key held in the given element (Modulus, Exponent, P, Q, DP, DQ, InverseQ, D
        /// as base64 text) and import it into the provider
        /// </summary>
        public static void ReadRSAParameters(RSACryptoServiceProvider rsa, XmlReader reader, string elementName)
        {
            RSAParameters parameters = new RSAParameters();
            reader.ReadStartElement(elementName);
            while (reader.MoveToContent() == XmlNodeType.Element)
            {
                string name = reader.LocalName;
                byte[] value = Convert.FromBase64String(reader.ReadElementString());
                switch (name)
                {
                    case "Modulus": parameters.Modulus = value; break;
                    case "Exponent": parameters.Exponent = value; break;
                    case "P": parameters.P = value; break;
                    case "Q": parameters.Q = value; break;
                    case "DP": parameters.DP = value; break;
                    case "DQ": parameters.DQ = value; break;
                    case "InverseQ": parameters.InverseQ = value; break;
                    case "D": parameters.D = value; break;
                }
            }
            reader.ReadEndElement();
            if (parameters.Modulus == null || parameters.Exponent == null)
            {
                throw new CryptographicException("Modulus and Exponent are required");
            }
            rsa.ImportParameters(parameters);
        }

        /// <summary>
        /// Write the provider's RSA key as the given element
        /// </summary>
        public static void WriteRSAParameters(RSACryptoServiceProvider rsa, XmlWriter writer, string elementName, bool includePrivateParameters)
        {
            RSAParameters parameters = rsa.ExportParameters(includePrivateParameters);
            writer.WriteStartElement(elementName);
            WriteValue(writer, "Modulus", parameters.Modulus);
            WriteValue(writer, "Exponent", parameters.Exponent);
            if (includePrivateParameters)
            {
                WriteValue(writer, "P", parameters.P);
                WriteValue(writer, "Q", parameters.Q);
                WriteValue(writer, "DP", parameters.DP);
                WriteValue(writer, "DQ", parameters.DQ);
                WriteValue(writer, "InverseQ", parameters.InverseQ);
                WriteValue(writer, "D", parameters.D);
            }
            writer.WriteEndElement();
        }

        private static void WriteValue(XmlWriter writer, string name, byte[] value)
        {
            writer.WriteElementString(name, Convert.ToBase64String(value));
        }
    }
}
