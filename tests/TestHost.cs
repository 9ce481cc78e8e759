using System;
using System.IO;
using UnityEngine;
using Xunit;

// 静态状态（替身的场景、事件表、缓存）与控制台输出是全局的：测试依次运行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlvoVel.Tests
{
    // 测试中担当 Unity 主机的一方
    internal static class TestHost
    {
        internal static GameObject Child(GameObject parent, string name)
        {
            // Parented by transform, so the child can be found by path under parent, as
            // "Group/Button" is.
            GameObject child = new GameObject(name);
            child.transform.SetParent(parent.transform);
            return child;
        }

        internal static string NewFolder()
        {
            // A Guid in "N" form makes every folder new; these folders are not deleted here.
            string folder = Path.Combine(Path.GetTempPath(), "alvovel-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        // 运行 action，返回 Debug.LogError 写出的内容
        internal static string Errors(Action action)
        {
            TextWriter saved = Console.Error;
            StringWriter errors = new StringWriter();
            Console.SetError(errors);
            try
            {
                action();
            }
            finally
            {
                // Restored in finally, so a failing assertion inside action does not leave
                // Console.Error redirected.
                Console.SetError(saved);
            }
            return errors.ToString();
        }
    }
}
