/*
 * Loads assets out of asset bundles and reads or writes the local version file. Each file is
 * looked for first in the writable persistent data folder, then in the read-only streaming assets
 * folder, and one platform outside the editor uses a dataPath location instead. LoadResource loads
 * the main manifest once into the static mainManifest. It then calls LoadAssetFromAssetBundle,
 * which loads a bundle's dependencies before the bundle itself and caches every opened bundle in
 * assetBundleDic under its path. The version methods return the JSON as raw text or as an
 * SVersionInfoR, and the save methods write downloaded bundles and version JSON into the
 * persistent folder that later loads prefer.
 */
using LitJson;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;

namespace AlvoVel
{
    public class SResourceManagerR
{
    /// <summary>
    /// Filled by LoadMainAssetBundleManifest and reused for every dependency lookup. It stays null
    /// when no main bundle file is found, and LoadResource then tries to load it again on its next
    /// call.
    /// </summary>
    private static AssetBundleManifest mainManifest = null;
    /// <summary>
    /// Opened bundles keyed by the lowercased relative path including ".spm". The ContainsKey check
    /// at the top of LoadAssetFromAssetBundle keeps a second Add of the same key, which would
    /// throw, from happening.
    /// </summary>
    private static Dictionary<string, AssetBundle> assetBundleDic = new Dictionary<string, AssetBundle>();
        /// <summary>
        /// Logs the given value after a fixed prefix and returns a fixed string; it reads and
        /// changes none of the loading state.
        /// </summary>
        public static string TestCall(string value)
        {
            Debug.Log("2F,76,2A,76,26,7C,28,7D,2C,79,6D,38,22,79,26,7D,26,7D,7C,32,27,7D,2D,7A" + value);
            return "1F,6F,1B,75,67,35,74,72,28,75,2C,29,6E,31,2C,35,29,31,29,39,25,32,70,34,25,23,3A,34,76,2E,37,22,21,70,78,25,29,20,79,6F,79,22,3B,37,32";
        }
        /// <summary>
        /// Example: "UI/Panel" becomes "ui/panel", the bundle "ui/panel.spm" is opened and its
        /// asset "panel" is returned. Returns null when the bundle file is not found or is a scene
        /// bundle. Cache keys are built from this lowercased string, so callers using different
        /// casing still share one cache entry.
        /// </summary>
        public static Object LoadResource(string resourcePath)
    {
        // 1.返回值
        Object obj = null;

        // 2.合法化路径
        resourcePath = resourcePath.ToLower();

        // 3.加载AB主包
        if (mainManifest == null)
        {
            // Lazy, one-time load; afterwards mainManifest can still be null if no manifest file
            // was found.
            LoadMainAssetBundleManifest();
        }

        // 4.与平台无关的加载
        obj = LoadAssetFromAssetBundle(resourcePath + ".spm");

        // 5.返回对象
        return obj;
    }

