using System;
using Microsoft.Win32;
using Xunit;

namespace custom_actions
{
    public class ProgramTests
    {
        static object Value()
        {
            using (RegistryKey run = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Run"))
            {
                return run == null ? null : run.GetValue("扫票宝");
            }
        }

        static void Run(params string[] args)
        {
            // Clears the value first so each test starts with nothing registered; otherwise an
            // earlier test's write would leak in.
            Program.SetAutoBootStatu("", false);
            AppDomain.CurrentDomain.ExecuteAssembly(typeof(Program).Assembly.Location, args);
        }

        /// <summary>
        /// With or without a trailing backslash, the path gets exactly one separator.
        /// </summary>
        [Theory]
        [InlineData(@"C:\App\")]
        [InlineData(@"C:\App")]
        public void InstallRegistersInvoiceExe(string folder)
        {
            Run(folder);
            Assert.Equal(@"C:\App\bin\invoice.exe", Value());
        }

        [Fact]
        public void NoArgumentWritesNothing()
        {
            Run();
            Assert.Null(Value());
        }

        [Fact]
        public void RemovingDeletesTheValueEvenTwice()
        {
            Run(@"C:\App\");
            Assert.Equal(0, Program.SetAutoBootStatu("x", false));
            Assert.Null(Value());
            // Removing a value that is already gone must still return 0.
            Assert.Equal(0, Program.SetAutoBootStatu("x", false));
        }
    }
}
