/*
 * Copies one file into another through a GZipStream in 8192-byte chunks, either compressing or
 * decompressing. Failures are reported only by writing the exception message into sMsg, which
 * stays unchanged on success. Both file streams are closed in finally.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace Utilities.Security
{
	public sealed class GZipStreamHelper : IDisposable
	{
		private bool disposed = false;
		private const int BUFFERSIZE = 8192;

		public void CompressFile(string sInputFileName, string sOutputFileName, ref string sMsg)
		{
			FileStream inFile = null;
			FileStream outFile = null;
			try
			{
				inFile = new FileStream(sInputFileName, FileMode.Open);
				// FileMode.Create truncates an existing output file; if opening the input throws
				// first, no output file is created.
				outFile = new FileStream(sOutputFileName, FileMode.Create);
				// The using block ends before finally runs, so the gzip footer is flushed into
				// outFile before it is closed.
				using (GZipStream gZipStream = new GZipStream(outFile, CompressionMode.Compress))
				{
					int iLength = 0;
					byte[] buffer = new byte[BUFFERSIZE];
					while ((iLength = inFile.Read(buffer, 0, BUFFERSIZE)) != 0)
						gZipStream.Write(buffer, 0, iLength);
				}
			}
			catch (DirectoryNotFoundException dnfe)
			{
				sMsg = dnfe.Message;
			}
			catch (FileNotFoundException fnfe)
			{
				sMsg = fnfe.Message;
			}
			catch (UnauthorizedAccessException uae)
			{
				sMsg = uae.Message;
			}
			catch (PathTooLongException ptle)
			{
				sMsg = ptle.Message;
			}
			catch (IOException ioe)
			{
				// This handler is reached only for IO errors not matched above, because the
				// directory, file and path exceptions derive from IOException and must be listed
				// first.
				sMsg = ioe.Message;
			}
			catch (Exception e)
			{
				sMsg = e.Message;
			}
			finally
			{
				if (inFile != null)
				{
					inFile.Dispose();
				}
				if (outFile != null)
				{
					outFile.Dispose();
				}
			}
		}

		public void DecompressFile(string sInputFileName, string sOutputFileName, ref string sMsg)
		{
			FileStream inFile = null;
			FileStream outFile = null;
			try
			{
				inFile = new FileStream(sInputFileName, FileMode.Open);
				outFile = new FileStream(sOutputFileName, FileMode.Create);
				using (GZipStream gZipStream = new GZipStream(inFile, CompressionMode.Decompress))
				{
					int iLength = 0;
					byte[] buffer = new byte[BUFFERSIZE];
					// Read returns 0 only at the end of the decompressed data; partial reads write
					// just iLength bytes.
					while ((iLength = gZipStream.Read(buffer, 0, BUFFERSIZE)) != 0)
					{
						outFile.Write(buffer, 0, iLength);
					}
				}
			}
			catch (DirectoryNotFoundException dnfe)
			{
				sMsg = dnfe.Message;
			}
			catch (FileNotFoundException fnfe)
			{
				sMsg = fnfe.Message;
			}
			catch (UnauthorizedAccessException uae)
			{
				sMsg = uae.Message;
			}
			catch (PathTooLongException ptle)
			{
				sMsg = ptle.Message;
			}
			catch (IOException ioe)
			{
				sMsg = ioe.Message;
			}
			catch (Exception e)
			{
				sMsg = e.Message;
			}
			finally
			{
				if (inFile != null)
				{
					inFile.Dispose();
				}
				if (outFile != null)
				{
					outFile.Dispose();
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// No resources are held between calls, so this only records that disposal happened.
			if (disposed == false)
			{
				disposed = true;
			}
		}
	}
}
