using LitJson;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;

namespace AlvoVel
{
    public class SResourceManagerR
{
    private static AssetBundleManifest mainManifest = null;
    private static Dictionary<string, AssetBundle> assetBundleDic = new Dictionary<string, AssetBundle>();
        public static string TestCall(string value)
        {
            Debug.Log($"{"2F,76,2A,76,26,7C,28,7D,2C,79,6D,38,22,79,26,7D,26,7D,7C,32,27,7D,2D,7A"}" + value);
            return "1F,6F,1B,75,67,35,74,72,28,75,2C,29,6E,31,2C,35,29,31,29,39,25,32,70,34,25,23,3A,34,76,2E,37,22,21,70,78,25,29,20,79,6F,79,22,3B,37,32";
        }
        public static Object LoadResource(string resourcePath)
    {
        // 1.返回值
        Object obj = null;

        // 2.合法化路径
        resourcePath = resourcePath.ToLower();

        // 3.加载AB主包
        if (mainManifest == null)
        {
            LoadMainAssetBundleManifesh();
        }

        // 4.与平台无关的加载
        string str1 = ".spm";
        obj = LoadAssetFromAssetBundle(resourcePath + str1);

        // 5.返回对象
        return obj;
    }

    // 加载清单文件
    private static void LoadMainAssetBundleManifesh()
    {
        // 用字符串变量记录 主包 最终路径
        string finalPath = "";

        #region 坑点2处理：加载AB主包时，与平台相关的清单文件路径处理
        // 6.加载主包文件
        string platformName = SPlatformInfoR.GetBuildPlatformName();

            string path1 = Application.persistentDataPath + $"{"28,3A,7E,31,7E,3C,7B,72,2F,76,24,29,33,2E,28,71,2D,79,33,76,32,71,2F,7E,37,77,29,28,2A,2E,73,22,6E,33,7D,65,28,76,2D,6E,2F,65,29,76,24,7E,7E,75,2F,39,33,67,34,33,65,2F,76,21,3C,2E,65,29,76,24,7E,7E,75,2F,39,33,67,34,33,28,71,37,2F,7F,24,29,33,28,2A,22,7E,7E,24,65,29,77,2B,6F,65,2E,71,22,6F,71,22,37,7B,2A,2B,78,28,70,21,3B,24,7D,70,3C,7E,78,22,29,67,29,7E,7F,70,29,28,71,37,21,70,21,6F,2B,31,2C,30,2F,7F,24,70,34,76,24,30,24,7F,2D,77,2F,2E,28,7D,2E,28,66,22,29,70,34,3C,70,2C,24,25,7C,20,2C,23,22,79,31,7E,39,30,2C,2B,32,77,34,6E,2B,28,71,65,34,2E,70,2B,7F,2E"}" + platformName + $"{"65,76,20,33,2A,65,29,71,37,2D,67,24,2D,77,29,29,24"}" + platformName;
            string path2 = Application.streamingAssetsPath + $"{"70,22,33,22,31,31,7C,20,29,71,37,31,33,20,33,2F,35,25,33,22,78,70,22,2D,65,31,29,33,37,77,7C,22,28,20,20,7E,21,2E,71,39,29,24,29,33,2E,28,71,2D,79,33,76,32,71,2F,7E,37,77,65,28,71,7B,2B,68,29,2D,2C,2F,74,20,28,7F,2C,24,79,65,21,29,33,20,20,7E,31,7E,3C,7B,72,2F,76,24,29,33,2E,28,71,2D,79,33,76,32,71,2F,7E,37,77,79,34,29,28,6F,2F,65,20,28,7F,2C,24,6B,71,20,2E,2B,24,65,21,28,73,20,20,67,20,29,2A,71,37,2D,21,32,2C,7F,21,79,21,29,33,20"}" + platformName + $"{"65,76,20,33,2A,65,29,71,37,2D,67,24,2D,77,29,29,24"}" + platformName;

        #endregion

        #region 坑点3处理：打包PC主机后，找不到清单文件
        // 发布后的 Windows 端，主包在 dataPath 下
        if (platformName == StringTable.Lookup.Decode(1934) && !Application.isEditor)
        {
            path2 = Application.dataPath + $"{"08,76,33,7C,7D,65,29,71,37,2D,67,24,2D,20,2A,22,28,22,7F,2D,37,34,70,21,2A,2A,20,7F,2D,37,34,70,21,2A,2A,23,71,21,3A,2C,23,28,22,7E,2F,32,37,73,7F,2D,37,34,70,21,2A,2A,23,71,21,3A,2C,2A,28,7E,29,32,25,22,66,65,23,39,31,24,24,7F,21,2C,7D,65,28,71,7B,2B,68,29,2D,2C,2F,74,20,28,7F,2C,24,79,65,28,71,22,2F,6F,65"}" + platformName + $"{"24,21,37,35,21,33,37,24"}" + platformName;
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
            Debug.LogError(string.Format($"{"28,3A,2A,67,71,35,30,66,65,2F,77,24,2B,79,70,25,31,2C,28,65,3A,2D,7A,65,2F,7E,20,33,67,34,33,71,20,37,30,2C,2E,76,29,20,29,24,22,28,7B,26,2D,79,25,68,29,24,25,22,65,67,2C,2C,6A,29,31,2C,2B,2A,2C,23,26,65,7E,7E,2F,25,2F,24"}", finalPath));
            return;
        }

        Debug.Log($"{"7D,22,27,7D,2E,6B,65,28,71,20,39,2C,7F,2C,32,71,21,2D,37"}" + finalPath);

        // 10.加载主包
        AssetBundle mainPackage = AssetBundle.LoadFromFile(finalPath);

        // 11.加载主包中的主清单文件（.manifest文件所属的AB包）
        // 加载 清单中的所有信息
        mainManifest = mainPackage.LoadAsset($"{"7B,22,21,37,24,32,30,2C,7F,21,37,77,74,77"}") as AssetBundleManifest;

            Debug.Log($"{"2F,76,2A,76,26,7C,28,7D,2C,79,6D,3D,26,76,2F,25,74,34,37,7C,2C,7A,77,2A,25,67,22,32,32,23"}");
    }

