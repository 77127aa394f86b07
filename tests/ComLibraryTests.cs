/*
 * Tests four library pieces against local sockets and temp files. They cover the CRC32 checksum
 * and how the web service client turns a serialized server exception back into a typed exception.
 * They also cover the NIO upload client's handling of a listener that fails, and a Triple DES pack
 * then unpack round trip through PluginManager.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using com.zenrivex.api.transfer;
using com.zenrivex.api.transfer.dto;
using com.zenrivex.api.transfer.plugin;
using com.zenrivex.common.application.util;
using com.zenrivex.common.entity.listener.dto;
using com.zenrivex.common.transfer.exception;
using com.zenrivex.common.webservices;
using com.zenrivex.common.webservices.exceptions;
using com.zenrivex.listener.client;
using com.zenrivex.listener.dto;
using com.zenrivex.webservices.client;
using Xunit;

namespace Tests
{
    public class ComLibraryTests
    {
        [Fact]
        public void Crc32IsTheStandardIeeeValue()
        {
            byte[] data = Encoding.ASCII.GetBytes("123456789");
            CRC32 crc = new CRC32();
            // Feeding "123456789" in pieces of 4, 0 and 5 bytes checks that updates accumulate and
            // that a zero-length update changes nothing; 0xCBF43926 is the well-known CRC-32 check
            // value for that input.
            crc.Update(data, 0, 4);
            crc.Update(data, 4, 0);
            crc.Update(data, 4, 5);
            Assert.Equal(0xCBF43926L, crc.GetValue());
        }

        [Fact]
        public void ServerInvalidUserErrorIsThrownAsInvalidUserException()
        {
            InvalidUserException error = Assert.IsType<InvalidUserException>(CallVoidMethodAnsweredWith(new InvalidUserException("bad user")));
            Assert.Equal(WSError.INVALID_USER, error.ExceptionCode);
        }

        [Fact]
        public void ServerMaxUsersErrorIsThrownAsMaxUsersExceededException()
        {
            Assert.IsType<MaxUsersExceededException>(CallVoidMethodAnsweredWith(new MaxUsersExceededException("too many")));
        }

        /// <summary>Calls a void web service method against a local server that answers with the given exception.</summary>
        private static Exception CallVoidMethodAnsweredWith(WSException answer)
        {
            // Binding port 0 lets the system pick a free port, which is read and then released so
            // HttpListener can take it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint) probe.LocalEndpoint).Port + "/";
            probe.Stop();
            // The answer is the exception serialized to XML by XStream and Base64-encoded inside
            // an XML-RPC methodResponse, the form in which the client reads a server exception.
            string payload = Convert.ToBase64String(Encoding.UTF8.GetBytes(new Xstream.Core.XStream().ToXml(answer)));
            byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?><methodResponse><params><param><value><base64>" + payload + "</base64></value></param></params></methodResponse>");
            HttpListener server = new HttpListener();
            server.Prefixes.Add(url);
            server.Start();
            Task serve = Task.Run(() =>
            {
                // Serves exactly one request, reading its whole body before replying.
                HttpListenerContext context = server.GetContext();
                context.Request.InputStream.CopyTo(Stream.Null);
                context.Response.ContentType = "text/xml";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            });
            try
            {
                UtilityServicesClient.init(url, null);
                // Record.Exception returns whatever cancelAccount throws, or null if it returns
                // normally.
                return Record.Exception(() => UtilityServicesClient.cancelAccount(null));
            }
            finally
            {
                // The wait is bounded so that a request which never arrives cannot hang the test.
                serve.Wait(5000);
                server.Stop();
            }
        }

        [Fact]
        public async Task UploadToASilentOrStoppedListenerFails()
        {
            FileInfo file = new FileInfo(Path.GetTempFileName());
            File.WriteAllBytes(file.FullName, new byte[100]);
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string port = ((IPEndPoint) listener.LocalEndpoint).Port.ToString();
            // The listener takes the upload but closes its side without a status line.
            Task<Socket> accepted = Task.Run(() =>
            {
                Socket socket = listener.AcceptSocket();
                // Shutting down only the send side ends the client's read with no status line,
                // while the socket stays open to take the upload.
                socket.Shutdown(SocketShutdown.Send);
                return socket;
            });
            NIOClient client = new NIOClient(new ListenerDTO(1, 1, "127.0.0.1", port, 0, false, false, 1), null);
            try
            {
                Assert.Throws<ListenerUnavailableException>(() => client.sendFileToListener(new ClientRequestDTO(), file, 0));
                (await accepted).Close();
                // After the accepted socket is closed and the listener stopped, a second send
                // meets a refused connection and must raise the same exception.
                listener.Stop();
                // Nothing listens on the port any more.
                Assert.Throws<ListenerUnavailableException>(() => client.sendFileToListener(new ClientRequestDTO(), file, 0));
            }
            finally
            {
                listener.Stop();
                file.Delete();
            }
        }

        [Fact]
        public void TripleDesPackUnpackGivesBackAFileWhoseLengthIsNotAMultipleOf8()
        {
            // 1001 bytes is not a multiple of the 8-byte Triple DES block, so unpack must strip
            // padding to restore the exact length; the seed keeps the data the same each run.
            byte[] data = new byte[1001];
            new Random(1001).NextBytes(data);
            FileInfo source = new FileInfo(Path.GetTempFileName());
            FileInfo result = new FileInfo(Path.GetTempFileName());
            File.WriteAllBytes(source.FullName, data);
            PluginManager plugins = new PluginManager();
            plugins.setCryptoClass("com.zenrivex.api.transfer.plugin.TripleDes", "phrase");
            LCSendEventDTO sendEvent = new LCSendEventDTO();
            sendEvent.LCSendFileDTO = new LCSendFileDTO(source);
            // pack writes its output to the send DTO's TempFile, which the receive side then reads
            // as its ClientTempFile.
            plugins.pack(sendEvent, null);
            LCRecvEventDTO recvEvent = new LCRecvEventDTO();
            recvEvent.LCRecvFileDTO = new LCRecvFileDTO();
            recvEvent.LCRecvFileDTO.ClientTempFile = sendEvent.LCSendFileDTO.TempFile;
            recvEvent.LCRecvFileDTO.ClientFile = result;
            try
            {
                plugins.unpack(recvEvent, new DefaultEventHandler());
                Assert.Equal(data, File.ReadAllBytes(result.FullName));
            }
            finally
            {
                source.Delete();
                result.Delete();
                sendEvent.LCSendFileDTO.TempFile.Delete();
            }
        }
    }
}
