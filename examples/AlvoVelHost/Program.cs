using System;
using System.ComponentModel;
using System.IO;
using AlvoVel;
using UnityEngine;
using UnityEngine.UI;

namespace AlvoVelHost
{
    // 游戏主机的一方：设置替身的数据路径，搭建两个面板查找的场景物体，运行生命周期，
    // 再像游戏的其他脚本那样调用面板、事件总线、热更新与许可证校验，并打印结果。
    // 用法：AlvoVelHost <数据目录> <AB包目录> <版本文件> <资源路径> <提示文字>
    [LicenseProvider("LicenseValidation.FileLicenseProvider, AlvoVel")]
    internal class LicensedGame
    {
    }

    internal static class Program
    {
        private static int Main(string[] args)
        {
            // All five arguments are required; exit code 2 marks a usage error and 0 a completed
            // run.
            if (args.Length < 5)
            {
                Console.Error.WriteLine("usage: AlvoVelHost <data-folder> <bundle-folder> <version-file> <resource-path> <tip-text>");
                return 2;
            }

            // IsValid only reports. Validate runs the provider again and throws LicenseException
            // with its message, which is printed so the run goes on without a licence.
            Console.WriteLine("licence: " + (LicenseManager.IsValid(typeof(LicensedGame)) ? "valid" : "refused"));
            try
            {
                LicenseManager.Validate(typeof(LicensedGame));
            }
            catch (LicenseException e)
            {
                Console.WriteLine("licence refused: " + e.Message);
            }

            // Every path the resource manager builds starts from these values, so they must be set
            // before its first call.
            string data = Path.GetFullPath(args[0]);
            Application.persistentDataPath = Path.Combine(data, "persistent");
            Application.streamingAssetsPath = Path.Combine(data, "StreamingAssets");
            Application.dataPath = Path.Combine(data, "Data");
            Application.platform = RuntimePlatform.WindowsPlayer;

            // The object names below must match the ones the panels look up under this root.
            GameObject manager = new GameObject("_SUIMgr");
            GameObject tips = Child(manager, "Mask_Tips");
            Child(tips, "Text_Tittle").AddComponent<Text>();
            Child(tips, "Text_Content").AddComponent<Text>();
            Child(tips, "Button_Yes").AddComponent<Button>();
            Child(tips, "Button_No").AddComponent<Button>();
            GameObject blank = Child(manager, "Panel_Blank");
            Child(blank, "Text_Tips").AddComponent<Text>();
            Child(blank, "Image_Bottom").AddComponent<Image>();

            SUIPanelUpdate update = manager.AddComponent<SUIPanelUpdate>();
            SUIPanelTips panelTips = manager.AddComponent<SUIPanelTips>();
            MonoBehaviour.RunFrame();

            SEventManager.RegisterEvent(SEventManager.EVENT.BEGIN, (ev, eventArgs) => Console.WriteLine("event " + ev + ": " + string.Join(" ", eventArgs)));
            SEventManager.FireEvent(SEventManager.EVENT.BEGIN, args[3], args[4]);

            // The trailing separator lets Substring yield a relative bundle name, e.g.
            // "/d/ab/ui/x.spm" under "/d/ab/" gives "ui/x.spm"; backslashes become '/' for Windows
            // paths.
            string bundles = Path.GetFullPath(args[1]).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            foreach (string file in Directory.GetFiles(bundles, "*", SearchOption.AllDirectories))
                SResourceManagerR.SaveAssetBundle(file.Substring(bundles.Length).Replace('\\', '/'), File.ReadAllBytes(file));
            // Written to the persistent folder, which GetLocalVersionInfo prefers, so the next
            // line reads this file back.
            SResourceManagerR.SaveRemoteVersionJson(File.ReadAllText(args[2]));
            SVersionInfoR version = SResourceManagerR.GetLocalVersionInfo();
            Console.WriteLine("version: " + version.version + ", files: " + version.fileCount);

            UnityEngine.Object asset = SResourceManagerR.LoadResource(args[3]);
            Console.WriteLine("resource " + args[3] + ": " + (asset is TextAsset ? ((TextAsset)asset).text : "null"));

            update.SetUpdateInfo(args[4]);
            update.SetProgressPercent(1.5f);
            Console.WriteLine("update panel: " + blank.transform.Find("Text_Tips").gameObject.GetComponent<Text>().text + ", progress " + blank.transform.Find("Image_Bottom").gameObject.GetComponent<Image>().fillAmount);

            panelTips.ShowTips("AlvoVel", args[4], () => Console.WriteLine("tips: yes"), () => Console.WriteLine("tips: no"));
            // Invokes the Yes listener directly, as a click would; the next line prints whether
            // the tips object is still active.
            tips.transform.Find("Button_Yes").gameObject.GetComponent<Button>().onClick.Invoke();
            Console.WriteLine("tips shown after click: " + tips.activeSelf);

            UnityEngine.Object.Destroy(manager);
            return 0;
        }

        private static GameObject Child(GameObject parent, string name)
        {
            GameObject child = new GameObject(name);
            child.transform.SetParent(parent.transform);
            return child;
        }
    }
}
