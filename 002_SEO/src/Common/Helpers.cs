/*
 * Small helpers: enum names, an object's properties as a dictionary, Guid and file reading, XML
 * (de)serialisation, the registry, the machine id that every web API request carries, and the
 * browser-history entry that SortFileTimeAscendingHelper orders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace Common
{
    public static class EnumPlus
    {
        /// <summary>The member name, as the web API expects it.</summary>
        public static string GetValue<T>(T value)
        {
            return value.ToString();
        }

        /// <summary>The member of that name (case ignored); throws for an unknown name.</summary>
        public static T ToEnum<T>(string name)
        {
            return (T)Enum.Parse(typeof(T), name, true);
        }

        public static T ToEnum<T>(int value)
        {
            return (T)Enum.ToObject(typeof(T), value);
        }
    }

    public static class AsmClass
    {
        /// <summary>Public properties of an object (anonymous ones too) as name to text; null gives "".</summary>
        public static IDictionary<string, string> ConverDictionary(object obj)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            if (obj == null)
                return result;
            foreach (PropertyInfo property in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetIndexParameters().Length > 0)
                    continue;
                object value = property.GetValue(obj, null);
                result[property.Name] = value == null ? "" : value.ToString();
            }
            return result;
        }
    }

    public static class GuidPlus
    {
        public static Guid StringToGuid(string text)
        {
            Guid guid;
            return Guid.TryParse(text, out guid) ? guid : Guid.Empty;
        }
    }

    public static class FileBase
    {
        public static string GetFileString(string path)
        {
            return File.ReadAllText(path, Encoding.UTF8);
        }
    }

    public static class DbXml
    {
        public static T DeserializeXml<T>(string xml)
        {
            using (StringReader reader = new StringReader(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }

        /// <summary>The object as XML text with a UTF-8 declaration.</summary>
        public static string SerializeXml<T>(T obj)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true }))
                {
                    new XmlSerializer(typeof(T)).Serialize(writer, obj);
                }
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
    }

    /// <summary>Registry access with a choice of the 64- or 32-bit view.</summary>
    public class RegKey
    {
        public enum RegWow64Options
        {
            KEY_WOW64_64KEY = 0x0100,
            KEY_WOW64_32KEY = 0x0200
        }

        /// <summary>The sub key in the chosen view; null when it is missing or can't be opened.</summary>
        public RegistryKey OpenSubKey(RegistryKey root, string subKey, bool writable, RegWow64Options options)
        {
            try
            {
                RegistryHive hive;
                if (Environment.OSVersion.Platform == PlatformID.Win32NT && TryGetHive(root, out hive))
                {
                    RegistryView view = options == RegWow64Options.KEY_WOW64_64KEY ? RegistryView.Registry64 : RegistryView.Registry32;
                    return RegistryKey.OpenBaseKey(hive, view).OpenSubKey(subKey, writable);
                }
                return root.OpenSubKey(subKey, writable);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static bool TryGetHive(RegistryKey root, out RegistryHive hive)
        {
            hive = RegistryHive.LocalMachine;
            if (root.Name == Registry.LocalMachine.Name)
                return true;
            hive = RegistryHive.CurrentUser;
            return root.Name == Registry.CurrentUser.Name;
        }
    }

    /// <summary>A browser-history entry; only the last-visit time is read.</summary>
    public struct STATURL
    {
        public System.Runtime.InteropServices.FILETIME ftLastVisited;
    }

    public static class GetInfo
    {
        private static string machineCode;

        /// <summary>
        /// A stable id of this machine (MD5 of /etc/machine-id, else of the first network address,
        /// else of the machine name); no WMI, never throws.
        /// </summary>
        public static string GetMcInfo()
        {
            if (machineCode != null)
                return machineCode;
            string seed = null;
            try
            {
                if (File.Exists("/etc/machine-id"))
                    seed = File.ReadAllText("/etc/machine-id").Trim();
                if (string.IsNullOrEmpty(seed))
                    seed = NetworkInterface.GetAllNetworkInterfaces()
                        .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                        .Select(n => n.GetPhysicalAddress().ToString())
                        .FirstOrDefault(a => a.Trim('0') != "");
            }
            catch (Exception)
            {
            }
            if (string.IsNullOrEmpty(seed))
                seed = Environment.MachineName;
            return machineCode = Security.Md5(seed).ToUpperInvariant();
        }
    }
}
