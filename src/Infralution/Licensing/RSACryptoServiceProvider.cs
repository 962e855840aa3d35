/*
 * Implements RSA on the AsymmetricAlgorithm base using BigInteger modular exponentiation, with
 * PKCS#1 v1.5 block padding for encryption (block type 2) and signatures (block type 1), and SHA1
 * as the only accepted hash. Key values are held as BigInteger fields filled by ImportParameters,
 * by FromXmlString, or on demand by CreateParameters, which copies a new key from the framework's
 * RSA provider whenever the modulus is still unset at export, encryption or signing. Encrypt and
 * VerifySHA1Hash run through PublicTransform, while Decrypt and SignSHA1Hash run through
 * PrivateTransform, and both transforms left-pad their result to the key length with PadData.
 * Dispose drops the key references.
 */
using System;
using System.IO;
using System.Xml;
using System.Security.Cryptography;

namespace Infralution.Licensing
{
    /// <summary>
    /// Implements an RSA provider using BigInteger arithmetic, with PKCS#1 v1.5 padding and SHA1 signatures.
    /// </summary>
    public class RSACryptoServiceProvider : AsymmetricAlgorithm
    {
        #region constants
        private const int SIGN_RSA = 1; 
        private const int ENCRYPT_RSA = 2;      
        #endregion
        #region fields
        /// <summary>
        /// Fixed 15-byte prefix written between the zero separator and the hash in a signature
        /// block and compared byte for byte during verification; its length is part of the padding
        /// arithmetic.
        /// </summary>
        private static byte[] SHA1_BYTES = {0x30, 0x21, 0x30, 0x09, 0x06, 0x05, 0x2b, 0x0e, 0x03, 0x02, 0x1a, 0x05, 0x00, 0x04, 0x14 };
        private const int SHA1_HASH_LENGTH = 20;
        /// <summary>
        /// Key length in bytes, set once by the constructor; every block passed to a transform must
        /// be exactly this long, and KeySize reports it times 8.
        /// </summary>
        private int _keySizeInBytes = 0;
        /// <summary>
        /// A null modulus is how the class tells that no key has been imported or generated yet.
        /// </summary>
        private BigInteger _Modulus = null;
        private BigInteger _Exponent = null;
        /// <summary>
        /// _P through _InverseQ are only stored and exported; the transforms use _Modulus,
        /// _Exponent and _D alone.
        /// </summary>
        private BigInteger _P = null;
        private BigInteger _Q = null;
        private BigInteger _DP = null;
        private BigInteger _DQ = null;
        private BigInteger _InverseQ = null;
        /// <summary>
        /// Only PrivateTransform uses the private exponent, so a public-only key can encrypt and
        /// verify but cannot decrypt or sign.
        /// </summary>
        private BigInteger _D = null;
        #endregion
        #region constructor
        /// <summary>
        /// Create a new instance key size expressed as a multiple of 8
        /// </summary>
        /// <param name="dwKeySize"></param>
        public RSACryptoServiceProvider(int dwKeySize)
            : base()
        {
            // convert key size to a multiple of 8
            _keySizeInBytes = dwKeySize / 8;
            // Integer division drops any remainder, so multiplying back reveals a size that is not
            // a multiple of 8; 1020 gives 127 bytes, 127 × 8 = 1016, and the constructor throws.
            if (_keySizeInBytes * 8 != dwKeySize)
            {
                throw new ArgumentException("dwKeySize must be a multiple of 8");
            }
        }

