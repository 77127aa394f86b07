using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using com.zenrivex.common.application.util;
using com.zenrivex.common.entity.listener.dto;
using com.zenrivex.common.entity.pkg.dto;
using com.zenrivex.common.entity.user.dto;
using com.zenrivex.common.webservices.exceptions;
using com.zenrivex.webservices.client;
using Xstream.Core;
using Xunit;

namespace Tests
{
    public class XStreamXmlRpcTests
    {
        private static readonly XStream xStream = new XStream();

        [Fact]
        public void AuthDtoRoundTripKeepsDateTimesAndNullOrgKey()
        {
            AuthDTO auth = new AuthDTO("alice@example.org", "pw");
            auth.LastStorageUpdate = new DateTime(1);
            auth.LastSharesUpdate = new DateTime(2024, 5, 6, 7, 8, 9, 10);
            AuthDTO back = (AuthDTO) xStream.FromXml(xStream.ToXml(auth));
            Assert.Equal("alice@example.org", back.UserName);
            Assert.Equal("pw", back.Password);
            Assert.Null(back.Orgkey);
            Assert.Equal(auth.LastStorageUpdate, back.LastStorageUpdate);
            Assert.Equal(auth.LastSharesUpdate, back.LastSharesUpdate);
        }

        [Fact]
        public void WSSendPackageDtoRoundTripKeepsItsLists()
        {
            PackageItemDTO item = new PackageItemDTO();
            item.FileName = "a\r\nb.txt";
            item.FileSize = 5000000000L;
            ListenerDTO listener = new ListenerDTO();
            listener.Ip = "127.0.0.1";
            listener.Port = "8090";
            WSSendPackageDTO dto = new WSSendPackageDTO();
            dto.PackageItems = new ArrayList { item, null };
            dto.Listeners = new ArrayList { listener };
            WSSendPackageDTO back = (WSSendPackageDTO) xStream.FromXml(xStream.ToXml(dto));
            Assert.Equal(2, back.PackageItems.Count);
            Assert.Equal("a\r\nb.txt", ((PackageItemDTO) back.PackageItems[0]).FileName);
            Assert.Equal(5000000000L, ((PackageItemDTO) back.PackageItems[0]).FileSize);
            Assert.Null(back.PackageItems[1]);
            Assert.Equal("8090", ((ListenerDTO) back.Listeners[0]).Port);
            Assert.Null(back.SecurityPhrase);
        }

        [Fact]
        public void HashtableRoundTripKeepsItsEntries()
        {
            Hashtable back = (Hashtable) xStream.FromXml(xStream.ToXml(new Hashtable { { "role", 3L } }));
            Assert.Equal(3L, back["role"]);
        }

        [Fact]
        public void GetUserPostsTheAuthDtoAsXmlRpcAndReturnsTheAnsweredUser()
        {
            AuthDTO received = null;
            string methodName = null;
            UserDTO user = new UserDTO();
            user.UserName = "alice@example.org";
            UserDTO answer = (UserDTO) CallGetUser(request =>
            {
                methodName = request.SelectSingleNode("/methodCall/methodName").InnerText;
                string param = request.SelectSingleNode("/methodCall/params/param/value/base64").InnerText;
                received = (AuthDTO) new XStream().FromXml(Encoding.UTF8.GetString(Convert.FromBase64String(param)));
                return "<params><param><value><base64>" + Convert.ToBase64String(Encoding.UTF8.GetBytes(new XStream().ToXml(user))) + "</base64></value></param></params>";
            });
            Assert.Equal("DotNetUtilityServicesHandler.getUser", methodName);
            Assert.Equal("alice@example.org", received.UserName);
            Assert.Equal(new DateTime(1), received.LastStorageUpdate);
            Assert.Equal("alice@example.org", answer.UserName);
        }

        [Fact]
        public void FaultAnswerBecomesWSExceptionWithTheFaultString()
        {
            WSException error = Assert.IsType<WSException>(CallGetUser(request =>
                "<fault><value><struct><member><name>faultCode</name><value><int>4</int></value></member>" +
                "<member><name>faultString</name><value><string>no such method</string></value></member></struct></value></fault>"));
            Assert.Equal("no such method", error.Message);
        }

        [Fact]
        public void DesDecryptGivesBackWhatDesEncryptGot()
        {
            string encrypted = SecurityHelper.DES_encrypt("7|3.6.1 é");
            Assert.NotEqual("7|3.6.1 é", encrypted);
            Assert.Equal("7|3.6.1 é", SecurityHelper.DES_decrypt(encrypted));
        }

        /// <summary>Calls UtilityServicesClient.getUser against a local server; answer gives the methodResponse content for the request.</summary>
        private static object CallGetUser(Func<XmlDocument, string> answer)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint) probe.LocalEndpoint).Port + "/services/";
            probe.Stop();
            HttpListener server = new HttpListener();
            server.Prefixes.Add(url);
            server.Start();
            Task serve = Task.Run(() =>
            {
                HttpListenerContext context = server.GetContext();
                XmlDocument request = new XmlDocument();
                request.Load(context.Request.InputStream);
                byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?><methodResponse>" + answer(request) + "</methodResponse>");
                context.Response.ContentType = "text/xml";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            });
            try
            {
                AuthDTO auth = new AuthDTO("alice@example.org", "pw");
                auth.LastStorageUpdate = new DateTime(1);
                UtilityServicesClient.init(url, null);
                try
                {
                    return UtilityServicesClient.getUser(auth);
                }
                catch (Exception e)
                {
                    return e;
                }
            }
            finally
            {
                serve.Wait(5000);
                server.Stop();
            }
        }
    }
}
