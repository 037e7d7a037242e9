/*
 * Thin static pass-throughs to SharpZipLib's BZip2 helpers, forwarding the stream-ownership flag
 * and, for compression, a block-size level that defaults to 9.
 */
using System.IO;
using ICSharpCode.SharpZipLib.BZip2;

namespace CompressDecompress
{
	public sealed class BZip2Wrapper
	{
		public static void Compress(FileStream fileStreamInput, FileStream fileStreamOutput, bool isStreamOwner = true, int level = 9)
		{
			BZip2.Compress(fileStreamInput, fileStreamOutput, isStreamOwner, level);
		}

		public static void Decompress(FileStream fileStreamInput, FileStream fileStreamOutput, bool isStreamOwner = true)
		{
			BZip2.Decompress(fileStreamInput, fileStreamOutput, isStreamOwner);
		}
	}
}