        /// <summary>
        /// Create a new instance key size expressed as
        /// </summary>
        /// <param name="dwKeySize"></param>
        /// <param name="parameters"></param>
        public RSACryptoServiceProvider(int dwKeySize, CspParameters parameters) : this (dwKeySize)
        {
            // Currently ignore the parameters - since they are used mainly for access control on the machines
            // CSP - which we don't implement
        }
        #endregion
        #region IRSAKeyPair interface methods
        /// <summary>
        /// Modulus and Exponent are always converted; private parts are taken only when present,
        /// leaving nulls for a public-only key. _keySizeInBytes is not changed here, so the
        /// imported modulus must match the size given to the constructor or the transforms' length
        /// checks fail.
        /// </summary>
        public void ImportParameters(RSAParameters parameters)
        {
            // take copy of the all the parameters
            _Modulus = new BigInteger(parameters.Modulus);
            _Exponent = new BigInteger(parameters.Exponent);
            _P = (parameters.P != null) ? new BigInteger(parameters.P) : null;
            _Q = (parameters.P != null) ? new BigInteger(parameters.Q) : null;
            _DP = (parameters.DP != null) ? new BigInteger(parameters.DP) : null;
            _DQ = (parameters.DQ != null) ? new BigInteger(parameters.DQ) : null;
            _InverseQ = (parameters.InverseQ != null) ? new BigInteger(parameters.InverseQ) : null; 
            _D = (parameters.D != null) ? new BigInteger(parameters.D) : null;
        }

        /// <summary>
        /// Generates a key first when none is set, so exporting from a fresh instance yields a new
        /// key pair rather than failing.
        /// </summary>
        public RSAParameters ExportParameters(bool includePrivateParameters)
        {
            if (object.ReferenceEquals(_Modulus,null))
            {
                CreateParameters();
            }
            
            RSAParameters result = new RSAParameters();
            result.Modulus = _Modulus.getBytes();
            result.Exponent = _Exponent.getBytes();
            if (includePrivateParameters)
            {
                result.P = _P.getBytes();
                result.Q = _Q.getBytes();
                result.DP = _DP.getBytes();
                result.DQ = _DQ.getBytes();
                result.InverseQ = _InverseQ.getBytes();
                result.D = _D.getBytes();
            }
            return result;
        }

        /// <summary>
        /// Parses the string as an RSAKeyValue element and hands this instance to
        /// LicenseUtilities.ReadRSAParameters to receive the values.
        /// </summary>
        public override void FromXmlString(string xmlString)
        {
            using (XmlTextReader ctr = new XmlTextReader(xmlString, XmlNodeType.Element, null))
            {
                LicenseUtilities.ReadRSAParameters(this, ctr, "RSAKeyValue"); 
            }
        }

        /// <summary>
        /// The XmlTextWriter is disposed before sw.ToString(), so its output has been flushed into
        /// the StringWriter when the string is taken.
        /// </summary>
        public override string ToXmlString(bool includePrivateParameters)
        {
            // create the parameters if not already done
            if (object.ReferenceEquals(_Modulus,null))
            {
                CreateParameters();
            }

            using (StringWriter sw = new StringWriter())
            {
                using (XmlTextWriter ctw = new XmlTextWriter(sw))
                {
                    LicenseUtilities.WriteRSAParameters(this, ctw, "RSAKeyValue", includePrivateParameters);
                }
                return sw.ToString();
            }
        }
 
        public byte[] Encrypt(byte[] rgb, bool fOAEP)
        {
            if (fOAEP)
            {
                throw new ArgumentException("OAEP padding not supported", "fOAEP");
            }
            // create the parameters if not already done
            if (object.ReferenceEquals(_Modulus,null))
            {
                CreateParameters();
            }

            // pad out the data to the correct size
            int n = _keySizeInBytes - rgb.Length - 3;
            // n is the number of random padding bytes in the block 0x00, 0x02, n bytes, 0x00,
            // data, so n = key bytes − data length − 3; with a 128-byte key the data may be at
            // most 128 − 3 − 11 = 114 bytes.
            if (n < 11)
            {
                throw new CryptographicException("Input data too long");
            }
            byte[] padded = new byte[_keySizeInBytes];
            padded[0] = 0x00;
            padded[1] = 0x02;
            // generate n random non zero bytes
            byte[] key = new byte[n];
            // Padding bytes must be nonzero because Decrypt finds the start of the data at the
            // first zero after the header.
            RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
            rng.GetBytes(key);
            for (int i = 0; i < n; i++)
            {
                if (key[i] == 0x00)
                {
                    // A zero is replaced by a value from 1 to 255 taken from its position; index
                    // 300 becomes 300 % 255 + 1 = 46.
                    key[i] = (byte) (i % 255 + 1);
                }
            }
            Array.Copy(key, 0, padded, 2, n);
            padded[n + 2] = 0x00;
            // The data fills the block up to its last byte, starting right after the zero
            // separator at index n + 2.
            Array.Copy(rgb, 0, padded, _keySizeInBytes - rgb.Length, rgb.Length);
            return PublicTransform(padded);
        }

