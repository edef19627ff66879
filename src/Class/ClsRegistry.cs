/*
 * Reads and writes values under a subkey of HKEY_CURRENT_USER formed by appending dir to a fixed
 * root path. The writer creates the subkey when needed and reports success as a bool. The readers
 * open it read-only and return null or a default when the key is absent. The integer readers fall
 * back to the default for negative values when unsigned is set. After a failed read
 * ReadRegistry_Int also writes the default back, while ReadRegistry_TEST only returns it.
 */
using System;
using Microsoft.Win32;

namespace PTViewer.Class {
    /// <summary>
    /// レジストリの読み書き
    /// </summary>
    public class ClsRegistry {
        /// <summary>
        /// レジストリの書き込み
        /// </summary>
        /// <param name="dir">書き込むディレクトリ</param>
        /// <param name="name">書き込む値のキー名</param>
        /// <param name="value">書き込む値</param>
        public static bool WriteRegistry(string dir, string name, object value) {
            // Any exception is logged and turns the result to false.
            bool bRet = true;

            try {
                RegistryKey rKey = Registry.CurrentUser.CreateSubKey(Constants.REG_PATH_ROOT + dir);
                rKey.SetValue(name, value);
                rKey.Close();
            } catch(Exception e) {
                Console.WriteLine(e.StackTrace);
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// レジストリの読み込み
        /// </summary>
        /// <param name="dir">読み込むディレクトリ</param>
        /// <param name="name">読み込む値のキー名</param>
        public static object ReadRegistry(string dir, string name) {
            object ret = null;

            try {
                // The key is opened read-only; a missing subkey gives null rather than an
                // exception.
                RegistryKey rKey = Registry.CurrentUser.OpenSubKey(Constants.REG_PATH_ROOT + dir, false);

                if(rKey == null) {
                    return ret;
                }

                // GetValue returns null for an absent name, so null means either a missing subkey
                // or a missing value.
                ret = rKey.GetValue(name);
                rKey.Close();
            } catch(Exception e) {
                Console.WriteLine(e.StackTrace);
            }

            return ret;
        }

        /// <summary>
        /// 数値を取得
        /// </summary>
        /// <param name="dir">読み込むディレクトリ</param>
        /// <param name="name">読み込む値のキー名</param>
        /// <param name="defaultValue">既定値</param>
        public static int ReadRegistry_Int(string dir, string name, int defaultValue, bool unsigned = true) {
            int ret = defaultValue;

            try {
                using(RegistryKey rKey = Registry.CurrentUser.OpenSubKey(Constants.REG_PATH_ROOT + dir, false)) {
                    if(rKey == null) {
                        return ret;
                    }

                    // The cast only succeeds for a value stored as a boxed int; a missing value
                    // (null) or any other type throws and lands in the catch.
                    ret = (int)rKey.GetValue(name);

                    //不正値のチェック
                    if(unsigned && ret < 0) {
                        ret = defaultValue;
                    }
                }
            } catch(Exception e) {
                // A failed read stores the default, so a missing or wrongly typed entry is
                // repaired for the next read; the result of that write is not checked.
                WriteRegistry(dir, name, defaultValue);
                ret = defaultValue;
                Console.WriteLine(e.StackTrace);
            }

            return ret;
        }

        /// <summary>
        /// Performs the same read as ReadRegistry_Int, but a failed read only returns the default
        /// and writes nothing.
        /// </summary>
        public static int ReadRegistry_TEST(string dir, string name, int defaultValue, bool unsigned = true) {
            int ret = defaultValue;

            try {
                using(RegistryKey rKey = Registry.CurrentUser.OpenSubKey(Constants.REG_PATH_ROOT + dir, false)) {
                    if(rKey == null) {
                        return ret;
                    }

                    ret = (int)rKey.GetValue(name);

                    //不正値のチェック
                    if(unsigned && ret < 0) {
                        ret = defaultValue;
                    }
                }
            } catch(Exception e) {
                ret = defaultValue;
                Console.WriteLine(e.StackTrace);
            }

            return ret;
        }

    }
}
