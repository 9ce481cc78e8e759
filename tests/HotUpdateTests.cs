using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using Xunit;

namespace AlvoVel.Tests
{
    public class HotUpdateTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own empty folder.
        /// </summary>
        private readonly string data = TestHost.NewFolder();

        public HotUpdateTests()
        {
            Use(data, RuntimePlatform.WindowsPlayer);
        }

        public void Dispose()
        {
            // Platform is static, so Android or Windows set here is not left for later tests.
            Application.platform = RuntimePlatform.LinuxPlayer;
        }

        private static void Use(string folder, RuntimePlatform platform)
        {
            Application.persistentDataPath = Path.Combine(folder, "persistent");
            Application.streamingAssetsPath = Path.Combine(folder, "StreamingAssets");
            Application.dataPath = Path.Combine(folder, "Data");
            Application.platform = platform;
        }

        private static string PlatformFolder(string basePath)
        {
            // Bundles sit under <base>/BundleResource/<build name>; for WindowsPlayer that is
            // <base>/BundleResource/Windows.
            return Path.Combine(basePath, "BundleResource", SPlatformInfoR.GetBuildPlatformName());
        }

        [Fact]
        public void SavedVersionFileReadsBack()
        {
            SResourceManagerR.SaveRemoteVersionJson("{\"version\":7}");
            Assert.Equal("{\"version\":7}", SResourceManagerR.GetLocalVersionJson());

            // Saving the object overwrites the JSON saved above; both go to the same local file.
            SResourceManagerR.SaveRemoteVersion(new SVersionInfoR { version = 8, fileCount = 1, fileInfo = new List<SFileInfoR> { new SFileInfoR { fileName = "a.spm", fileSize = 3 } } });
            SVersionInfoR info = SResourceManagerR.GetLocalVersionInfo();
            Assert.Equal(8, info.version);
            Assert.Equal("a.spm", info.fileInfo[0].fileName);
        }

        [Fact]
        public void VersionIsReadFromPersistentBeforeStreamingAssetsAndFromThePlayerByUrl()
        {
            // On WindowsPlayer the version file is found under dataPath.
            Directory.CreateDirectory(PlatformFolder(Application.dataPath));
            File.WriteAllText(Path.Combine(PlatformFolder(Application.dataPath), "version.json"), "{\"version\":1}");
            Assert.Equal("{\"version\":1}", SResourceManagerR.GetLocalVersionJson());
            Assert.Equal(1, SResourceManagerR.GetLocalVersionInfo().version);

            // Same folders, only the platform changes, so the dataPath file from above is still
            // there.
            Use(data, RuntimePlatform.Android);
            Directory.CreateDirectory(PlatformFolder(Application.streamingAssetsPath));
            File.WriteAllText(Path.Combine(PlatformFolder(Application.streamingAssetsPath), "version.json"), "{\"version\":2}");
            Assert.Equal("{\"version\":2}", SResourceManagerR.GetLocalVersionJson());
            // Once a copy is saved to persistentDataPath it wins over the streamingAssets one.
            SResourceManagerR.SaveRemoteVersionJson("{\"version\":3}");
            Assert.Equal("{\"version\":3}", SResourceManagerR.GetLocalVersionJson());
        }

        [Theory]
        [InlineData(RuntimePlatform.WindowsPlayer)]
        [InlineData(RuntimePlatform.Android)]
        public void WithoutVersionFileReadersLogAnErrorAndReturnNull(RuntimePlatform platform)
        {
            Use(data, platform);
            // Any logged text counts; only that something is logged and null comes back is
            // checked.
            Assert.NotEqual("", TestHost.Errors(() => Assert.Null(SResourceManagerR.GetLocalVersionJson())));
            Assert.NotEqual("", TestHost.Errors(() => Assert.Null(SResourceManagerR.GetLocalVersionInfo())));
        }

        [Fact]
        public void SavedBundleIsWrittenAndDeleted()
        {
            SResourceManagerR.SaveAssetBundle("ui/main.spm", new byte[] { 1, 2, 3 });
            string file = Path.Combine(PlatformFolder(Application.persistentDataPath), "ui", "main.spm");
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(file));

            SResourceManagerR.TryDeleteAssetBundle("ui/main.spm");
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void BundleNamesLeadingOutOfTheFolderAreRefused()
        {
            // From persistent/BundleResource/Windows, "../x" would reach this file one level up.
            string outside = Path.Combine(Application.persistentDataPath, "BundleResource", "x");
            Directory.CreateDirectory(Path.GetDirectoryName(outside));
            File.WriteAllText(outside, "keep");

            Assert.Contains("Invalid asset bundle name", TestHost.Errors(() => SResourceManagerR.SaveAssetBundle("../x", new byte[] { 1 })));
            Assert.Contains("Invalid asset bundle name", TestHost.Errors(() => SResourceManagerR.TryDeleteAssetBundle("../x")));
            // Unchanged content shows neither the save nor the delete touched the file.
            Assert.Equal("keep", File.ReadAllText(outside));
        }
    }

    // 主包与清单只载入一次，故这些测试共用一个目录
    public class ResourceLoadingTests
    {
        private static readonly string Data = TestHost.NewFolder();

        public ResourceLoadingTests()
        {
            Application.persistentDataPath = Path.Combine(Data, "persistent");
            Application.streamingAssetsPath = Path.Combine(Data, "StreamingAssets");
            Application.dataPath = Path.Combine(Data, "Data");
            Application.platform = RuntimePlatform.WindowsPlayer;
            // The bundle named after the build platform holds the manifest: its line makes
            // common.spm a dependency of prefabs/hero.spm.
            SResourceManagerR.SaveAssetBundle("Windows", Encoding.UTF8.GetBytes("prefabs/hero.spm=common.spm\n"));
            SResourceManagerR.SaveAssetBundle("prefabs/hero.spm", Encoding.UTF8.GetBytes("hero=Hero\n"));
            SResourceManagerR.SaveAssetBundle("common.spm", Encoding.UTF8.GetBytes("common=Common\n"));
        }

        [Fact]
        public void ResourceLoadsWithItsDependenciesAndThenFromTheCache()
        {
            // Resource names map to lower-case bundle paths: "Prefabs/Hero" loads
            // prefabs/hero.spm.
            Assert.Equal("Hero", ((TextAsset)SResourceManagerR.LoadResource("Prefabs/Hero")).text);

            // With the files gone, the loads below can only come from what is already cached.
            Directory.Delete(Path.Combine(Data, "persistent"), true);
            Assert.Equal("Common", ((TextAsset)SResourceManagerR.LoadResource("Common")).text);
            Assert.Equal("Hero", ((TextAsset)SResourceManagerR.LoadResource("Prefabs/Hero")).text);
        }

        [Fact]
        public void MissingBundleLogsAnErrorAndGivesNull()
        {
            Application.platform = RuntimePlatform.Android;
            // The logged name shows the mapping: "Nothing/Here" becomes nothing/here.spm.
            Assert.Contains("nothing/here.spm", TestHost.Errors(() => Assert.Null(SResourceManagerR.LoadResource("Nothing/Here"))));
        }
    }
}
