/*
 * Path, size and speed helpers used by the resource manager, plus two data classes that LitJson
 * maps to and from the version JSON: a version holds a number, a file count and a list of entries
 * with name, hash and size.
 */
using System;
using System.IO;

namespace AlvoVel
{
    // 工具库文件
    public class SToolFunctionR
    {
        // 获取文件的大小 - 单位 : Byte
        public static long GetFileSize(string fileFullPath)
        {
            FileInfo fileInfo = new FileInfo(fileFullPath);
            return fileInfo.Length;
        }

        // 获取文件所在的目录路径（去掉文件名）
        public static string GetAssetBundleFullPath(string abFullNameWithPath)
        {

            // Only '/' is treated as a separator. Example: "a/b/c.spm" gives "a/b/", and a path
            // without '/' gives "".
            string[] strArray = abFullNameWithPath.Split('/');
            string filename = strArray[strArray.Length - 1];
            return abFullNameWithPath.Substring(0, abFullNameWithPath.Length - filename.Length);
        }

        // 获取下载速度
        // 24_KB/s
        public static string GetDownloadSpeed(float alreadyDownloadBytes, float downloadTime)
        {
            //计算下载速度
            float speed = alreadyDownloadBytes / downloadTime;
            string unit = "B/s";

            // Each step divides by 1024 only while at least one whole unit remains. Example:
            // 3,000,000 bytes in 2 s is 1,500,000 B/s, then 1464.84 KB/s, then 1.43 MB/s, giving
            // "1.43_MB/s".
            if (Math.Floor(speed / 1024) > 0)
            {
                speed /= 1024;
                unit = "KB/s";
            }

            if (Math.Floor(speed / 1024) > 0)
            {
                speed /= 1024;
                unit = "MB/s";
            }

            //保留2位小数
            speed = (float)Math.Round(speed, 2);

            return speed.ToString() + "_" + unit;
        }
        // 确保这个路径是存在的
        public static void MakeSurePathExisted(string path)
        {
            if (Directory.Exists(path))
                return;

            // CreateDirectory also creates any missing parent folders.
            Directory.CreateDirectory(path);
        }
    }

    // 填充FileInfo文件信息类
    public class SFileInfoR
    {
        private string _fileName;
        private string _hashInfo;
        private long _fileSize;

        public string fileName { get => _fileName; set => _fileName = value; }
        public string hashInfo { get => _hashInfo; set => _hashInfo = value; }
        public long fileSize { get => _fileSize; set => _fileSize = value; }
    }

    // 版本信息类
    public class SVersionInfoR
    {
        /// <summary>
        /// Public properties over these fields are what LitJson reads and writes.
        /// </summary>
        private int _version;
        private int _fileCount;
        private System.Collections.Generic.List<SFileInfoR> _fileInfo;

        public int version { get => _version; set => _version = value; }
        public int fileCount { get => _fileCount; set => _fileCount = value; }
        public System.Collections.Generic.List<SFileInfoR> fileInfo { get => _fileInfo; set => _fileInfo = value; }
    }
}
