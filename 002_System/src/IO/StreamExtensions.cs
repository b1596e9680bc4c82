/*
 * Hashes a stream into a Guid and reads the rest of a stream into a byte array.
 */
using System.Security.Cryptography;


namespace System.IO
{
	public static class StreamExtensions
	{
		public static Guid ToMd5Hash(this Stream s)
		{
			using var md5 = new MD5CryptoServiceProvider();
			// An MD5 digest is 16 bytes, exactly what the Guid byte-array constructor requires;
			// hashing reads from the current position to the end.
			return new Guid( md5.ComputeHash(s));
		}

		public static byte[] GetBytes(this Stream stream)
		{
			using var reader = new BinaryReader(stream);
			// Length minus Position needs a seekable stream, and disposing the reader also closes
			// the stream.
			return reader.ReadBytes((int)(stream.Length - stream.Position));
		}
	}
}
