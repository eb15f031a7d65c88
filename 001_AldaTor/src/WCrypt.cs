using System;
using System.Text;
using System.Security.Cryptography;
using System.Management;

namespace AldaTor
{
	/// <summary>
	/// Summary description for WCrypt.
	/// </summary>
	public class WCrypt
	{
		/// <summary>
		/// Define the encryption operation
		/// </summary>
		public enum CryptoOperation 
		{
			Encrypt,
			Decrypt
		} 

		/// <summary>
		/// Constructor for this class.
		/// </summary>
		public WCrypt()
		{
		}

		public string Encryption(string Message, CryptoOperation Op, string Passphrase)
		{
			byte[] results;
			UTF8Encoding UTF8 = new UTF8Encoding();
			MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
			byte[] TDESKey = HashProvider.ComputeHash(UTF8.GetBytes(Passphrase));
			TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider();
			TDESAlgorithm.Key = TDESKey;
			TDESAlgorithm.Mode = CipherMode.ECB;
			TDESAlgorithm.Padding = PaddingMode.PKCS7;

			if (Op == CryptoOperation.Encrypt)
			{
				// Encode the string to an array using UTF8 encoding
				byte[] DataToEncrypt = UTF8.GetBytes(Message);

				try
				{		
				ICryptoTransform Encryptor = TDESAlgorithm.CreateEncryptor();
				results = Encryptor.TransformFinalBlock(DataToEncrypt, 0, DataToEncrypt.Length);
				}
				finally
				{
					// Clear the TripleDes and Hashprovider services of any sensitive information
					TDESAlgorithm.Clear();
					HashProvider.Clear();
				}

				// Return the encrypted data into unreadable string format
				return Convert.ToBase64String(results);
			}
			else //Operation.Decrypt
			{			
				byte[] DataToDecrypt = Convert.FromBase64String(Message);

				try 
				{
				ICryptoTransform Decryptor = TDESAlgorithm.CreateDecryptor();
				results = Decryptor.TransformFinalBlock(DataToDecrypt, 0, DataToDecrypt.Length);
				}
				finally 
				{
					// Clear the TripleDes and Hashprovider services of any sensitive information
					TDESAlgorithm.Clear();
					HashProvider.Clear();
				}

				// Return the decrypted data as a readable string
				return UTF8.GetString(results);
			}
		}
		
		public void GenKeys()
		{
			CspParameters csp = new CspParameters();
			csp.KeyContainerName = WProduct.ProductIDs[0].Name;
			RSACryptoServiceProvider provider = new RSACryptoServiceProvider(csp);			
			provider.PersistKeyInCsp = true;
			RSAParameters publickeyContainer = provider.ExportParameters(true);

			string myString = string.Empty;

			foreach (byte x in publickeyContainer.Modulus)
				{
					myString += x + "-";
				}
			
			TopMostMessageBox.Show("PublicKey = " + myString);
			TopMostMessageBox.Show("KeyPair = " + provider.ToXmlString(true).ToString());
			TopMostMessageBox.Show("PublicKeyOnly = " + provider.ToXmlString(false).ToString());
		}
	}
}