        public byte[] Decrypt(byte[] rgb, bool fOAEP)
        {
            if (fOAEP)
            {
                throw new ArgumentException("OAEP padding not supported");
            }
            // PrivateTransform needs _D and never generates a key, so decrypting before a private
            // key is imported throws.
            byte[] padded = PrivateTransform(rgb);
            // check header bytes
            if (padded[0] != 0x00 || padded[1] != 0x02)
            {
                throw new CryptographicException("Invalid Header Bytes");
            }
            // look for the padding string
            for (int i = 2; i < padded.Length - 1; i++)
            {
                // The first zero after the header ends the padding and everything after it is
                // returned; 00 02 A7 5C 00 48 49 yields 48 49. A block with no zero before its
                // last byte throws Invalid Padding.
                if (padded[i] == 0x00)
                {
                    int start = i + 1;
                    int n = padded.Length - start;
                    byte[] result = new byte[n];
                    Array.Copy(padded, start, result, 0, n);
                    return result;
                }
            }
            throw new CryptographicException("Invalid Padding");
        }

        /// <summary>
        /// Only a SHA1CryptoServiceProvider passes the check; the hash is computed here and signed
        /// by SignSHA1Hash.
        /// </summary>
        public byte[] SignData(byte[] buffer, HashAlgorithm halg)
        {
            CheckHashAlgorithm(halg);
            byte[] hash = halg.ComputeHash(buffer);
            return SignSHA1Hash(hash);
        }

        /// <summary>
        /// Computes the hash the same way as SignData, so a signature made there verifies here with
        /// the matching public key.
        /// </summary>
        public bool VerifyData(byte[] buffer, HashAlgorithm halg, byte[] signature)
        {
            CheckHashAlgorithm(halg);
            byte[] hash = halg.ComputeHash(buffer);
            return VerifySHA1Hash(hash, signature);
        }

        /// <summary>
        /// str is a hash OID string checked against SHA1's; a null str skips the check and the hash
        /// is still signed as SHA1.
        /// </summary>
        public byte[] SignHash(byte[] rgbHash, string str)
        {
            CheckHashAlgorithmOID(str);
            return SignSHA1Hash(rgbHash);
        }

        /// <summary>
        /// The hash is taken as already computed; VerifySHA1Hash rejects it unless it is 20 bytes
        /// long.
        /// </summary>
        public bool VerifyHash(byte[] rgbHash, string str, byte[] rgbSignature)
        {
            CheckHashAlgorithmOID(str);
            return VerifySHA1Hash(rgbHash, rgbSignature);
        }
        #endregion
        #region IRSAKeyPair properties
        
        public override string KeyExchangeAlgorithm
        {
            get { return "RSA-PKCS1-KeyEx"; }
        }

        public override string SignatureAlgorithm 
        {
            get { return "http://www.w3.org/2000/09/xmldsig#rsa-sha1"; }
        }

        /// <summary>
        /// Fixed by the constructor; the setter always throws.
        /// </summary>
        public override int KeySize
        {
            get { return _keySizeInBytes  * 8; }
            set { throw new InvalidOperationException("KeySize must be set in constructor"); }
        }


