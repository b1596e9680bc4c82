/*
 * Hashes byte arrays: MD5 digests become a Guid, and SHA-256 digests fold into one 64-bit value.
 */
using System;
using System.Security.Cryptography;

namespace System
{
	public static class ByteExtensions
	{
		public static Guid ToMd5Hash(this byte[] data)
		{
			using (var hashProvider = new MD5CryptoServiceProvider())
			{
				// An MD5 digest is 16 bytes, exactly what the Guid byte-array constructor takes.
				return new Guid(hashProvider.ComputeHash(data));
			}
		}

		/// <summary>
		/// To create an Int64 hashvalue from a SHA256 hash.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public static long ToInt64Hash(this byte[] data)
		{
			using var hashProvider = new SHA256CryptoServiceProvider();
			var result = hashProvider.ComputeHash(data);
			// XORs together the 64-bit words at byte offsets 0, 8 and 24 of the 32-byte digest.
			var firstVal = BitConverter.ToInt64(result, 0);
			var secondVal = BitConverter.ToInt64(result, 8);
			var thirdVal = BitConverter.ToInt64(result, 24);
			return firstVal ^ secondVal ^ thirdVal;
		}
	}
}