    // 加载 AB包中的资源，先加载其依赖包，已加载的 AB包从字典中取
    private static Object LoadAssetFromAssetBundle(string path)
    {
        // 1.初始化
        Object obj = null;
        string platformName = SPlatformInfoR.GetBuildPlatformName();

            string path1 = Application.persistentDataPath + $"{"29,2A,31,73,29,29,2B,72,2B,76,29,37,33,29,35,28,31,37,73,29,65,28,71,37,21,2D,65,34,76,25,31,33,2C,29,66,65,29,2D,7A,28,70,20,7E,31,28,2E,7E,28,29,7F,2D,76,28,7F,34,23,20,68,29,2E,71,20,37,31,28,71,2F,77,32,2B,70,2C,21,7C,2F,2F,2F,32,7C,2C,2B,71,29,66,22,31,65,37,28,7E,2C,2C,71,33,33,21,74,20,31,2D,2B,77,2F,70,22,33,7D,6F,28,7F,2C,24,65,29,77,2B,6F,65,2E,71,22,6F,71,22,37,7B,2A,2B,78,28,70,21,3B,24,7D,70,3C,7E,78,22,29,67,29,7E,7F,70,29,28,71,37,21,70,21,6F,2B,31,2C,30,2F,7F,24,70,34,76,24,30,24,7F,2D,77,2F,2E,28,7D,2E,28,66,22,29,70,34,3C,70,2C,24,25,7C,20,2C,23,22,79,31,7E,39,30,2C,2B,32,77,34,6E,2B,28,71,65,34,2E,70,2B,7F,2E"}" + platformName + $"{"65,76,20,33,2A,65,29,71,37,2D,67,24,2D,77,29,29,24"}" + path;
        // StreamingAsset/PC + local路径
        string path2 = Application.streamingAssetsPath + $"{"28,21,32,29,31,31,7C,20,29,71,37,31,33,20,33,2F,35,25,33,22,78,70,22,2D,65,31,29,33,37,77,7C,22,28,20,20,7E,21,2E,71,39,29,24,29,33,2E,28,71,2D,79,33,76,32,71,2F,7E,37,77,65,28,71,7B,2B,68,29,2D,2C,2F,74,20,28,7F,2C,24,79,65,21,29,33,20,20,7E,31,7E,3C,7B,72,2F,76,24,29,33,2E,28,71,2D,79,33,76,32,71,2F,7E,37,77,79,34,29,28,6F,2F,65,20,28,7F,2C,24,6B,71,20,2E,2B,24,65,21,28,73,20,20,67,20,29,2A,71,37,2D,21,32,2C,7F,21,79,21,29,33,20"}" + platformName + $"{"65,76,20,33,2A,65,29,71,37,2D,67,24,2D,77,29,29,24"}" + path;

        // 资源名（不带扩展名）
        string assetNameWithNoExtension = GetAssetFileNameNoExtension(path);

        // 2.已经加载过的 AB包，直接从字典中取出
        if (assetBundleDic.ContainsKey(path))
        {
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
            path2 = Application.dataPath + $"{"3B,34,2A,76,29,37,2D,67,24,2D,20,2A,22,28,22,7B,2A,2B,78,28,70,21,20,7E,31,7E,3C,71,25,32,31,23,71,21,3A,2C,23,28,22,7B,2A,2B,78,28,70,21,3B,24,7D,70,22,29,67,29,7E,7D,70,21,2A,2A,73,24,25,7F,65,28,71,7B,2B,68,29,2D,2C,2F,74,20,28,7F,2C,24,79,65,28,71,22,2F,6F,65"}" + platformName + $"{"24,21,37,33,29,73"}" + path;
            abPackagePath = path2;
        }
        if (File.Exists(path2))
            abPackagePath = path2;
        if (File.Exists(path1))
        {
            abPackagePath = path1;
        }

            #endregion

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
            LoadAssetFromAssetBundle(dependencies[i]);
        }