        #endregion
        #region internal methods
        private void CreateParameters()
        {
            // use the MS CryptoServiceProvider to generate the key when running in interactive mode
            System.Security.Cryptography.RSACryptoServiceProvider mrp = null; 
            // The user key store is tried only in interactive sessions when
            // LicenseUtilities.UseMachineKeyStore is off; any exception there is swallowed so the
            // machine store below is used instead.
            if (Environment.UserInteractive && !LicenseUtilities.UseMachineKeyStore)  
            {
                try
                {
                    mrp = new System.Security.Cryptography.RSACryptoServiceProvider(KeySize);
                } 
                catch
                {}
            }
            // fall back on the MachineKeyStore flag to avoid 
            // Vista Kernel Session Isolation problems
            if (mrp == null)
            {
                // Reached for non-interactive processes, when the flag asks for the machine store,
                // or when the first attempt failed.
                CspParameters mp = new CspParameters();
                mp.Flags = CspProviderFlags.UseMachineKeyStore;
                mrp = new System.Security.Cryptography.RSACryptoServiceProvider(KeySize, mp);    
            }
            // Copies the full private key out of the framework provider so this instance can sign
            // and decrypt with its own arithmetic.
            ImportParameters(mrp.ExportParameters(true));
        }

        /// <summary>
        /// Requires a block exactly the key length whose value is below the modulus, computes
        /// data^Exponent mod Modulus, and pads the result back to the key length because its bytes
        /// may be fewer.
        /// </summary>
        private byte[] PublicTransform(byte[] data)
        {
            if (object.ReferenceEquals(_Modulus, null))
            {
                throw new CryptographicException("Key not initialized");
            }
            if (data.Length != _keySizeInBytes)
            {
                throw new CryptographicException("Invalid data length for encryption");
            }
            BigInteger intData = new BigInteger(data);
            if (intData >= _Modulus)
            {
                throw new CryptographicException("Invalid input data");
            }
            BigInteger encryptedData = intData.modPow(_Exponent, _Modulus);
            return PadData(encryptedData.getBytes(), _keySizeInBytes);
        }

        /// <summary>
        /// Same checks as PublicTransform but raises the data to _D.
        /// </summary>
        private byte[] PrivateTransform(byte[] data)
        {
            if (object.ReferenceEquals(_D, null))
            {
                throw new CryptographicException("Private Key not initialized");
            }
            if (data.Length != _keySizeInBytes)
            {
                throw new CryptographicException("Invalid data length for decryption");
            }
            BigInteger intData = new BigInteger(data);
            if (intData >= _Modulus)
            {
                throw new CryptographicException("Invalid input data");
            }
            BigInteger decryptedData = intData.modPow(_D, _Modulus);
            return PadData(decryptedData.getBytes(), _keySizeInBytes);
        }

        private byte[] SignSHA1Hash(byte[] hash)
        {
            // create the parameters if not already done
            if (object.ReferenceEquals(_Modulus, null))
            {
                CreateParameters();
            }
            if (hash.Length != SHA1_HASH_LENGTH)
            {
                throw new CryptographicException("Invalid SHA1 hash length");
            }
            byte[] padded = new byte[_keySizeInBytes];
            padded[0] = 0x00;
            padded[1] = 0x01;

            // n is the index of the zero separator in the block 0x00, 0x01, 0xFF bytes, 0x00,
            // prefix, hash; with a 128-byte key n = 128 − 20 − 15 − 1 = 92, giving 90 0xFF bytes
            // at indices 2 to 91, the prefix at 93 to 107 and the hash at 108 to 127.
            int n = _keySizeInBytes - hash.Length - SHA1_BYTES.Length - 1;
            for (int i = 2; i < n; i++)
            {
                padded[i] = 0xff;
            }
            padded[n] = 0x00;
            Array.Copy(SHA1_BYTES, 0, padded, n + 1, SHA1_BYTES.Length);
            Array.Copy(hash, 0, padded, _keySizeInBytes - hash.Length, hash.Length);
            // The signature is the private-key transform of this block; VerifySHA1Hash undoes it
            // with the public key and checks each part.
            return PrivateTransform(padded);
        }

