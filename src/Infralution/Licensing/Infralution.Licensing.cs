/*
 * Keeps a license key, serial number and product info given to the constructor and returns them
 * through read-only properties. The key is also exposed as the framework's License key.
 */
using System.ComponentModel;

namespace Infralution.Licensing
{
    /// <summary>
    /// Instances hold no resources, so Dispose is empty.
    /// </summary>
    internal class EncryptedLicense : License
    {
		//--------------------------------------------------
		// Member Variables
		//--------------------------------------------------
		private string	_key;
		/// <summary>
		/// Only the constructor sets these fields, and none of them changes afterward.
		/// </summary>
		private int		_serialNo;
		private string	_productInfo;

		//-----------------------------------------------	
		//  EncryptedLicense - constructor
		//-----------------------------------------------	
		public EncryptedLicense(string key, int serialNo, string productInfo)
		{
			_key			= key;
			_serialNo		= serialNo;
			_productInfo	= productInfo;
		}

		//-----------------------------------------------	
		//  LicenseKey - gets the license key
		//-----------------------------------------------	
		public override string LicenseKey
		{
			get
			{
				// Returned exactly as passed in, with no check of the key made here.
				return _key;
			}
		}

		//-----------------------------------------------	
		//  ProductInfo - gets the product info
		//-----------------------------------------------	
		public string ProductInfo
		{
			get
			{
				return _productInfo;
			}
		}

		//-----------------------------------------------	
		//  SerialNo - gets the License serial number
		//-----------------------------------------------	
		public int SerialNo
		{
			get
			{
				return _serialNo;
			}
		}

		//-----------------------------------------------	
		//  Dispose
		//-----------------------------------------------	
		public override void Dispose()
		{
		}
    }
}
