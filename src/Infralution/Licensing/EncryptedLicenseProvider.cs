using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Infralution.Licensing
{
    /// <summary>
    /// Checks licence keys and keeps the one installed in a store file. A key is text (Hex or
    /// Base32, dashes and spaces ignored) holding: one byte n, n bytes of signed data (a 4-byte
    /// big-endian serial number, then the product info as UTF-8), and the RSA SHA1 signature of
    /// that data, which must verify against the product's validation key.
    /// </summary>
    internal class EncryptedLicenseProvider
    {
        private const string Base32Chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";

        private readonly string _validationParameters;
        private readonly string _storeFile;
        private readonly TextEncoding _encoding;

        /// <summary>
        /// validationParameters: the product's RSA public key as an RSAKeyValue element
        /// </summary>
        public EncryptedLicenseProvider(string validationParameters, string storeFile, TextEncoding encoding)
        {
            _validationParameters = validationParameters;
            _storeFile = storeFile;
            _encoding = encoding;
        }

        /// <summary>
        /// Returns the licence for the key, or null with the reason in errorMessage
        /// </summary>
        public EncryptedLicense ValidateLicenseKey(string licenseKey, out string errorMessage)
        {
            byte[] bytes = Decode(licenseKey);
            int n = (bytes == null || bytes.Length == 0) ? 0 : bytes[0];
            if (n < 4 || bytes.Length <= n + 1)
            {
                errorMessage = LicenseResources.InvalidKeyMsg;
                return null;
            }
            byte[] data = new byte[n];
            Array.Copy(bytes, 1, data, 0, n);
            byte[] signature = new byte[bytes.Length - n - 1];
            Array.Copy(bytes, n + 1, signature, 0, signature.Length);

            if (!VerifySignature(data, signature))
            {
                errorMessage = LicenseResources.InvalidSignatureMsg;
                return null;
            }
            int serialNo = (data[0] << 24) | (data[1] << 16) | (data[2] << 8) | data[3];
            errorMessage = null;
            return new EncryptedLicense(licenseKey, serialNo, Encoding.UTF8.GetString(data, 4, n - 4));
        }

        /// <summary>
        /// The installed licence if its key still validates, else null
        /// </summary>
        public EncryptedLicense GetLicense(out string errorMessage)
        {
            errorMessage = null;
            string key;
            try
            {
                if (!File.Exists(_storeFile))
                {
                    return null;
                }
                key = File.ReadAllText(_storeFile).Trim();
            }
            catch (Exception e)
            {
                errorMessage = string.Format(LicenseResources.ReadErrorMsg, e.Message);
                return null;
            }
            return ValidateLicenseKey(key, out errorMessage);
        }

        /// <summary>
        /// Keeps the licence's key in the store; returns an error message or null
        /// </summary>
        public string InstallLicense(EncryptedLicense license)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(_storeFile));
                File.WriteAllText(_storeFile, license.LicenseKey);
                return null;
            }
            catch (Exception e)
            {
                return string.Format(LicenseResources.WriteErrorMsg, e.Message);
            }
        }

        /// <summary>
        /// Removes the stored key; returns an error message or null
        /// </summary>
        public string UninstallLicense()
        {
            try
            {
                File.Delete(_storeFile);
                return null;
            }
            catch (Exception e)
            {
                return string.Format(LicenseResources.UninstallErrorMsg, _storeFile, e.Message);
            }
        }

        private bool VerifySignature(byte[] data, byte[] signature)
        {
            if (string.IsNullOrEmpty(_validationParameters))
            {
                return false;
            }
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(signature.Length * 8))
            {
                try
                {
                    rsa.FromXmlString(_validationParameters);
                }
                catch (Exception)
                {
                    return false;
                }
                if (rsa.ExportParameters(false).Modulus.Length != signature.Length)
                {
                    return false;
                }
                return rsa.VerifyData(data, new SHA1CryptoServiceProvider(), signature);
            }
        }

        private byte[] Decode(string text)
        {
            if (text == null)
            {
                return null;
            }
            StringBuilder sb = new StringBuilder();
            foreach (char c in text.ToUpperInvariant())
            {
                if (c != '-' && !char.IsWhiteSpace(c))
                {
                    sb.Append(c);
                }
            }
            string s = sb.ToString();
            MemoryStream result = new MemoryStream();
            if (_encoding == TextEncoding.Hex)
            {
                if (s.Length % 2 != 0)
                {
                    return null;
                }
                for (int i = 0; i < s.Length; i += 2)
                {
                    int hi = "0123456789ABCDEF".IndexOf(s[i]);
                    int lo = "0123456789ABCDEF".IndexOf(s[i + 1]);
                    if (hi < 0 || lo < 0)
                    {
                        return null;
                    }
                    result.WriteByte((byte)(hi * 16 + lo));
                }
            }
            else
            {
                int buffer = 0;
                int bits = 0;
                foreach (char c in s)
                {
                    int v = Base32Chars.IndexOf(c);
                    if (v < 0)
                    {
                        return null;
                    }
                    buffer = (buffer << 5) | v;
                    bits += 5;
                    if (bits >= 8)
                    {
                        bits -= 8;
                        result.WriteByte((byte)(buffer >> bits));
                        buffer &= (1 << bits) - 1;
                    }
                }
            }
            return result.ToArray();
        }
    }
}