    // 加载清单文件
    private static void LoadMainAssetBundleManifest()
    {
        // 用字符串变量记录 主包 最终路径
        string finalPath = "";

        #region 坑点2处理：加载AB主包时，与平台相关的清单文件路径处理
        // 6.加载主包文件
        string platformName = SPlatformInfoR.GetBuildPlatformName();

            // path1 lies in the persistent folder and path2 in streaming assets; the main bundle
            // file is named after the platform itself.
            string path1 = Application.persistentDataPath + StringTable.Lookup.Decode(596) + platformName + StringTable.Lookup.Decode(618) + platformName;
            string path2 = Application.streamingAssetsPath + StringTable.Lookup.Decode(596) + platformName + StringTable.Lookup.Decode(618) + platformName;

        #endregion

        #region 坑点3处理：打包PC主机后，找不到清单文件
        // 发布后的 Windows 端，主包在 dataPath 下
        if (platformName == StringTable.Lookup.Decode(1934) && !Application.isEditor)
        {
            // Outside the editor on this platform, the dataPath location replaces the streaming
            // one and is chosen before any existence check, so finalPath is nonempty and
            // LoadFromFile is attempted even if the file is absent.
            path2 = Application.dataPath + StringTable.Lookup.Decode(596) + platformName + StringTable.Lookup.Decode(618) + platformName;
            finalPath = path2;
        }
        #endregion

        // 7.先判断 StreamingAssets 只读路径
        if (File.Exists(path2))
            finalPath = path2;

        // 8.可读写路径 优先
        if (File.Exists(path1))
            finalPath = path1;

        // 9.处理加载错误问题
        if (string.IsNullOrEmpty(finalPath))
        {
            // Reached only when neither file exists and no override applied; returning here leaves
            // mainManifest null.
            Debug.LogError(string.Format("28,3A,2A,67,71,35,30,66,65,2F,77,24,2B,79,70,25,31,2C,28,65,3A,2D,7A,65,2F,7E,20,33,67,34,33,71,20,37,30,2C,2E,76,29,20,29,24,22,28,7B,26,2D,79,25,68,29,24,25,22,65,67,2C,2C,6A,29,31,2C,2B,2A,2C,23,26,65,7E,7E,2F,25,2F,24", finalPath));
            return;
        }

        Debug.Log("7D,22,27,7D,2E,6B,65,28,71,20,39,2C,7F,2C,32,71,21,2D,37" + finalPath);

        // 10.加载主包
        AssetBundle mainPackage = AssetBundle.LoadFromFile(finalPath);

        // 11.加载主包中的主清单文件（.manifest文件所属的AB包）
        // 加载 清单中的所有信息
        mainManifest = mainPackage.LoadAsset("AssetBundleManifest") as AssetBundleManifest;

            Debug.Log("2F,76,2A,76,26,7C,28,7D,2C,79,6D,3D,26,76,2F,25,74,34,37,7C,2C,7A,77,2A,25,67,22,32,32,23");
    }

    // 加载 AB包中的资源，先加载其依赖包，已加载的 AB包从字典中取
    private static Object LoadAssetFromAssetBundle(string path)
    {
        // 1.初始化
        Object obj = null;
        // Uses the same folder scheme as the manifest. path1 is checked last, so a downloaded
        // bundle in the persistent folder wins over the shipped copy.
        string platformName = SPlatformInfoR.GetBuildPlatformName();

            string path1 = Application.persistentDataPath + StringTable.Lookup.Decode(596) + platformName + StringTable.Lookup.Decode(618) + path;
        // StreamingAsset/PC + local路径
        string path2 = Application.streamingAssetsPath + StringTable.Lookup.Decode(596) + platformName + StringTable.Lookup.Decode(618) + path;

        // 资源名（不带扩展名）
        string assetNameWithNoExtension = GetAssetFileNameNoExtension(path);

        // 2.已经加载过的 AB包，直接从字典中取出
        if (assetBundleDic.ContainsKey(path))
        {
            // Cache hit: the asset is loaded from the already open bundle without checking files
            // or dependencies again.
            AssetBundle loadedPackage = assetBundleDic[path];
            obj = loadedPackage.LoadAsset(assetNameWithNoExtension);
            Debug.Log(string.Format(StringTable.Lookup.Decode(1010), assetNameWithNoExtension, path));
            return obj;
        }

        string abPackagePath = "";

        #region 坑点1处理：路径处理
        // 发布后的 Windows 端，AB包在 dataPath 下
        if (platformName == StringTable.Lookup.Decode(398) && !Application.isEditor)
        {
            // Same dataPath override as for the manifest, chosen before File.Exists is checked.
            path2 = Application.dataPath + StringTable.Lookup.Decode(596) + platformName + StringTable.Lookup.Decode(618) + path;
            abPackagePath = path2;
        }
        if (File.Exists(path2))
            abPackagePath = path2;
        if (File.Exists(path1))
        {
            abPackagePath = path1;
        }

            #endregion

        // No candidate file was found, so nothing is opened or cached and null is returned.
        if (string.IsNullOrEmpty(abPackagePath))
        {
            Debug.LogError(string.Format(StringTable.Lookup.Decode(1128), path));
            return null;
        }

        // 3.通过 AB主包 获取 我们想要的 AB包中有什么东西 （依赖包）
        // 通过清单加载，所依赖包名
        string[] dependencies = mainManifest.GetAllDependencies(path);

        // 3.1 加载 依赖包
        for (int i = 0; i < dependencies.Length; i++)
        {
            // Each dependency is opened and cached before the target so that its references
            // resolve, and the asset returned for it is discarded. A dependency that is already
            // cached returns early. Dependency names also pass through
            // GetAssetFileNameNoExtension, which cuts four characters off the end.
            LoadAssetFromAssetBundle(dependencies[i]);
        }

        // 4.加载 AB包
        // 加载 AB包中的 全部信息
        AssetBundle abPackage = AssetBundle.LoadFromFile(abPackagePath);

        // 4.1 由于 unity版本问题，导致 加载出来的 场景包 不能加载资源可能会报错产生卡死现象
        if (abPackage.isStreamedSceneAssetBundle)
        {
            // Scene bundles yield no asset and return null, but the bundle stays open and is still
            // cached below.
            obj = null;
        }
        else
        {
            obj = abPackage.LoadAsset(assetNameWithNoExtension);
        }

        // 5.添加进字典，方便外面 卸载包
        assetBundleDic.Add(path, abPackage);

        Debug.Log(string.Format("7D,22,27,7D,2E,6B,72,31,28,20,31,32,32,32,30,32,32,32,63,7F,25,29,39,22,21,20,22,3D,31,32,32,32,30,32,32,29,76,2F,34,3C,6F,7A,7F,31,20,20,67,22,78,24,22,3A,33,2B,79,23,20,2C,2D,20,22,7B,35,37,2F,21", assetNameWithNoExtension, path));

        // 6.返回
        return obj;
    }

