/*
 * Runs the program's command entry point against real keys under the machine registry hive and
 * checks what it writes there. The constructor and Dispose both delete the whole root tree, and
 * DeleteSubKeyTree with false does nothing when the tree is absent. xUnit builds a new instance
 * for each test, so every test starts and ends with no keys under the root. Set creates or opens
 * one key per call. Get gives null when the key does not exist.
 */
using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace BackupRegistry.Tests
{
    public class BackupRegistryTests : IDisposable
    {
        private const string Root = @"Software\Dranetia";

        public BackupRegistryTests()
        {
            Registry.LocalMachine.DeleteSubKeyTree(Root, false);
        }

        public void Dispose()
        {
            Registry.LocalMachine.DeleteSubKeyTree(Root, false);
        }

        private static void Set(string key, string name, string value)
        {
            using (var k = Registry.LocalMachine.CreateSubKey(key))
                k.SetValue(name, value);
        }

        private static object Get(string key, string name)
        {
            using (var k = Registry.LocalMachine.OpenSubKey(key))
                return k?.GetValue(name);
        }

        [Fact]
        public void BackupCommandCopiesPathsAndKeepsBackupOfBlankValues()
        {
            Set(Root + @"\Core", "ExportsDir", @"D:\Exports");
            Set(Root + @"\Core", "AppDataPath", @"D:\CoreData");
            // A whitespace-only DatabaseDir must not overwrite the backup value written below; the
            // last assertion expects that value to survive.
            Set(Root + @"\VxDatabase", "DatabaseDir", "   ");
            Set(Root + @"\VxDatabase", "AppDataPath", @"E:\DbData");
            Set(Root + @"\VideoXpertInstallers\VxDatabase", "DatabaseDir", @"F:\OldDb");

            var code = Program.Main(new[] { "BackupCoreAndVxDatabaseRegistry" });

            Assert.Equal(0, code);
            Assert.Equal(@"D:\Exports", Get(Root + @"\VideoXpertInstallers\Core", "ExportsDir"));
            Assert.Equal(@"D:\CoreData", Get(Root + @"\VideoXpertInstallers\Core", "AppDataPath"));
            Assert.Equal(@"E:\DbData", Get(Root + @"\VideoXpertInstallers\VxDatabase", "AppDataPath"));
            Assert.Equal(@"F:\OldDb", Get(Root + @"\VideoXpertInstallers\VxDatabase", "DatabaseDir"));
        }

        [Fact]
        public void UnknownCommandPrintsUsageAndFails()
        {
            var output = new StringWriter();
            var previous = Console.Out;
            // Console.Out is swapped so the usage text can be captured. It is restored in finally
            // so that a failing assertion does not leave later tests writing into this writer.
            Console.SetOut(output);
            try
            {
                Assert.NotEqual(0, Program.Main(new[] { "NoSuchCommand" }));
            }
            finally
            {
                Console.SetOut(previous);
            }
            Assert.Contains("BackupCoreAndVxDatabaseRegistry", output.ToString());
        }
    }
}
