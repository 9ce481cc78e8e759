using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

namespace AlvoVel.Tests
{
    public class PlatformToolTests
    {
        /// <summary>
        /// Joins the number and the unit in GetDownloadSpeed's result.
        /// </summary>
        private const string Sep = "_";

        [Theory]
        [InlineData(RuntimePlatform.WindowsPlayer, "Windows")]
        [InlineData(RuntimePlatform.Android, "Android")]
        [InlineData(RuntimePlatform.IPhonePlayer, "iOS")]
        [InlineData(RuntimePlatform.OSXPlayer, "iOS")]
        [InlineData(RuntimePlatform.LinuxPlayer, "Windows")]
        public void PlayerPlatformMapsToBuildName(RuntimePlatform platform, string expected)
        {
            CheckBuildName(false, platform, expected);
        }

        [Fact]
        public void EditorWithoutUnityEditorAssemblyGivesWindows()
        {
            // In the editor the platform is ignored; with no UnityEditor assembly loaded the name
            // is Windows.
            CheckBuildName(true, RuntimePlatform.Android, "Windows");
        }

        private static void CheckBuildName(bool editor, RuntimePlatform platform, string expected)
        {
            // isEditor and platform are static, so they are restored even when an assertion fails.
            bool savedEditor = Application.isEditor;
            RuntimePlatform savedPlatform = Application.platform;
            try
            {
                Application.isEditor = editor;
                Application.platform = platform;
                Assert.Equal(expected, SPlatformInfoR.BuildPlatformName);
                Assert.Equal(expected, SPlatformInfoR.GetBuildPlatformName());
            }
            finally
            {
                Application.isEditor = savedEditor;
                Application.platform = savedPlatform;
            }
        }

        [Fact]
        public void FileSizeIsWrittenLength()
        {
            string folder = TestHost.NewFolder();
            string file = Path.Combine(folder, "f.bin");
            File.WriteAllBytes(file, new byte[5]);
            Assert.Equal(5, SToolFunctionR.GetFileSize(file));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void AssetBundlePathDropsFileName()
        {
            // The trailing '/' is kept.
            Assert.Equal("a/b/", SToolFunctionR.GetAssetBundleFullPath("a/b/c.s"));
        }

        [Theory]
        [InlineData(1000f, 3f, "333.33", "B/s")]
        [InlineData(1536f, 1f, "1.5", "KB/s")]
        [InlineData(2621440f, 1f, "2.5", "MB/s")]
        [InlineData(1073741824f, 1f, "1024", "MB/s")]
        public void DownloadSpeedScalesAtMostTwiceAndRounds(float bytes, float seconds, string number, string unit)
        {
            CultureInfo saved = CultureInfo.CurrentCulture;
            try
            {
                // Invariant culture keeps '.' as the decimal point.
                CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
                Assert.Equal(number + Sep + unit, SToolFunctionR.GetDownloadSpeed(bytes, seconds));
            }
            finally
            {
                CultureInfo.CurrentCulture = saved;
            }
        }

        [Fact]
        public void MakeSurePathExistedCreatesNestedFolder()
        {
            string folder = TestHost.NewFolder();
            string nested = Path.Combine(folder, "x", "y");
            SToolFunctionR.MakeSurePathExisted(nested);
            Assert.True(Directory.Exists(nested));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void TestCallLogsAndReturnsItsText()
        {
            TextWriter saved = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            string result;
            try
            {
                result = SResourceManagerR.TestCall("x");
            }
            finally
            {
                Console.SetOut(saved);
            }
            Assert.Equal("1F,6F,1B,75,67,35,74,72,28,75,2C,29,6E,31,2C,35,29,31,29,39,25,32,70,34,25,23,3A,34,76,2E,37,22,21,70,78,25,29,20,79,6F,79,22,3B,37,32", result);
            // The logged line holds fixed text followed directly by the argument.
            Assert.Contains("2F,76,2A,76,26,7C,28,7D,2C,79,6D,38,22,79,26,7D,26,7D,7C,32,27,7D,2D,7A" + "x", output.ToString());
        }
    }
}
