// Stand-in for Enterprise Library 1.x: the configuration block (sections stored by an XML file
// storage provider, read and written with an XmlSerializer transformer, as declared in the
// enterpriselibrary.configurationSettings element of the calling assembly's own .dll.config) and
// the DPAPI cryptographer.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.Serialization;

namespace Microsoft.Practices.EnterpriseLibrary.Configuration
{
    public static class ConfigurationManager
    {
        /// <summary>
        /// Reads the section from its storage file; null when the file does not exist yet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetConfiguration(string sectionName)
        {
            string storage;
            Type type;
            GetSectionSettings(Assembly.GetCallingAssembly(), sectionName, out storage, out type);
            if (!File.Exists(storage))
                return null;
            using (FileStream stream = File.OpenRead(storage))
            {
                return new XmlSerializer(type).Deserialize(stream);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteConfiguration(string sectionName, object configValue)
        {
            string storage;
            Type type;
            GetSectionSettings(Assembly.GetCallingAssembly(), sectionName, out storage, out type);
            using (FileStream stream = File.Create(storage))
            {
                new XmlSerializer(configValue.GetType()).Serialize(stream, configValue);
            }
        }

        /// <summary>
        /// Looks the section up in the caller's configuration file (its assembly path plus
        /// ".config"; Mono ignores a late AppDomain APP_CONFIG_FILE): the storage file, relative
        /// to that file, and the serialized type.
        /// </summary>
        private static void GetSectionSettings(Assembly caller, string sectionName, out string storage, out Type type)
        {
            string configFile = caller.Location + ".config";
            XmlDocument config = new XmlDocument();
            config.Load(configFile);
            XmlElement section = (XmlElement)config.SelectSingleNode(
                "/configuration/enterpriselibrary.configurationSettings/configurationSections/configurationSection[@name='" + sectionName + "']");
            if (section == null)
                throw new ConfigurationException("The section " + sectionName + " is not defined in " + configFile);
            XmlElement provider = (XmlElement)section.SelectSingleNode("storageProvider");
            XmlElement includeType = (XmlElement)section.SelectSingleNode("dataTransformer/includeTypes/includeType");
            storage = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(configFile)), provider.GetAttribute("path"));
            type = Type.GetType(includeType.GetAttribute("type"), true);
        }
    }

    public class ConfigurationException : Exception
    {
        public ConfigurationException(string message) : base(message)
        {
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Common.Cryptography
{
    public enum DpapiStorageMode
    {
        User,
        Machine
    }

    public class DpapiCryptographer
    {
        private DataProtectionScope scope;

        public DpapiCryptographer(DpapiStorageMode storageMode)
        {
            scope = storageMode == DpapiStorageMode.Machine ? DataProtectionScope.LocalMachine : DataProtectionScope.CurrentUser;
        }

        public byte[] Encrypt(byte[] plaintext)
        {
            return ProtectedData.Protect(plaintext, null, scope);
        }

        public byte[] Decrypt(byte[] ciphertext)
        {
            return ProtectedData.Unprotect(ciphertext, null, scope);
        }
    }
}