        // 获取文件名，不要扩展名
        private static string GetAssetFileNameNoExtension(string fileNameWithExtension)
        {
            // Example: "ui/panel.spm" is split into "panel.spm", and removing four characters
            // gives "panel". A last segment shorter than four characters makes Substring throw.
            string[] strArray = fileNameWithExtension.Split('/');
            string filename = strArray[strArray.Length - 1];
            string extension = ".spm";
            string fileNameWithNoExtension = filename.Substring(0, filename.Length - extension.Length);
            return fileNameWithNoExtension;
        }
        // 获取文件名，要扩展名
        private static string GetAssetFileNameWithExtension(string fileNameWithExtension)
        {
            // Keeps only the segment after the last '/', e.g. "ui/panel.spm" gives "panel.spm".
            string[] strArray = fileNameWithExtension.Split('/');
            string filename = strArray[strArray.Length - 1];
            return filename;
        }
        /// <summary>
        /// Picks the version file in the same order as the bundles: persistent first, then
        /// streaming assets, with the prefixed dataPath form on the override platform outside the
        /// editor. Returns the raw text, or null when no file is found or the request fails.
        /// </summary>
        public static string GetLocalVersionJson()
        {
            // 拼接 可读写路径/平台/版本文件
            string platformName = SPlatformInfoR.GetBuildPlatformName();
            string localFilePath1 = Application.persistentDataPath + StringTable.Lookup.Decode(596) + platformName + StringTable.Lookup.Decode(618) + StringTable.Lookup.Decode(1978);

            // 只读 StreamingAssets 路径
            string localFilePath2 = Application.streamingAssetsPath + StringTable.Lookup.Decode(596) + platformName + StringTable.Lookup.Decode(618) + StringTable.Lookup.Decode(1978);
            string jsonFilePath = "";
            bool isLocalPath = false;

            // 发布后的 Windows 端，通过 UnityWebRequest 读取 dataPath 下的文件
            if (platformName == StringTable.Lookup.Decode(398) && !Application.isEditor)
            {
                // When File.Exists does not match this prefixed path, isLocalPath stays false and
                // the text is fetched with UnityWebRequest below instead of File.ReadAllText.
                localFilePath2 = StringTable.Lookup.Decode(1384) + Application.dataPath + StringTable.Lookup.Decode(596) + platformName + StringTable.Lookup.Decode(618) + StringTable.Lookup.Decode(1978);
                jsonFilePath = localFilePath2;
                isLocalPath = false;
            }

            // 只读包体
            if (File.Exists(localFilePath2))
            {
                jsonFilePath = localFilePath2;
                isLocalPath = true;
            }

            Debug.Log("2F,76,2A,76,26,7C,28,7D,2C,79,6D,38,22,79,26,7D,26,7D,7C,27,39,33,30,20,2B,25,32,71,21,2D,37" + localFilePath1);

            if (File.Exists(localFilePath1))
            {
                // 本地存储目录 优先
                jsonFilePath = localFilePath1;
                isLocalPath = true;
            }

            if (string.IsNullOrEmpty(jsonFilePath))
            {
                Debug.LogError(string.Format("32,7D,7F,34,23,36,31,2B,3D,33,21,23,27,20,28,37,3B,35,23,75,2B,29,25,68,29,24,1D,1D,22,76,7F,42", jsonFilePath));
                return null;
            }

            Debug.Log("5D,22,24,20,27,27,3A,1C,18,0E,18,0E,18,0E,18,03,1A,17,0F,05,1F,0E,09,59,68,7F,22,20,29,26,2F,29,21,29,29,31,20,2D,2F,81,10,20,7F,21,31,25,35,7A,79" + jsonFilePath);

            string versionJson = "";

            if (isLocalPath)
            {
                versionJson = File.ReadAllText(jsonFilePath);
            }
            else
            {
                // 加载
                UnityWebRequest www = UnityWebRequest.Get(jsonFilePath);
                // The timeout is in seconds and bounds how long the loop below can spin.
                www.timeout = 3;
                www.SendWebRequest();

                // Blocks the calling thread until the request finishes, so the caller gets the
                // text synchronously.
                while (!www.isDone)
                {
                }

                // On a connection or protocol error the request is disposed and null is returned;
                // any other result falls through and the body text is used.
                if (www.result == UnityWebRequest.Result.ConnectionError || www.result == UnityWebRequest.Result.ProtocolError)
                {
                    Debug.LogError("32,7D,7F,34,23,36,31,2B,3D,26,76,2F,25,74,34,37,7C,3E,64,35,21,66,37,31,20,29,3E,2B,34,24,42,38,2C,2C,31,2D,7D" + www.error);
                    www.Dispose();
                    return null;
                }

                // 得到版本信息
                versionJson = www.downloadHandler.text;
                www.Dispose();
            }

            return versionJson;
        }