        /// <summary>
        /// Reports every failure as false instead of throwing: wrong hash length, wrong signature
        /// length, a transform error, or a mismatch in header, padding, prefix or hash.
        /// </summary>
        private bool VerifySHA1Hash(byte[] hash, byte[] signature)
        {
            // must be 20 byte long (SHA-1)
            if (hash.Length != SHA1_HASH_LENGTH)
            {
                return false;
            }
            // must be the same length as the RSA key
            if (signature.Length != _keySizeInBytes)
            {
                return false;
            }
            try
            {
                // A missing key or a signature value at or above the modulus throws
                // CryptographicException here, which the catch below turns into false.
                byte[] padded = PublicTransform(signature);
                
                // check initial bytes
                if (padded[0] != 0x00 || padded[1] != 0x01)
                {
                    return false;
                }
                // verify padding
                int n = _keySizeInBytes - hash.Length - SHA1_BYTES.Length - 1;

                // check signature type
                for (int i = 2; i < n; i++)
                {
                    // Uses the same n as SignSHA1Hash, so every byte from index 2 up to the
                    // separator must be 0xFF.
                    if (padded[i] != 0xff)
                    {
                        return false;
                    }
                }

                // check zero byte
                if (padded[n] != 0x00)
                {
                    return false;
                }
                
                // verify signature type OID
                if (!CompareBytes(padded, n + 1, SHA1_BYTES, 0, SHA1_BYTES.Length))
                {
                    return false;
                }

                // The last 20 bytes of the block must equal the supplied hash.
                return CompareBytes(padded, _keySizeInBytes - hash.Length, hash, 0, hash.Length);
            }
            catch (CryptographicException)
            {
                return false;
            }
        }
        /// <summary>
        /// Once the modulus is null again, a later export, encryption or signing generates a fresh
        /// key through CreateParameters.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // clear all the parameters
                _Modulus = null;
                _Exponent = null;
                _P = null;
                _Q = null; 
                _DP = null;
                _DQ = null;
                _InverseQ = null;
                _D = null;
            }
        }

        /// <summary>
        /// Compares n bytes from position i1 in a1 with n bytes from position i2 in a2 and stops at
        /// the first difference; n of zero returns true.
        /// </summary>
        private bool CompareBytes(byte[] a1, int i1, byte[] a2, int i2, int n)
        {
            for (int i = 0; i < n; i++)
            {
                if (a1[i1  + i] != a2[i2 + i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Left-pads with zeros to length n so a numeric result keeps its fixed block size; data
        /// already n bytes or longer is returned unchanged. Three bytes with n = 5 give 00 00
        /// followed by those three bytes.
        /// </summary>
        private byte[] PadData(byte[] data, int n)
        {
            if (data.Length >= n)
            {
                return data;
            }
            byte[] result = new byte[n];
            int start = n - data.Length;
            for (int i = 0; i < start; i++)
            {
                result[i] = 0;
            }
            Array.Copy(data, 0, result, start, data.Length);
            
            return result;
        }

        /// <summary>
        /// A type test, so only SHA1CryptoServiceProvider or a class derived from it passes; other
        /// SHA1 implementations are rejected.
        /// </summary>
        private void CheckHashAlgorithm(HashAlgorithm halg)
        {
            if (!(halg is SHA1CryptoServiceProvider))
            {
                throw new ArgumentException("SHA1 is the only supported hash algorithm");
            }
        }

        /// <summary>
        /// Compares against CryptoConfig.MapNameToOID("SHA1") ignoring case; a null str skips the
        /// check entirely.
        /// </summary>
        private void CheckHashAlgorithmOID(string str)
        {
            if (str != null)
            {
                // get the string representation of the hash algorithm OID
                string aOID = CryptoConfig.MapNameToOID("SHA1");

                // compare to that the one being passed in - both are treated as case-insensitive strings. 
                if (string.Compare(str, aOID, true) != 0)
                {
                    throw new ArgumentException("SHA1 is the only supported hash algorithm");
                }
            }
        }
        #endregion

    }
}
