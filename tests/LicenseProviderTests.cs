using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using DiagnosticReports;
using LicenseValidation;
using Licensing;
using Xunit;

namespace AlvoVel.Tests
{
    /// <summary>
    /// LicenseManager checks this type through FileLicenseProvider.
    /// </summary>
    [LicenseProvider(typeof(FileLicenseProvider))]
    public class Guarded
    {
    }

    // 许可证文件放在程序目录（Application.ExecutablePath 所在处，测试时为 testhost 的目录），测试后删除
    public class LicenseProviderTests : IDisposable
    {
        private readonly string folder = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
        private readonly List<string> written = new List<string>();
        private readonly string productKey;

        public LicenseProviderTests()
        {
            // Fixed hardware values keep the machine keys the same on every run.
            MachineKeyTests.UseMachine(MachineKeyTests.Hardware);
            ActivationHost.ConfigReader settings = new ActivationHost.ConfigReader();
            // The key the provider expects comes from its embedded LicenseSettings.xml, so test
            // licences carry that key.
            settings.Parse(typeof(FileLicenseProvider).Assembly.GetManifestResourceStream("LicenseSettings.xml"), false, null);
            productKey = Encoding.UTF8.GetString(settings.Key.GetBytes());
        }

        public void Dispose()
        {
            // Written files are removed so the next test starts with no licence in the folder;
            // RefusedWithoutALicenceFile needs that.
            written.ForEach(File.Delete);
            Environment.SetEnvironmentVariable("ALVOVEL_WMI_FILE", null);
        }

        private void Write(string text)
        {
            // A numbered name lets one test write several files without overwriting.
            string path = Path.Combine(folder, "alvovel-test-" + written.Count + ".lic");
            File.WriteAllText(path, text);
            written.Add(path);
        }

        private string Licence(string key, string terms = "", string display = "", string hardware = "")
        {
            return LicenceFileTests.Licence(terms: terms, display: display, hardware: hardware).Replace(LicenceFileTests.Key, key);
        }

        private static LicenseException Refusal()
        {
            // Both checks must refuse: IsValid gives false and Validate throws.
            Assert.False(LicenseManager.IsValid(typeof(Guarded)));
            return Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(Guarded)));
        }

        [Fact]
        public void RefusedWithoutALicenceFile()
        {
            Assert.Equal("No valid licence was found.", Refusal().Message);
        }

        [Theory]
        [InlineData("not a licence")]
        [InlineData("other-key-0123456789abcdef0123456789")]
        [InlineData("short")]
        public void RefusedWhenTheFileIsNoLicenceOrItsKeyDiffersOrIsShort(string key)
        {
            // Three cases: text that is no licence, another key, and the product key cut to 31
            // characters.
            Write(key == "not a licence" ? key : Licence(key == "short" ? productKey.Substring(0, 31) : key));
            Refusal();
        }

        [Fact]
        public void DemoLicenceWithAChecksumOfNoKeyOfThisMachineIsRefused()
        {
            Write(Licence(productKey, "IsDemo=\"true\"", "Checksum=\"0000-1111-2222-3333-4444\""));
            Assert.Equal("The licence does not belong to this machine.", Refusal().Message);
            // The refusal also sets the static LicenseStatus.IsInvalid.
            Assert.True(LicenseStatus.IsInvalid);
        }

        [Fact]
        public void DemoLicenceForOtherHardwareIsRefused()
        {
            // These values match Hardware except the Board serial, MB-99 against MB-42.
            Write(Licence(productKey, "IsDemo=\"true\"", "", "<Hardware><BIOS SerialNumber=\"BIOS-0001\" Version=\"LENOVO - 1\" SMBIOSBIOSVersion=\"N1EET\" />"
                + "<Board SerialNumber=\"MB-99\" /><DiskDrive SerialNumber=\"DISK-9\" Name=\"\\\\.\\PHYSICALDRIVE0\" PNPDeviceID=\"SCSI\\DISK\" /></Hardware>"));
            Refusal();
        }
    }
}
