/*
 * Reads configuration and decrypts stored connection strings with one fixed database key through
 * EncryptUtils. Only the text after the connection string= marker is encrypted; everything before
 * it stays readable.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Web.Configuration;
using System.Web.Hosting;
using Ellatro.Common20;

namespace Ellatro.Common35
{
    public static class ConfigUtils
    {
        public static readonly string DatabaseEncryptKey = "KEY_HERE";//不能少于8位

        public static string GetDecryptConnectionString(string name)
        {
            string str = ConfigurationManager.ConnectionStrings[name].ConnectionString;
            // The search is case-insensitive. For metadata=...;provider connection string=XYZ the
            // marker is found inside provider connection string=, so target keeps
            // metadata=...;provider and source is XYZ. The name must exist in connectionStrings,
            // and a string without the marker returns null.
            int index = str.ToLower().IndexOf("connection string=");
            if (index == -1)
            {
                return null;
            }
            string target = str.Substring(0, index);//provider=EntityFramework.Oracle; 
            string source = str.Substring(index + "connection string=".Length);//data source=localhost:1521.....
            string reg = DecryptString_Database(source);

            return target + "connection string=" + reg;
        }

        public static string DecryptString_Database(string decryptString)
        {
            return EncryptUtils.DecryptString(decryptString, DatabaseEncryptKey);
        }

        public static string EncryptString_Database(string encryptString)
        {
            return EncryptUtils.EncryptString(encryptString, DatabaseEncryptKey);
        }

        public static Configuration GetConfiguration()
        {
            try
            {
                // A hosted web app opens the root web.config, and any other process opens the
                // executable's config. Callers must handle null on failure.
                return HostingEnvironment.IsHosted
                    ? WebConfigurationManager.OpenWebConfiguration("~")
                    : ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            }
            catch (Exception ex)
            {
                // This has happened when running a web site project in a virtual directory (reason unknown).
                Trace.TraceWarning("Error reading configuration. " +
                    "This has happened when running a web site project in a virtual directory (reason unknown). " + ex);
                return null;
            }
        }
    }
}
