/*
 * Checks that XStream round-trips a Hashtable holding a long, and that SecurityHelper's DES
 * decrypt reverses its encrypt for text with a pipe and a non-ASCII character.
 */
using System.Collections;
using com.zenrivex.common.application.util;
using Xstream.Core;
using Xunit;

namespace Tests
{
    public class XStreamXmlRpcTests
    {
        private static readonly XStream xStream = new XStream();

        [Fact]
        public void HashtableRoundTripKeepsItsEntries()
        {
            Hashtable back = (Hashtable) xStream.FromXml(xStream.ToXml(new Hashtable { { "role", 3L } }));
            // Comparing against 3L also requires the value to come back boxed as a long, not an
            // int.
            Assert.Equal(3L, back["role"]);
        }

        [Fact]
        public void DesDecryptGivesBackWhatDesEncryptGot()
        {
            string encrypted = SecurityHelper.DES_encrypt("7|3.6.1 é");
            Assert.NotEqual("7|3.6.1 é", encrypted);
            Assert.Equal("7|3.6.1 é", SecurityHelper.DES_decrypt(encrypted));
        }
    }
}
