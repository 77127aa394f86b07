// Stand-in for the ZenriVex web services and listener: the listener, the file store that takes
// uploads and serves downloads. One port takes the raw framed requests ("GET /LCGT<len4><payload>",
// "POST /LCP<len4><payload>" followed by the file bytes) and the same requests as HTTP. The payload
// is the URL-escaped DES text of "op|:>transactionId|:>fileName|:>readPos|:>writePos|:>size|:>crc|:>isHttp".
// Files live in <root>/<transactionId>/<fileName>.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using com.zenrivex.common.application.util;
using com.zenrivex.listener.dto;

namespace com.zenrivex.server
{
	public class Listener
	{
		readonly TcpListener tcp;
		readonly string root;

		public Listener(int port, string root)
		{
			this.root = root;
			Directory.CreateDirectory(root);
			tcp = new TcpListener(IPAddress.Loopback, port);
			tcp.Start();
			new Thread(Run) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			tcp.Stop();
		}

		void Run()
		{
			while (true)
			{
				TcpClient client;
				try
				{
					client = tcp.AcceptTcpClient();
				}
				catch (Exception)
				{
					return;
				}
				ThreadPool.QueueUserWorkItem(delegate { Serve(client); });
			}
		}

		void Serve(TcpClient client)
		{
			try
			{
				using (client)
				using (NetworkStream stream = client.GetStream())
					Handle(stream);
			}
			catch (Exception e)
			{
				Console.WriteLine("listener: " + e.Message);
			}
		}

		void Handle(Stream s)
		{
			string head = "";
			while (!head.EndsWith("/LCGT") && !head.EndsWith("/LCP"))
			{
				if (head.Length > 16)
					throw new IOException("Not a listener request: " + head);
				head += ReadChar(s);
			}
			int length = int.Parse("" + ReadChar(s) + ReadChar(s) + ReadChar(s) + ReadChar(s));
			// An HTTP client may have unescaped part of the payload, so it can end early, at the space
			// before the HTTP version.
			StringBuilder payload = new StringBuilder();
			for (char c; payload.Length < length && (c = ReadChar(s)) != ' '; )
				payload.Append(c);
			string encrypted = Regex.Replace(payload.ToString(), "%2B|%2F|%3D", m => Uri.UnescapeDataString(m.Value), RegexOptions.IgnoreCase);
			string[] fields = SecurityHelper.DES_decrypt(encrypted).Split(new[] { "|:>" }, StringSplitOptions.None);
			int operation = int.Parse(fields[0]);
			string transactionId = fields[1];
			string fileName = fields[2];
			long readPosition = long.Parse(fields[3]);
			long writePosition = long.Parse(fields[4]);
			long fileSize = long.Parse(fields[5]);
			long crc = long.Parse(fields[6]);
			bool isHttp = fields[7] == "true";

			// A raw upload's bytes follow the request directly, up to the end of the file.
			long bodyLength = fileSize - writePosition;
			if (isHttp)
			{
				string headers = "";
				while (!headers.EndsWith("\r\n\r\n"))
					headers += ReadChar(s);
				Match contentLength = Regex.Match(headers, @"Content-Length:\s*(\d+)", RegexOptions.IgnoreCase);
				bodyLength = contentLength.Success ? long.Parse(contentLength.Groups[1].Value) : 0;
			}

			if (operation == ClientRequestDTO.PING)
			{
				Answer(s, isHttp, true, true, 0, 0);
				return;
			}
			string path = FilePath(transactionId, fileName);
			FileInfo file = new FileInfo(path);
			if (operation == ClientRequestDTO.UPLOAD_FILE)
			{
				Directory.CreateDirectory(file.DirectoryName);
				using (FileStream output = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write))
				{
					output.SetLength(writePosition);
					output.Position = writePosition;
					byte[] buffer = new byte[65536];
					int n;
					while (bodyLength > 0 && (n = s.Read(buffer, 0, (int) Math.Min(buffer.Length, bodyLength))) > 0)
					{
						output.Write(buffer, 0, n);
						bodyLength -= n;
					}
				}
				Reply(s, isHttp, "HTTP/1.1 200 OK\r\n\r\n");
			}
			else if (operation == ClientRequestDTO.DOWNLOAD_FILE)
			{
				if (!file.Exists)
				{
					Write(s, "HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
					return;
				}
				using (FileStream input = file.OpenRead())
				{
					input.Position = readPosition;
					Write(s, "HTTP/1.1 200 OK\r\nContent-Type: application/octet-stream\r\nContent-Length: " + (input.Length - readPosition) + "\r\nConnection: close\r\n\r\n");
					input.CopyTo(s);
				}
			}
			else if (operation == ClientRequestDTO.GET_FILESIZE_ON_SERVER || operation == ClientRequestDTO.FILE_EXISTS_CHECK)
				Answer(s, isHttp, file.Exists, false, file.Exists ? file.Length : 0, 0);
			else if (operation == ClientRequestDTO.CRC_CHECK)
			{
				long fileCrc = file.Exists ? Crc(path) : 0;
				Answer(s, isHttp, file.Exists, file.Exists && fileCrc == crc, file.Exists ? file.Length : 0, fileCrc);
			}
			else
				throw new IOException("Unsupported listener operation " + operation);
		}

		static char ReadChar(Stream s)
		{
			int b = s.ReadByte();
			if (b < 0)
				throw new EndOfStreamException("The request ended early");
			return (char) b;
		}

		string FilePath(string transactionId, string fileName)
		{
			foreach (string name in new[] { transactionId, fileName })
				if (name.Length == 0 || name.Contains("..") || name.IndexOfAny(new[] { '/', '\\', ':' }) >= 0)
					throw new IOException("Bad file name " + name);
			return Path.Combine(Path.Combine(root, transactionId), fileName);
		}

		static long Crc(string path)
		{
			CRC32 crc = new CRC32();
			byte[] buffer = new byte[65536];
			using (FileStream input = File.OpenRead(path))
				for (int n; (n = input.Read(buffer, 0, buffer.Length)) > 0; )
					crc.Update(buffer, 0, n);
			return crc.GetValue();
		}

		/// <summary>The one-line answer to a query: fileExists|:>crcMatch|:>fileSizeOnServer|:>crc|:>newFileName.</summary>
		static void Answer(Stream s, bool isHttp, bool exists, bool crcMatch, long size, long crc)
		{
			string line = (exists ? "true" : "false") + "|:>" + (crcMatch ? "true" : "false") + "|:>" + size + "|:>" + crc + "|:>null";
			Reply(s, isHttp, SecurityHelper.DES_encrypt(line).Replace("+", "%2B").Replace("=", "%3D").Replace("/", "%2F") + "\r\n");
		}

		/// <summary>Raw requests get the bare text; HTTP ones get it as the body of a 200 answer.</summary>
		static void Reply(Stream s, bool isHttp, string text)
		{
			if (isHttp)
				Write(s, "HTTP/1.1 200 OK\r\nContent-Length: " + Encoding.ASCII.GetByteCount(text) + "\r\nConnection: close\r\n\r\n");
			Write(s, text);
		}

		static void Write(Stream s, string text)
		{
			byte[] bytes = Encoding.ASCII.GetBytes(text);
			s.Write(bytes, 0, bytes.Length);
		}
	}
}
