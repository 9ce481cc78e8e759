using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace AlvoVel.Tests
{
    public class UiTests
    {
        [Fact]
        public void TipsDialogShowsAndClicksYesOnce()
        {
            GameObject manager = new GameObject("_SUIMgr");
            GameObject mask = TestHost.Child(manager, "Mask_Tips");
            Text title = TestHost.Child(mask, "Text_Tittle").AddComponent<Text>();
            Text content = TestHost.Child(mask, "Text_Content").AddComponent<Text>();
            Button yes = TestHost.Child(mask, "Button_Yes").AddComponent<Button>();
            TestHost.Child(mask, "Button_No").AddComponent<Button>();
            SUIPanelTips tips = manager.AddComponent<SUIPanelTips>();
            Assert.False(mask.activeSelf);

            MonoBehaviour.RunFrame();
            Assert.Equal("两种", title.text);
            Assert.Equal("多种", content.text);

            int yesCalls = 0;
            tips.ShowTips("Title", "Text", () => yesCalls++, () => { });
            Assert.True(mask.activeSelf);
            Assert.Equal("Title", title.text);
            yes.onClick.Invoke();
            yes.onClick.Invoke();
            Assert.False(mask.activeSelf);
            Assert.Equal(1, yesCalls);
            Object.Destroy(manager);
        }
    }
}