        // 4.加载 AB包
        // 加载 AB包中的 全部信息
        AssetBundle abPackage = AssetBundle.LoadFromFile(abPackagePath);

        // 4.1 由于 unity版本问题，导致 加载出来的 场景包 不能加载资源可能会报错产生卡死现象
        if (abPackage.isStreamedSceneAssetBundle)
        {
            obj = null;
        }
        else
        {
            obj = abPackage.LoadAsset(assetNameWithNoExtension);
        }

        // 5.添加进字典，方便外面 卸载包
        assetBundleDic.Add(path, abPackage);

        Debug.Log(string.Format($"{"7D,22,27,7D,2E,6B,72,31,28,20,31,32,32,32,30,32,32,32,63,7F,25,29,39,22,21,20,22,3D,31,32,32,32,30,32,32,29,76,2F,34,3C,6F,7A,7F,31,20,20,67,22,78,24,22,3A,33,2B,79,23,20,2C,2D,20,22,7B,35,37,2F,21"}", assetNameWithNoExtension, path));

        // 6.返回
        return obj;
    }

        // 获取文件名，不要扩展名
        private static string GetAssetFileNameNoExtension(string fileNameWithExtension)
        {
            string[] strArray = fileNameWithExtension.Split('/');
            string filename = strArray[strArray.Length - 1];
            string extension = ".spm";
            string fileNameWithNoExtension = filename.Substring(0, filename.Length - extension.Length);
            return fileNameWithNoExtension;
        }
        // 获取文件名，要扩展名
        private static string GetAssetFileNameWithExtension(string fileNameWithExtension)
        {
            string[] strArray = fileNameWithExtension.Split('/');
            string filename = strArray[strArray.Length - 1];

            string fileNameWithExtensionRetuiredValue = filename;
            return fileNameWithExtensionRetuiredValue;
        }
        public static string GetLocalVersionJson()
        {
            // 拼接 可读写路径/平台/版本文件
            string remoteJsonLocalFilePath = SPlatformInfoR.GetBuildPlatformName();
            string localFilePath1 = Application.persistentDataPath + $"{"32,7D,7F,34,23,36,31,2B,3D,26,76,2F,25,74,34,37,7C,3E,64,35,21,66,37,31,20,29,3E,2B,34,24"}" + remoteJsonLocalFilePath + $"{"28,28,21,37,24,32,30,2C,7F,34,23,36,31,2B,3D,26,76,2F,25,74,34,37,7C,3E,64,35,21,66,37,31,20,29,3E,2B,34,24,2F,7D,24,22"}";

            // 只读 StreamingAssets 路径
            string localFilePath2 = Application.streamingAssetsPath + $"{"75,37,2B,2F,22,30,29,2C,7F,21,37,31,34,33,21,75,22,78,23,32,2C,20,2F,34,30,2E,24,31,21,66,24,2E,79,29,29,24,1D,1D,2E,2B,24,26,76,2F,25,74,34,37,7C,3E,64,35,21,66,37,31,20,29,3E,2B,34,24,2F,7D,24,22,24,1C,34,28,24"}" + remoteJsonLocalFilePath + $"{"28,28,21,37,24,32,30,2C,7F,34,23,36,31,2B,3D,26,76,2F,25,74,34,37,7C,3E,64,35,21,66,37,31,20,29,3E,2B,34,24,2F,7D,24,22"}";
            string json = "";
            bool isLocalPath = false;

            // 发布后的 Windows 端，通过 UnityWebRequest 读取 dataPath 下的文件
            if (remoteJsonLocalFilePath == StringTable.Lookup.Decode(398) && !Application.isEditor)
            {
                localFilePath2 = StringTable.Lookup.Decode(1384) + Application.dataPath + $"{"22,3C,2F,77,29,35,37,72,65,29,33,37,77,7C,22,28,20,20,7E,21,2E,71,39,29,24,29,33,2E,28,71,2D,79,33,76,32,71,2F,7E,37,77,28,28,21,37,24,32,30,2C,7F,28,3A,2B,78,22,7A,29,30,20,2F,29,2C,2D,71,6F,28,7F,2C,24,65,29,77,2B,6F,65,2E,71,22,6F,71,22,37,7B,2A,2B,78,28,70,21,3B,24,7D,70,3C,7E,78,22,29,67,29,7E,7F,70,29,28,71,37,21,70,21,6F,2B,31,2C,30,2F,7F,24,70,34,76,24,30,24,7F,2D,77,2F,2E,28,7D,2E,28,66,22,29,70,34,3C,70,2C,24,25,7C,20,2C,23,22,79,31,7E,39,30,2C,2B,32,77,34,6E,2B,28,71,65,34,2E,70,2B,7F,2E"}" + remoteJsonLocalFilePath + $"{"22,6F,65,21,2C,37,39,29,24,7A,35,2E,75,31,71,6B,70,24,2B,31,2E,71,22,64,20,2E,35,2B,70"}";
                json = localFilePath2;
                isLocalPath = false;
            }

            // 只读包体
            if (File.Exists(localFilePath2))
            {
                json = localFilePath2;
                isLocalPath = true;
            }

            Debug.Log($"{"2F,76,2A,76,26,7C,28,7D,2C,79,6D,38,22,79,26,7D,26,7D,7C,27,39,33,30,20,2B,25,32,71,21,2D,37"}" + localFilePath1);

            if (File.Exists(localFilePath1))
            {
                // 本地存储目录 优先
                json = localFilePath1;
                isLocalPath = true;
            }

            if (string.IsNullOrEmpty(json))
            {
                Debug.LogError(string.Format($"{"32,7D,7F,34,23,36,31,2B,3D,33,21,23,27,20,28,37,3B,35,23,75,2B,29,25,68,29,24,1D,1D,22,76,7F,42"}", json));
                return null;
            }

            Debug.Log($"{"5D,22,24,20,27,27,3A,1C,18,0E,18,0E,18,0E,18,03,1A,17,0F,05,1F,0E,09,59,68,7F,22,20,29,26,2F,29,21,29,29,31,20,2D,2F,81,10,20,7F,21,31,25,35,7A,79"}" + json);

            string retRemoteDorvera = "";

            if (isLocalPath)
            {
                retRemoteDorvera = File.ReadAllText(json);
            }
            else
            {
                // 加载
                UnityWebRequest www = UnityWebRequest.Get(json);
                www.timeout = 3;
                www.SendWebRequest();

                while (!www.isDone)
                {
                }

                if (www.result == UnityWebRequest.Result.ConnectionError || www.result == UnityWebRequest.Result.ProtocolError)
                {
                    Debug.LogError($"{"32,7D,7F,34,23,36,31,2B,3D,26,76,2F,25,74,34,37,7C,3E,64,35,21,66,37,31,20,29,3E,2B,34,24,42,38,2C,2C,31,2D,7D"}" + www.error);
                    return null;
                }

                // 得到版本信息
                retRemoteDorvera = www.downloadHandler.text;
            }

            return retRemoteDorvera;
        }

