/*
 * Starts the viewer only when no other instance holds a named mutex, the registry reports a high
 * enough .NET Framework release and the DLL check passes, then runs the main form until it closes.
 * Each failed check shows a message or simply returns before any window opens. The mutex is
 * released in the finally block only if this process obtained it, and it is closed in every case,
 * including the early returns.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using PTViewer.Forms;
using PTViewer.Util;
using PTViewer.Class;

namespace PTViewer
{
    static class Program
    {
        /// <summary>
        /// アプリケーション定数“アプリケーション名”
        /// </summary>
        private static string strAppConstName = "PTViewer";

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The name is system-wide across processes, so a second launch finds the mutex already
            // owned by the first one.
            Mutex mutex = new Mutex(false, strAppConstName);
            bool hasHandle = false;
            try
            {
                //  Mutext の初期所有権を取得(1st)
             	try
                {
             	    // A zero timeout tests ownership without blocking: it returns false at once
             	    // when another process holds the mutex.
             	    hasHandle = mutex.WaitOne(0, false);
             	}
             	catch (AbandonedMutexException)
             	{
             	    // 所有権取得前に Mutex に Abandone されました
             	    hasHandle = true;
             	}

                //  Mutext の所有権を得られなかった（2nd以降・多重起動）場合
             	if (!hasHandle)
             	{
             	    Common.MessageBoxShow("PTViewerは多重起動はできません。", MessageBoxIcon.Error, MessageBoxButtons.OK);
             	    return;
             	}

                //.NET4.5インストールされていなければ起動しない
                if (!GetDotNetVersion.Get45PlusFromRegistry())
                {
                    Common.MessageBoxShow("このアプリケーションを使用するにはMicrosoft社の『.NET Framework 4.5』以上がインストールされている必要があります。(http://go.microsoft.com/fwlink/?LinkId=255995)", MessageBoxIcon.Error, MessageBoxButtons.OK);
                    return;
                }

                //  DLLの存在チェック
                if (!Common.ChkDllExist()) return;

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FormMain());
            }
            finally
            {
                // ReleaseMutex throws when the calling thread does not own the mutex, so it is
                // called only after WaitOne succeeded or the mutex was taken over as abandoned.
                if (hasHandle)
                {
                    mutex.ReleaseMutex();
                }
                mutex.Close();
            }
        }

        public class GetDotNetVersion
        {
            public static bool Get45PlusFromRegistry()
            {
                // Reads the 32-bit registry view of the local machine hive; a missing key or a
                // missing Release value falls through to false.
                using (RegistryKey ndpKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\"))
                {
                    if (ndpKey != null && ndpKey.GetValue("Release") != null)
                    {
                        // The cast to int expects the Release value to be stored as a DWORD; any
                        // other value type makes the cast throw.
                        return CheckFor45PlusVersion((int)ndpKey.GetValue("Release"));
                    }
                    else
                    {
                        Console.WriteLine(".NET Framework Version 4.5 or later is not detected.");
                        return false;
                    }
                }
            }

            // Checking the version using >= enables forward compatibility.
            private static bool CheckFor45PlusVersion(int releaseKey)
            {
                // Any Release value at or above 378389 is accepted, so higher values also pass;
                // for example, 378389 gives true and 378388 gives false.
                if (releaseKey >= 378389)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
