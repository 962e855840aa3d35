namespace Infralution.Licensing {

    /// <summary>
    /// Specifies the encoding to use for text licenses
    /// </summary>
    internal enum TextEncoding {

        /// <summary>
        /// Hexadecimal encoding
        /// </summary>
        Hex,

        /// <summary> 
        /// Base-32 encoding
        /// </summary>
        Base32
    }
}
