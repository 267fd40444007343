using System;
using Microsoft.Win32;

namespace custom_actions
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                return;
            }

            // TrimEnd stops a trailing backslash from doubling, so "C:\App\" becomes
            // "C:\App\bin\invoice.exe".
            string exe = args[0].TrimEnd('\\') + "\\bin\\invoice.exe";
            SetAutoBootStatu(exe, true);
        }

        public static int SetAutoBootStatu(string execPath, bool isAutoBoot)
        {
            try
            {
                Version windows8Version = new Version("6.2");
                // Older systems return 0 without touching the registry.
                if (Environment.OSVersion.Version.CompareTo(windows8Version) < 0)
                {
                    //当前操作系统低于Windows8(内核版本号6.2)
                    return 0;
                }

                RegistryKey localMachine = Registry.LocalMachine;
                // On a 64-bit system the literal WOW6432Node path names the 32-bit registry view's Run key;
                // a 32-bit system has no WOW6432Node and reads only its own Run key.
                RegistryKey rsg32 = localMachine.CreateSubKey(Environment.Is64BitOperatingSystem
                    ? @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Run"
                    : @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
                if (isAutoBoot)
                {
                    //设置开机启动   
                    rsg32.SetValue("扫票宝", execPath, RegistryValueKind.String);
                }
                else
                {
                    //取消开机启动   
                    rsg32.DeleteValue("扫票宝", false); // Delete节点不存在时不抛异 
                }
                rsg32.Close();
                localMachine.Close();
                return 0;
            }
            catch (Exception)
            {
                // Main ignores this result.
                return -1;
            }
        }
    }
}