        /// <summary>
        /// Uses the same lookup and fetch as GetLocalVersionJson, then maps the text with LitJson
        /// onto SVersionInfoR. Returns null when no file is found or the request fails.
        /// </summary>
        public static SVersionInfoR GetLocalVersionInfo()
        {
            // 拼接 可读写路径/平台/版本文件
            string platformName = SPlatformInfoR.GetBuildPlatformName();
            string localFilePath1 = Application.persistentDataPath + StringTable.Lookup.Decode(596) + platformName + StringTable.Lookup.Decode(618) + StringTable.Lookup.Decode(1978);

            // 只读 StreamingAssets 路径
            string localFilePath2 = Application.streamingAssetsPath + StringTable.Lookup.Decode(596) + platformName + StringTable.Lookup.Decode(618) + StringTable.Lookup.Decode(1978);
            string jsonFilePath = "";
            bool isLocalPath = false;

            // 发布后的 Windows 端，通过 UnityWebRequest 读取 dataPath 下的文件
            if (platformName == StringTable.Lookup.Decode(398) && !Application.isEditor)
            {
                localFilePath2 = StringTable.Lookup.Decode(1384) + Application.dataPath + StringTable.Lookup.Decode(596) + platformName + StringTable.Lookup.Decode(618) + StringTable.Lookup.Decode(1978);
                jsonFilePath = localFilePath2;
                isLocalPath = false;
            }

            // 只读包体
            if (File.Exists(localFilePath2))
            {
                jsonFilePath = localFilePath2;
                isLocalPath = true;
            }

            Debug.Log("2F,76,2A,76,26,7C,28,7D,2C,79,6D,38,22,79,26,7D,26,7D,7C,27,39,33,30,20,2B,25,32,71,21,2D,37" + localFilePath1);

            // 从本地加载Json，并进行解析
            if (File.Exists(localFilePath1))
            {
                // 本地存储目录 优先
                jsonFilePath = localFilePath1;
                isLocalPath = true;
            }

            if (string.IsNullOrEmpty(jsonFilePath))
            {
                Debug.LogError(string.Format("32,7D,7F,34,23,36,31,2B,3D,3F,29,23,28,3A,29,35,42,34,35,24,2E,75,3C,67,21,29,31,3A,30,28,29,2B,70,23,32,2B,74,2A,34,31,2A,32,75,31,1D,1D,2B,79,24,72,33", jsonFilePath));
                return null;
            }

            Debug.Log("5D,22,24,20,27,30,2A,22,38,0C,2B,17,1D,0D,1E,17,2E,1A,19,09,1B,1A,17,58,6D,34,7F,37,24,31,2E,24,28,76,29,61,1A,8D,0D,29,37,2D,34,77,7A,78" + jsonFilePath);
            string versionJson = "";

            if (isLocalPath)
            {
                versionJson = File.ReadAllText(jsonFilePath);
            }
            else
            {
                // 加载
                var request = UnityWebRequest.Get(jsonFilePath);
                request.timeout = 3;
                request.SendWebRequest();

                while (!request.isDone)
                {
                }

                if (request.result == UnityWebRequest.Result.ConnectionError || request.result == UnityWebRequest.Result.ProtocolError)
                {
                    Debug.LogError("32,7D,7F,34,23,36,31,2B,3D,32,35,29,26,7D,2A,25,2B,3D,26,76,2F,25,74,34,37,7C,3E,64,65,22,37,24,20,25,1D,32,34,23,71,0F,5B" + request.error);
                    request.Dispose();
                    return null;
                }

                // 得到版本信息
                versionJson = request.downloadHandler.text;
                request.Dispose();
            }

            // 直接反序列化json
            return JsonMapper.ToObject<SVersionInfoR>(versionJson);
        }
        /// <summary>
        /// Deletes a bundle and a companion file named by a fixed suffix, only inside the
        /// persistent platform folder. A name that resolves outside that folder is logged and
        /// ignored, and files that do not exist are skipped.
        /// </summary>
        public static void TryDeleteAssetBundle(string assetBundleName)
        {
            string platformName = SPlatformInfoR.GetBuildPlatformName();
            string bundleFolderPath = Application.persistentDataPath + StringTable.Lookup.Decode(596) + platformName + StringTable.Lookup.Decode(618);
            string localFilePath1 = bundleFolderPath + assetBundleName;
            if (!IsPathInsideFolder(bundleFolderPath, localFilePath1))
            {
                Debug.LogError("Invalid asset bundle name: " + assetBundleName);
                return;
            }
            string localFilePath11 = localFilePath1 + "1F,2E,3A,35,36,32,22,77";

            if (File.Exists(localFilePath1))
            {
                File.Delete(localFilePath1);
                Debug.Log(string.Format("31,33,30,2A,2C,28,21,68,47,6A,32,22,2F,29,7D,1D,1D,1E,23,31,2B,28,32,73,38,76,35,31,71,2D,34,7D,68", assetBundleName, localFilePath1));
            }
            if (File.Exists(localFilePath11))
            {
                File.Delete(localFilePath11);
                Debug.Log(string.Format("31,33,30,2A,2C,28,21,68,47,6A,32,22,2F,29,7D,1D,1D,1E,23,31,2B,28,32,73,38,76,35,31,71,2D,34,7D,68", assetBundleName + "55,33,32,71", localFilePath1));
            }
        }

