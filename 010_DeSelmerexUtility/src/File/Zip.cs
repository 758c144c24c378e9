namespace De.Selmerex.Utility.File 
{
	using System;
	using System.IO;
	using System.Runtime;
	using ICSharpCode.SharpZipLib;
	using ICSharpCode.SharpZipLib.Checksum;
	using ICSharpCode.SharpZipLib.Zip;
	

	public class Zip
	{
		public Zip()
		{
		}

		public Zip(int aCompressLevel)
		{
			myCompressLevel = aCompressLevel;
		}

		private int myCompressLevel = 1;

		public void CreateZip(string aSourceFile, string aZipFile)
		{
			ZipOutputStream zipOutputStream = null;
			FileStream sourceStream = null;

			try
			{
				Crc32 crc32 = new Crc32();
				// The archive always holds a single entry.
				zipOutputStream = new ZipOutputStream(System.IO.File.Create(aZipFile));
				
				zipOutputStream.SetLevel(myCompressLevel); // 0 - store only to 9 - means best compression
				
				sourceStream = System.IO.File.OpenRead(aSourceFile);
				byte[] fileBytes = new byte[sourceStream.Length];
				sourceStream.Read(fileBytes, 0, (int)fileBytes.Length);
		
				// The entry takes the name of the zip file, not of the source file.
				ZipEntry entry = new ZipEntry(Path.GetFileName(aZipFile));
				entry.DateTime = DateTime.Now;
		
				// set Size and the crc, because the information
				// about the size and crc should be stored in the header
				// if it is not set it is automatically written in the footer.
				// (in this case size == crc == -1 in the header)
				// Some ZIP programs have problems with zip files that don't store
				// the size and crc in the header.
                entry.Size = sourceStream.Length;
                crc32.Reset();
                crc32.Update(fileBytes);
				entry.Crc = crc32.Value;
		
				zipOutputStream.PutNextEntry(entry);
		
				zipOutputStream.Write(fileBytes, 0, fileBytes.Length);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (sourceStream != null)
					sourceStream.Close();
				if (zipOutputStream != null)
				{
					// Finish writes the central directory; it must come before Close or the
					// archive is not readable.
					zipOutputStream.Finish();
					zipOutputStream.Close();
				}
			}
		}
		
		public static bool IsZipped(string aFile)
		{
			ZipInputStream zipStream = null;
			try
			{
				zipStream = new ZipInputStream(System.IO.File.OpenRead(aFile));
				
				// True only if the file opens as a zip and holds at least one entry.
				if (zipStream.GetNextEntry() != null) return true;
			}
			catch(Exception)
			{
				return false;
			}
			finally
			{
				if (zipStream != null)
					zipStream.Close();
			}
			return false;
		}

		
		public void UnZip(string aZipFile, string aUnZipFile)
		{
			ZipInputStream zipInputStream = null;
			FileStream fileStream = null;

			try
			{
				zipInputStream = new ZipInputStream(System.IO.File.OpenRead(aZipFile));
				
				// Every entry is written to the same target file, so with several entries only the
				// last remains.
				while (zipInputStream.GetNextEntry() != null)
				{
					if (fileStream != null)
						fileStream.Close();
					fileStream = System.IO.File.Create(aUnZipFile);
				
					int size = 2048;
					byte[] buffer = new byte[2048];
					while (true)
					{
						size = zipInputStream.Read(buffer, 0, buffer.Length);
						if (size > 0)
							fileStream.Write(buffer, 0, size);
						else
							break;
					}
				}
			}
			catch(Exception ex)
			{
				// here to pass the exception
				throw ex;
			}
			finally
			{
				if (zipInputStream != null)
					zipInputStream.Close();
				if (fileStream != null)
					fileStream.Close();
			}
		}
	}
}
