using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace AlvoVel.Tests
{
    public class UiTests : System.IDisposable
    {
        private readonly List<GameObject> made = new List<GameObject>();

        // 失败的测试也不把物体留在场景里
        public void Dispose()
        {
            made.ForEach(Object.Destroy);
        }

        private GameObject Root(string name)
        {
            GameObject root = new GameObject(name);
            made.Add(root);
            return root;
        }

        [Fact]
        public void TipsDialogShowsAndClicksYesOnce()
        {
            // The panels find their parts by these exact names, spelled as written, under
            // "_SUIMgr".
            GameObject manager = Root("_SUIMgr");
            GameObject mask = TestHost.Child(manager, "Mask_Tips");
            Text title = TestHost.Child(mask, "Text_Tittle").AddComponent<Text>();
            Text content = TestHost.Child(mask, "Text_Content").AddComponent<Text>();
            Button yes = TestHost.Child(mask, "Button_Yes").AddComponent<Button>();
            TestHost.Child(mask, "Button_No").AddComponent<Button>();
            SUIPanelTips tips = manager.AddComponent<SUIPanelTips>();
            // The dialog starts hidden before any frame runs.
            Assert.False(mask.activeSelf);

            // The first frame's Start writes the initial title and content.
            MonoBehaviour.RunFrame();
            Assert.Equal("两种", title.text);
            Assert.Equal("多种", content.text);

            int yesCalls = 0;
            tips.ShowTips("Title", "Text", () => yesCalls++, () => { });
            Assert.True(mask.activeSelf);
            Assert.Equal("Title", title.text);
            yes.onClick.Invoke();
            // Once hidden, a second click must not call yes again.
            yes.onClick.Invoke();
            Assert.False(mask.activeSelf);
            Assert.Equal(1, yesCalls);

            // Yes 回调中再次弹窗：新弹窗的 Yes 仍然有效
            int secondCalls = 0;
            tips.ShowTips("First", "Text", () => tips.ShowTips("Second", "Text", () => secondCalls++, () => { }), () => { });
            yes.onClick.Invoke();
            Assert.True(mask.activeSelf);
            Assert.Equal("Second", title.text);
            yes.onClick.Invoke();
            Assert.Equal(1, secondCalls);
        }

        [Fact]
        public void TipsDialogNoHidesAndCallsNoOnce()
        {
            GameObject manager = Root("_SUIMgr");
            GameObject mask = TestHost.Child(manager, "Mask_Tips");
            TestHost.Child(mask, "Text_Tittle").AddComponent<Text>();
            TestHost.Child(mask, "Text_Content").AddComponent<Text>();
            TestHost.Child(mask, "Button_Yes").AddComponent<Button>();
            Button no = TestHost.Child(mask, "Button_No").AddComponent<Button>();
            SUIPanelTips tips = manager.AddComponent<SUIPanelTips>();
            MonoBehaviour.RunFrame();

            int yesCalls = 0, noCalls = 0;
            tips.ShowTips("T", "I", () => yesCalls++, () => noCalls++);
            no.onClick.Invoke();
            // A second click after hiding must not call no again.
            no.onClick.Invoke();
            Assert.False(mask.activeSelf);
            Assert.Equal(1, noCalls);
            Assert.Equal(0, yesCalls);
        }

        [Theory]
        [InlineData(-0.5f, 0f)]
        [InlineData(0.25f, 0.25f)]
        [InlineData(1.5f, 1f)]
        public void UpdatePanelClampsProgressIntoBottomImage(float percent, float expected)
        {
            GameObject manager = Root("_SUIMgr");
            GameObject blank = TestHost.Child(manager, "Panel_Blank");
            TestHost.Child(blank, "Text_Tips").AddComponent<Text>();
            Image bottom = TestHost.Child(blank, "Image_Bottom").AddComponent<Image>();
            // No frame is run: the setter works right after AddComponent.
            manager.AddComponent<SUIPanelUpdate>().SetProgressPercent(percent);
            Assert.Equal(expected, bottom.fillAmount);
        }

        [Fact]
        public void UpdatePanelShowsInfoInTipsText()
        {
            GameObject manager = Root("_SUIMgr");
            GameObject blank = TestHost.Child(manager, "Panel_Blank");
            Text tips = TestHost.Child(blank, "Text_Tips").AddComponent<Text>();
            TestHost.Child(blank, "Image_Bottom").AddComponent<Image>();
            manager.AddComponent<SUIPanelUpdate>().SetUpdateInfo("Downloading");
            Assert.Equal("Downloading", tips.text);
        }

        private class RecordingPanel : SUIObjectBase
        {
            internal readonly List<string> Calls = new List<string>();
            public override void UI_Awake() { Calls.Add("Awake"); }
            public override void UI_Start() { Calls.Add("Start"); }
            public override void UI_RegisterEvent() { Calls.Add("Register"); }
            public override void UI_RefreshInfo() { Calls.Add("Refresh"); }
            public override void UI_BindTouchEvent() { Calls.Add("Bind"); }
            public override void UI_Update() { Calls.Add("Update"); }
            public override void UI_UnregisterEvent() { Calls.Add("Unregister"); }
            public override void UI_OnDestroy() { Calls.Add("Destroy"); }
        }

        [Fact]
        public void UiBaseRunsLifecycleHooksInOrder()
        {
            GameObject host = Root("Host");
            RecordingPanel panel = host.AddComponent<RecordingPanel>();
            // Only Awake runs on AddComponent; the other start hooks wait for the first frame.
            Assert.Equal(new[] { "Awake" }, panel.Calls);
            MonoBehaviour.RunFrame();
            // Start, Register, Refresh and Bind run once, in that order, before the first Update.
            Assert.Equal(new[] { "Awake", "Start", "Register", "Refresh", "Bind", "Update" }, panel.Calls);
            panel.Calls.Clear();
            MonoBehaviour.RunFrame();
            Assert.Equal(new[] { "Update" }, panel.Calls);
            panel.Calls.Clear();
            Object.Destroy(host);
            // Destroy runs Unregister then Destroy at once, with no frame run after it.
            Assert.Equal(new[] { "Unregister", "Destroy" }, panel.Calls);
        }

        [Fact]
        public void UiBaseBindsClicksByPathAndByObject()
        {
            GameObject root = Root("Root");
            GameObject byPath = TestHost.Child(TestHost.Child(root, "Group"), "Button");
            GameObject byObject = TestHost.Child(root, "Other");
            byPath.AddComponent<Button>();
            byObject.AddComponent<Button>();
            SUIObjectBase panel = root.AddComponent<SUIObjectBase>();
            // Set by hand, since "Group/Button" is looked up under _rootPanel.
            panel._rootPanel = root;
            List<GameObject> clicked = new List<GameObject>();
            panel.BindButtonClick("Group/Button", clicked.Add);
            panel.BindButtonClick(byObject, clicked.Add);

            byPath.GetComponent<Button>().onClick.Invoke();
            byObject.GetComponent<Button>().onClick.Invoke();
            // Each callback gets the clicked object, in click order.
            Assert.Equal(new[] { byPath, byObject }, clicked);
        }
    }
}
