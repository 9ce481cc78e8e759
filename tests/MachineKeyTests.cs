using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DiagnosticReports;
using LicenseValidation;
using Xunit;

namespace AlvoVel.Tests
{
    public class MachineKeyTests : IDisposable
    {
        /// <summary>
        /// Each line is a WMI class, a property and a value; a value may hold spaces, as in "LENOVO
        /// - 1".
        /// </summary>
        internal const string Hardware = "Win32_BIOS SerialNumber BIOS-0001\nWin32_BIOS Version LENOVO - 1\nWin32_BIOS SMBIOSBIOSVersion N1EET\n"
            + "Win32_BaseBoard SerialNumber MB-42\nWin32_BaseBoard Product 20A7\nWin32_BaseBoard Manufacturer LENOVO\n"
            + "Win32_DiskDrive SerialNumber DISK-9\nWin32_DiskDrive Name \\\\.\\PHYSICALDRIVE0\nWin32_DiskDrive PNPDeviceID SCSI\\DISK\n";

        // 换成这份硬件值（WMI 替身的文件），并像进程刚启动时那样清空 ActivationHost 的序列号缓存
        internal static void UseMachine(string hardware)
        {
            string file = Path.Combine(TestHost.NewFolder(), "wmi.txt");
            File.WriteAllText(file, hardware);
            // Set before the initializer runs, so the serials are read again from this file.
            Environment.SetEnvironmentVariable("ALVOVEL_WMI_FILE", file);
            typeof(ActivationHost).TypeInitializer.Invoke(null, null);
        }

        public MachineKeyTests()
        {
            UseMachine(Hardware);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("ALVOVEL_WMI_FILE", null);
            // Re-running the initializer after clearing the variable drops the serials cached from
            // this test's file.
            typeof(ActivationHost).TypeInitializer.Invoke(null, null);
        }

        /// <summary>
        /// Seven keys depend on the four lock flags; GetMachineKey, last, takes none.
        /// </summary>
        private static string[] Keys(bool first, bool second, bool third, bool fourth)
        {
            return new[]
            {
                ActivationHost.KeyGenerator.GenerateKeyStandard(first, second, third, fourth), ActivationHost.KeyGenerator.GenerateKeyAlternate(first, second, third, fourth),
                ActivationHost.KeyGenerator.GenerateKeyCompact(first, second, third, fourth), ActivationHost.KeyGenerator.DeriveFirstKey(first, second, third, fourth),
                ActivationHost.KeyGenerator.DeriveSecondKey(first, second, third, fourth), ActivationHost.KeyGenerator.DeriveThirdKey(first, second, third, fourth),
                ActivationHost.KeyGenerator.DeriveFourthKey(first, second, third, fourth), ActivationHost.KeyGenerator.GetMachineKey()
            };
        }

        [Fact]
        public void SystemInfoHasOneItemPerHardwareClass()
        {
            HardwareReport report = ActivationHost.CollectSystemInfo();

            // One item per WMI class in file order, named without "Win32_"; Win32_BaseBoard
            // becomes Board.
            Assert.Equal(new[] { "BIOS", "Board", "DiskDrive" }, report.GetItems().Select(item => item.Name));
            Assert.Equal("LENOVO - 1", report.GetItems().ItemAt(0).GetValue("Version"));
            Assert.Equal("MB-42", report.GetItems().ItemAt(1).GetValue("SerialNumber"));
            Assert.Equal(@"SCSI\DISK", report.GetItems().ItemAt(2).GetValue("PNPDeviceID"));
        }

        [Fact]
        public void KeysAreStableAndFollowTheSerialsAndTheLockFlags()
        {
            string[] keys = Keys(true, true, false, true);
            string digits = new ActivationHost().ToDigitString();

            // Five groups of four upper-case hex digits joined by '-'.
            Assert.All(keys, key => Assert.Matches(new Regex("^[0-9A-F]{4}(-[0-9A-F]{4}){4}$"), key));
            Assert.Equal(keys.Length, keys.Distinct().Count());
            Assert.Equal(keys, Keys(true, true, false, true));
            Assert.Equal(digits, new ActivationHost().ToDigitString());
            Assert.True(ActivationHost.KeyGenerator.ValidateKey(keys[0], true, true, false, true));
            Assert.False(ActivationHost.KeyGenerator.ValidateKey(keys[0], true, true, true, true));

            string[] otherFlags = Keys(true, true, true, true);
            // keys.Length - 1 is 7: every flag-based key changes when the third flag flips.
            Assert.Equal(keys.Length - 1, keys.Take(7).Except(otherFlags).Count());
            UseMachine(Hardware.Replace("MB-42", "MB-43"));
            // Changing one board serial, MB-42 to MB-43, changes every key and the digit string.
            Assert.Empty(keys.Intersect(Keys(true, true, false, true)));
            Assert.NotEqual(digits, new ActivationHost().ToDigitString());
        }

        [Fact]
        public void EncodingHelpersReadBackWhatTheyWrote()
        {
            byte[] key = Encoding.UTF8.GetBytes("k1");
            Assert.Equal(new DateTime(2031, 7, 5), ActivationHost.DecodeDate(ActivationHost.EncodeDate(new DateTime(2031, 7, 5))));
            Assert.Equal("AlvoVel 1.0", ActivationHost.DecodeDigitsToString(ActivationHost.StringToDigitBytes("AlvoVel 1.0")));
            string secret = ActivationHost.EncryptStringToBase64("secret text", key);
            Assert.Equal("secret text", ActivationHost.DecryptFromBase64(secret, key));
            Assert.NotEqual("secret text", Decrypt(secret, Encoding.UTF8.GetBytes("k2")));
            // Same input and key give the same text, so the output is deterministic.
            Assert.Equal(ActivationHost.EncryptToBase64("abc", key), ActivationHost.EncryptToBase64("abc", key));
            Assert.NotEqual(ActivationHost.EncryptToBase64("abc", key), ActivationHost.EncryptToBase64("abd", key));
        }

        /// <summary>
        /// A wrong key may throw or give other text; a throw is mapped to null so both count as a
        /// mismatch.
        /// </summary>
        private static string Decrypt(string message, byte[] key)
        {
            try
            {
                return ActivationHost.DecryptFromBase64(message, key);
            }
            catch (System.Security.Cryptography.CryptographicException)
            {
                return null;
            }
        }

        [Fact]
        public void XorShiftRandomStaysInRangeAndRefusesBadArguments()
        {
            // A fixed seed makes every run draw the same numbers.
            FileLicenseProvider.XorShiftRandom random = new FileLicenseProvider.XorShiftRandom(12345);
            for (int i = 0; i < 1000; i++)
            {
                Assert.InRange(random.Next(10), 0, 9);
                Assert.InRange(random.Next(-5, 5), -5, 4);
                // The span int.MaxValue - (int.MinValue + 1) is 4294967294, more than an int can
                // hold.
                Assert.InRange(random.Next(int.MinValue + 1, int.MaxValue), int.MinValue + 1, int.MaxValue - 1);
            }
            // A negative maximum and a minimum above the maximum are both refused.
            Assert.Throws<ArgumentOutOfRangeException>(() => random.Next(-1));
            Assert.Throws<ArgumentOutOfRangeException>(() => random.Next(5, 4));
        }
    }
}
