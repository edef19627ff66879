/*
 * Exposes two static read-only lookups: the operating system version from Environment.OSVersion,
 * and the Internet Explorer version string from the local-machine registry, preferring svcVersion
 * over Version.
 */
using System;
using Microsoft.Win32;

namespace PTViewer.Class
{
    public class VersionChecker
    {
        /// <summary>Windowsのバージョンを取得</summary>
        public static Version WindowsVersion { get { return Environment.OSVersion.Version; } }
        /// <summary>Internet Explorerのバージョンを取得</summary>
        public static string InternetExplorerVersion
        {
            get
            {
                try
                {
                    using (RegistryKey ieKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer"))
                    {
                        // IEのバージョンの取得
                        // svcVersion はIE10以降から追加されたレジストリキーで、「10.0.9200.16521」といった形式で記録される。
                        // Version には「9.10.9200.16521」といった形式で記録される場合がある
                        return (string)(ieKey.GetValue("svcVersion") ?? ieKey.GetValue("Version"));
                    }
                }
                catch (Exception)
                {
                    // Any exception, including the one thrown when OpenSubKey returns null for a
                    // missing key, yields "0"; if both values are absent the getter returns null.
                    return "0";
                }
            }
        }
    }
}