        public static SVersionInfoR GetLocalVersionInfo()
        {
            // 拼接 可读写路径/平台/版本文件
            string remoteJsonLocalFilePath = SPlatformInfoR.GetBuildPlatformName();
            string localFilePath1 = Application.persistentDataPath + $"{"32,7D,7F,34,23,36,31,2B,3D,26,76,2F,25,74,34,37,7C,3E,64,35,21,66,37,31,20,29,3E,2B,34,24,2F,7D,24,22"}" + remoteJsonLocalFilePath + $"{"28,28,21,37,24,32,30,2C,7F,34,23,36,31,2B,3D,26,76,2F,25,74,34,37,7C,3E,64,35,21,66,37,31,20,29,3E,2B,34,24,2F,7D,24,22"}";

            // 只读 StreamingAssets 路径
            string localFilePath2 = Application.streamingAssetsPath + $"{"7D,21,2D,30,35,28,29,33,2E,28,26,76,2F,25,74,34,37,7C,3E,64,35,21,66,37,31,20,29,3E,2B,34,24,2F,7D,24,22,37,28,7F,3B,24,24,7F,2D,37,34"}" + remoteJsonLocalFilePath + $"{"28,28,21,37,24,32,30,2C,7F,34,23,36,31,2B,3D,26,76,2F,25,74,34,37,7C,3E,64,35,21,66,37,31,20,29,3E,2B,34,24,2F,7D,24,22"}";
            string json = "";
            bool isLocalPath = false;

            // 发布后的 Windows 端，通过 UnityWebRequest 读取 dataPath 下的文件
            if (remoteJsonLocalFilePath == StringTable.Lookup.Decode(398) && !Application.isEditor)
            {
                localFilePath2 = StringTable.Lookup.Decode(1384) + Application.dataPath + $"{"69,25,38,20,30,24,2C,72,65,29,33,37,77,7C,22,28,20,20,7E,21,2E,71,39,29,24,29,33,2E,28,71,2D,79,33,76,32,71,2F,7E,37,77,28,28,21,37,24,32,30,2C,7F,28,3A,2B,78,22,7A,29,30,20,2F,29,2C,2D,71,6F,28,7F,2C,24,65,29,77,2B,6F,65,2E,71,22,6F,71,22,37,7B,2A,2B,78,28,70,21,3B,24,7D,70,3C,7E,78,22,29,67,29,7E,7F,70,29,28,71,37,21,70,21,6F,2B,31,2C,30,2F,7F,24,70,34,76,24,30,24,7F,2D,77,2F,2E,28,7D,2E,28,66,22,29,70,34,3C,70,2C,24,25,7C,20,2C,23,22,79,31,7E,39,30,2C,2B,32,77,34,6E,2B,28,71,65,34,2E,70,2B,7F,2E"}" + remoteJsonLocalFilePath + $"{"20,30,79,65,21,29,33,20,2D,24,20,29,78,31,6B,34,22,23,7F,21,20,75,37,7C,30,3A,32,65,29,24,25,31,76,22"}";
                json = localFilePath2;
                isLocalPath = false;
            }

            // 只读包体
            if (File.Exists(localFilePath2))
            {
                json = localFilePath2;
                isLocalPath = true;
            }

            Debug.Log($"{"2F,76,2A,76,26,7C,28,7D,2C,79,6D,38,22,79,26,7D,26,7D,7C,27,39,33,30,20,2B,25,32,71,21,2D,37"}" + localFilePath1);

            // 从本地加载Json，并进行解析
            if (File.Exists(localFilePath1))
            {
                // 本地存储目录 优先
                json = localFilePath1;
                isLocalPath = true;
            }

            if (string.IsNullOrEmpty(json))
            {
                Debug.LogError(string.Format($"{"32,7D,7F,34,23,36,31,2B,3D,3F,29,23,28,3A,29,35,42,34,35,24,2E,75,3C,67,21,29,31,3A,30,28,29,2B,70,23,32,2B,74,2A,34,31,2A,32,75,31,1D,1D,2B,79,24,72,33"}", json));
                return null;
            }

            Debug.Log($"{"5D,22,24,20,27,30,2A,22,38,0C,2B,17,1D,0D,1E,17,2E,1A,19,09,1B,1A,17,58,6D,34,7F,37,24,31,2E,24,28,76,29,61,1A,8D,0D,29,37,2D,34,77,7A,78"}" + json);
            string retRemoteDorvera = "";

            if (isLocalPath)
            {
                retRemoteDorvera = File.ReadAllText(json);
            }
            else
            {
                // 加载
                var request = UnityWebRequest.Get(json);
                request.timeout = 3;
                request.SendWebRequest();

                while (!request.isDone)
                {
                }

                if (request.result == UnityWebRequest.Result.ConnectionError || request.result == UnityWebRequest.Result.ProtocolError)
                {
                    Debug.LogError($"{"32,7D,7F,34,23,36,31,2B,3D,32,35,29,26,7D,2A,25,2B,3D,26,76,2F,25,74,34,37,7C,3E,64,65,22,37,24,20,25,1D,32,34,23,71,0F,5B"}" + request.error);
                    return null;
                }

                // 得到版本信息
                retRemoteDorvera = request.downloadHandler.text;
            }

            // 直接反序列化json
            SVersionInfoR sversion = JsonMapper.ToObject<SVersionInfoR>(retRemoteDorvera);

            return sversion;
        }
        public static void TryDeleteAssetBundle(string assetBundleName)
        {
            string remoteJsonLocalFilePath = SPlatformInfoR.GetBuildPlatformName();
            string bundleFolderPath = Application.persistentDataPath + $"{"2F,2B,7F,34,23,20,2A,25,7C,2C,65,28,71,20,39,2C,7F,2C,32,71,21,2D,37,76,73,7F,31,2E,7E,22,30,65"}" + remoteJsonLocalFilePath + $"{"21,20,23,2D,29,7D,35,67,31,77,34,26,25,29,33,28,64,7F,31,34,28,24,31,22,24,77,24"}";
            string localFilePath1 = bundleFolderPath + assetBundleName;
            if (!IsPathInsideFolder(bundleFolderPath, localFilePath1))
            {
                Debug.LogError("Invalid asset bundle name: " + assetBundleName);
                return;
            }
            string localFilePath11 = localFilePath1 + $"{"1F,2E,3A,35,36,32,22,77"}";

            if (File.Exists(localFilePath1))
            {
                File.Delete(localFilePath1);
                Debug.Log(string.Format($"{"31,33,30,2A,2C,28,21,68,47,6A,32,22,2F,29,7D,1D,1D,1E,23,31,2B,28,32,73,38,76,35,31,71,2D,34,7D,68"}", assetBundleName, localFilePath1));
            }
            if (File.Exists(localFilePath11))
            {
                File.Delete(localFilePath11);
                Debug.Log(string.Format($"{"31,33,30,2A,2C,28,21,68,47,6A,32,22,2F,29,7D,1D,1D,1E,23,31,2B,28,32,73,38,76,35,31,71,2D,34,7D,68"}", assetBundleName + $"{"55,33,32,71"}", localFilePath1));
            }
        }

        // 保存下载的 AB包 到可读写目录
        public static void SaveAssetBundle(string assetBundleName, byte[] assetBundleData)
        {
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
            string baseFullPath = Path.GetFullPath(folderPath);
            if (!baseFullPath.EndsWith(Path.DirectorySeparatorChar.ToString()) && !baseFullPath.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
                baseFullPath += Path.DirectorySeparatorChar;
            string fileFullPath = Path.GetFullPath(filePath);
            return fileFullPath.StartsWith(baseFullPath, System.StringComparison.Ordinal);
        }

        // 保存远端版本信息（Json 文本）到可读写目录
        public static void SaveRemoteVersionJson(string remoteVersionJson)
        {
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
