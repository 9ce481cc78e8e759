/*
 * Shared constants for the asset bundle setup: the resource folder name, the bundle file
 * extension, the version file name and an editor load switch.
 */
using UnityEngine;
 

namespace AlvoVel
{
    public class AlvoVelDefR
    {
        public const bool isLoadAssetsBundleOnEditor = false;

        /// <summary>
        /// 资源文件夹名称
        /// </summary>
        public const string ResourceDir = "BundleResource";

        /// <summary>
        /// AssetBundle的拓展名称
        /// </summary>
        public const string AssetsBundleExtName = ".s";

        /// <summary>
        /// 版本文件
        /// </summary>
        public const string VersionFileName = "version.json";
    }
}
