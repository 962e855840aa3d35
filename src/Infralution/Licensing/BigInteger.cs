using System;

namespace Infralution.Licensing
{
    /// <summary>
    /// Unsigned arbitrary precision integer for the RSA arithmetic, built from and written to
    /// big-endian byte arrays as RSAParameters hold them.
    /// </summary>
    public class BigInteger
    {
        private System.Numerics.BigInteger _value;

        private BigInteger(System.Numerics.BigInteger value)
        {
            _value = value;
        }

        /// <summary>
        /// Create from big-endian unsigned bytes
        /// </summary>
        public BigInteger(byte[] data)
        {
            // System.Numerics wants little-endian two's complement: reverse and add a zero sign byte
            byte[] le = new byte[data.Length + 1];
            for (int i = 0; i < data.Length; i++)
            {
                le[i] = data[data.Length - 1 - i];
            }
            _value = new System.Numerics.BigInteger(le);
        }

        /// <summary>
        /// Big-endian unsigned bytes without leading zeros
        /// </summary>
        public byte[] getBytes()
        {
            byte[] le = _value.ToByteArray();
            int n = le.Length;
            while (n > 1 && le[n - 1] == 0)
            {
                n--;
            }
            byte[] result = new byte[n];
            for (int i = 0; i < n; i++)
            {
                result[i] = le[n - 1 - i];
            }
            return result;
        }

        public BigInteger modPow(BigInteger exp, BigInteger n)
        {
            return new BigInteger(System.Numerics.BigInteger.ModPow(_value, exp._value, n._value));
        }

        public static bool operator >=(BigInteger a, BigInteger b)
        {
            return a._value >= b._value;
        }

        public static bool operator <=(BigInteger a, BigInteger b)
        {
            return a._value <= b._value;
        }
    }
}
