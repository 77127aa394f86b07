using System;
using System.Collections;
using System.IO;

/// <summary>
/// Support methods for the code converted from Java, with Java's behaviour where the callers rely on it.
/// </summary>
public class SupportClass
{
	/// <summary>Length of the file as it is now on disk, 0 if it does not exist or is a directory (like Java's File.length()).</summary>
	public static long FileLength(FileInfo file)
	{
		file.Refresh();
		return file.Exists ? file.Length : 0;
	}

	/// <summary>Reads into target; returns the number of bytes read, or -1 at the end of the stream.</summary>
	public static int ReadInput(Stream sourceStream, byte[] target, int start, int count)
	{
		int bytesRead = sourceStream.Read(target, start, count);
		return bytesRead == 0 ? -1 : bytesRead;
	}

	public static void WriteStackTrace(Exception throwable, TextWriter stream)
	{
		stream.Write(throwable.StackTrace);
		stream.Flush();
	}

	public static byte[] ToByteArray(string sourceString)
	{
		return System.Text.Encoding.UTF8.GetBytes(sourceString);
	}

	public static byte[] ToByteArray(byte[] byteArray)
	{
		return byteArray;
	}

	/// <summary>Message digest (e.g. "MD5") over the data given to Update.</summary>
	public class MessageDigestSupport
	{
		private System.Security.Cryptography.HashAlgorithm algorithm;

		public static MessageDigestSupport GetInstance(string algorithm)
		{
			MessageDigestSupport digest = new MessageDigestSupport();
			digest.algorithm = System.Security.Cryptography.HashAlgorithm.Create(algorithm);
			return digest;
		}

		public void Update(byte[] input)
		{
			algorithm.TransformBlock(input, 0, input.Length, null, 0);
		}

		/// <summary>Returns the digest of the data given so far and starts over.</summary>
		public byte[] DigestData()
		{
			algorithm.TransformFinalBlock(new byte[0], 0, 0);
			return algorithm.Hash;
		}
	}

	public class FileSupport
	{
		/// <summary>Entries of the directory named by path: DirectoryInfo for sub-directories, FileInfo for files.</summary>
		public static FileSystemInfo[] GetFiles(FileSystemInfo path)
		{
			return new DirectoryInfo(path.FullName).GetFileSystemInfos();
		}

		/// <summary>Creates the file empty if it does not exist; returns whether it was created.</summary>
		public static bool CreateNewFile(FileInfo file)
		{
			if (File.Exists(file.FullName))
				return false;
			file.Create().Close();
			return true;
		}
	}

	public class ICollectionSupport
	{
		/// <summary>Copies the collection into objects and returns objects.</summary>
		public static object[] ToArray(ICollection c, object[] objects)
		{
			c.CopyTo(objects, 0);
			return objects;
		}
	}

	public class MapSupport
	{
		/// <summary>Copies every entry of source into target, replacing entries with the same key.</summary>
		public static void PutAll(IDictionary target, IDictionary source)
		{
			foreach (DictionaryEntry entry in source)
				target[entry.Key] = entry.Value;
		}
	}

	/// <summary>The distinct items of a collection.</summary>
	public class HashSetSupport : ArrayList
	{
		public HashSetSupport(ICollection c)
		{
			foreach (object item in c)
				if (!Contains(item))
					Add(item);
		}
	}
}
