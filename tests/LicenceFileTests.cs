using System;
using System.Drawing;
using System.IO;
using System.Text;
using DiagnosticReports;
using Xunit;

namespace AlvoVel.Tests
{
    public class LicenceFileTests
    {
        internal const string Key = "test-key-0123456789abcdef0123456789";

        // 许可证文本：三个节的必需值，再加上各节的附加值
        internal static string Licence(string product = "", string terms = "", string display = "", string hardware = "")
        {
            // Product, Terms and Display carry their required values; hardware goes after Display
            // as another child of License.
            return "<License><Product IsActive=\"true\" Host=\"./*.lic\" IsEncrypted=\"false\" Key=\"" + Key + "\" Properties=\"\" IsRemote=\"false\" " + product + "/>"
                + "<Terms IsBusy=\"false\" ShowClock=\"true\" IsOpen=\"false\" " + terms + "/><Display " + display + "/>" + hardware + "</License>";
        }

        private static ActivationHost.ConfigReader Read(string text)
        {
            return Read(Encoding.UTF8.GetBytes(text), false, null);
        }

        private static ActivationHost.ConfigReader Read(byte[] data, bool encrypted, ActivationHost.ConfigReader config)
        {
            // A fresh folder per call keeps one test's file from being read by another.
            string path = Path.Combine(TestHost.NewFolder(), "test.lic");
            File.WriteAllBytes(path, data);
            ActivationHost.ConfigReader reader = new ActivationHost.ConfigReader();
            reader.ParseFile(path, encrypted, config);
            // Settings are read after Close, so they must outlive the file.
            reader.Close();
            return reader;
        }

        [Fact]
        public void LicenceFileIsReadIntoItsSettings()
        {
            // Tags split on ';' and on the XML newline &#10;, and {pipe} becomes '|'. Properties
            // split on '|' into key, value pairs: "a{pipe}b|1{newline}2|c|3" gives a|b = "1\n2"
            // and c = "3".
            ActivationHost.ConfigReader reader = Read(Licence(
                "Tags=\"Pro Edition;Beta&#10;Ga{pipe}mma\" RetryCount=\"4\" CompanyName=\" Acme \"",
                "IsDemo=\"true\" Mode=\"Trial_Days\" Kind=\"Runtime_Minutes\" ColumnCount=\"30\" CreatedAt=\"20260131\" AllowOffline=\"true\"",
                "Checksum=\"1234-5678-9012-3456-7890\" BackColor=\"#FF8000\" ForeColor=\"Blue\"",
                "<Hardware><BIOS SerialNumber=\"B-1\" /><Board SerialNumber=\"M-2\" /></Hardware>")
                .Replace("./*.lic", "./{MachineName}.lic").Replace("Properties=\"\"", "Properties=\"a{pipe}b|1{newline}2|c|3\""));

            Assert.True(reader.IsActive);
            Assert.Equal("./" + Environment.MachineName + ".lic", reader.Host);
            Assert.Equal(Key, Encoding.UTF8.GetString(reader.Key.GetBytes()));
            Assert.Equal("1\n2", reader.Properties["a|b"]);
            Assert.Equal("3", reader.Properties["c"]);
            Assert.Equal(new[] { "Pro Edition", "Beta", "Ga|mma" }, reader.Tags);
            Assert.Equal(4, reader.RetryCount);
            Assert.Equal("Acme", reader.CompanyName);
            Assert.True(reader.IsDemo);
            Assert.True(reader.AllowOffline);
            Assert.Equal(Display.DisplayMode.Trial_Days, reader.Mode);
            Assert.Equal(Display.DisplayMode.Runtime_Minutes, reader.Kind);
            Assert.Equal(30, reader.ColumnCount);
            // CreatedAt is read as yyyyMMdd: 20260131 is 31 January 2026.
            Assert.Equal(new DateTime(2026, 1, 31), reader.CreatedAt);
            Assert.Equal("1234-5678-9012-3456-7890", reader.Checksum);
            // Compared by ToArgb because Color equality also compares the name, and #FF8000 is
            // (255, 128, 0).
            Assert.Equal(Color.FromArgb(255, 128, 0).ToArgb(), reader.BackColor.ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), reader.ForeColor.ToArgb());
            Assert.Equal(2, reader.Details.GetItems().Count);
            // Hardware children keep file order: BIOS is item 0, Board item 1.
            Assert.Equal("Board", reader.Details.GetItems().ItemAt(1).Name);
            Assert.Equal("M-2", reader.Details.GetItems().ItemAt(1).GetProperty(0).GetValue());
        }

        [Fact]
        public void AbsentOptionalValuesTakeTheirDefaults()
        {
            ActivationHost.ConfigReader reader = Read(Licence());

            Assert.True(reader.ShowHeader);
            Assert.False(reader.IsEncrypted2);
            Assert.Equal(9, reader.RetryCount);
            Assert.Equal(-1, reader.SelectedIndex);
            Assert.Equal("(licensed)", reader.Suffix);
            Assert.Equal("Licensed to", reader.Prefix);
            Assert.Equal("", reader.Checksum);
            Assert.True(reader.ShowHeaders);
            Assert.True(reader.IsArchived && reader.IsReadOnly && reader.AutoSave);
            Assert.False(reader.AllowOffline);
            Assert.False(reader.IsDemo);
            Assert.Equal(Display.DisplayMode.Runtime_Minutes, reader.Mode);
            // An absent Tags value gives an empty list; an empty one gives ["AllFeatures"], as the
            // next test shows.
            Assert.Empty(reader.Tags);
            Assert.Null(reader.Owner);
            Assert.True(reader.BackColor.IsEmpty);
            Assert.Null(reader.Details);
        }

        /// <summary>
        /// "AllFeatures" is put first only when the first tag is not "Core Features".
        /// </summary>
        [Theory]
        [InlineData("", new[] { "AllFeatures" })]
        [InlineData("Beta;Gamma", new[] { "AllFeatures", "Beta", "Gamma" })]
        [InlineData("Core Features;Beta", new[] { "Core Features", "Beta" })]
        public void TagsGetTheDefaultFeatureSetUnlessTheFirstNamesOne(string tags, string[] expected)
        {
            Assert.Equal(expected, Read(Licence("Tags=\"" + tags + "\"")).Tags);
        }

        [Theory]
        [InlineData("IsActive")]
        [InlineData("Key")]
        [InlineData("IsBusy")]
        public void AMissingMandatoryValueMakesParseFileThrow(string name)
        {
            // The leading space matches only the attribute itself; renaming keeps the XML valid
            // but drops the required value.
            string text = Licence().Replace(" " + name + "=\"", " Other" + name + "=\"");
            Assert.ThrowsAny<Exception>(() => Read(text));
        }

        [Fact]
        public void AnEncryptedLicenceReadsBackOnlyWithTheRightKey()
        {
            ActivationHost.ConfigReader config = Read(Licence());
            byte[] plain = Encoding.UTF8.GetBytes(Licence("Title=\"Secret\""));
            // Encrypted with the key read from a plain licence, which then serves as config to
            // decrypt it.
            byte[] encrypted = new ActivationHost().EncryptStreamWithKey(new MemoryStream(plain), config.Key.GetBytes(), true);

            Assert.Equal("Secret", Read(encrypted, true, config).Title);
            // Initialize changes config's key in place, so the same bytes no longer decrypt.
            config.Key.Initialize("another-key-0123456789abcdef012345");
            Assert.ThrowsAny<Exception>(() => Read(encrypted, true, config));
        }
    }
}