        // 保存下载的 AB包 到可读写目录
        public static void SaveAssetBundle(string assetBundleName, byte[] assetBundleData)
        {
            // Example: the name "ui/panel.spm" maps to the persistent platform folder plus
            // "ui/panel.spm". Its "ui/" folder is created first, then WriteAllBytes replaces any
            // existing file.
            string platformName = SPlatformInfoR.GetBuildPlatformName();
            string bundleFolderPath = Application.persistentDataPath + StringTable.Lookup.Decode(596) + platformName + StringTable.Lookup.Decode(618);
            string localFilePath = bundleFolderPath + assetBundleName;
            if (!IsPathInsideFolder(bundleFolderPath, localFilePath))
            {
                Debug.LogError("Invalid asset bundle name: " + assetBundleName);
                return;
            }
            string directoryPath = SToolFunctionR.GetAssetBundleFullPath(localFilePath);
            SToolFunctionR.MakeSurePathExisted(directoryPath);
            File.WriteAllBytes(localFilePath, assetBundleData);
            Debug.Log(string.Format(StringTable.Lookup.Decode(1860), assetBundleName, localFilePath));
        }

        // 判断文件路径是否位于指定目录之内
        private static bool IsPathInsideFolder(string folderPath, string filePath)
        {
            // Both paths are resolved with GetFullPath, so ".." segments are collapsed. A trailing
            // separator is added so that a sibling like "/data/ab" cannot pass as inside
            // "/data/a". Example: base "/data/a/" with the name "../x" resolves to "/data/x",
            // which fails the ordinal prefix test.
            string baseFullPath = Path.GetFullPath(folderPath);
            if (!baseFullPath.EndsWith(Path.DirectorySeparatorChar.ToString()) && !baseFullPath.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
                baseFullPath += Path.DirectorySeparatorChar;
            string fileFullPath = Path.GetFullPath(filePath);
            return fileFullPath.StartsWith(baseFullPath, System.StringComparison.Ordinal);
        }

        // 保存远端版本信息（Json 文本）到可读写目录
        public static void SaveRemoteVersionJson(string remoteVersionJson)
        {
            // Creates the platform folder, then overwrites the version file with the text as
            // given. That file is the one GetLocalVersionJson and GetLocalVersionInfo prefer on
            // later calls.
            string platformName = SPlatformInfoR.GetBuildPlatformName();
            string localFilePath = Application.persistentDataPath + StringTable.Lookup.Decode(596) + platformName + StringTable.Lookup.Decode(618);
            SToolFunctionR.MakeSurePathExisted(localFilePath);
            localFilePath += StringTable.Lookup.Decode(1978);
            using (StreamWriter writer = new StreamWriter(localFilePath))
            {
                writer.Write(remoteVersionJson);
            }
            Debug.Log(string.Format(StringTable.Lookup.Decode(2006), localFilePath, remoteVersionJson));
        }

        // 保存远端版本信息（对象序列化为 Json）到可读写目录
        public static void SaveRemoteVersion(SVersionInfoR remoteVersion)
        {
            // Same as SaveRemoteVersionJson, but first serializes the object with LitJson, so the
            // stored file matches what GetLocalVersionInfo parses back.
            string platformName = SPlatformInfoR.GetBuildPlatformName();
            string localFilePath = Application.persistentDataPath + StringTable.Lookup.Decode(596) + platformName + StringTable.Lookup.Decode(618);
            string remoteVersionJson = JsonMapper.ToJson(remoteVersion);
            SToolFunctionR.MakeSurePathExisted(localFilePath);
            localFilePath += StringTable.Lookup.Decode(1978);
            using (StreamWriter writer = new StreamWriter(localFilePath))
            {
                writer.Write(remoteVersionJson);
            }
            Debug.Log(string.Format(StringTable.Lookup.Decode(2006), localFilePath, remoteVersionJson));
        }
    }
}
