/*
 * Drives a loading screen. UI_Awake finds the "Panel_Blank" panel under "_SUIMgr", along with its
 * tips text and bottom image, and callers then push a status message and a progress value into
 * them.
 */
using LitJson;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

namespace AlvoVel
{
    /// <summary>
    /// 更新界面
    /// </summary>
    public class SUIPanelUpdate : SUIObjectBase
    {
        //提示框
        GameObject updateTips;
        GameObject progressBar;
     
        public override void UI_Awake()
        {
            Debug.Log("PanelUpdateAwake");
            GameObject panelRoot = GameObject.Find("_SUIMgr");
            _rootPanel = panelRoot.transform.Find("Panel_Blank").gameObject;
            updateTips = _rootPanel.transform.Find("Text_Tips").gameObject;
            progressBar = _rootPanel.transform.Find("Image_Bottom").gameObject;
           
        }

        public override void UI_Start()
        {
            Debug.Log("PanelUpdateStart");
        }

     
        public void SetProgressPercent(float percent)
        {
            // Clamps the value to the range 0 to 1 before it reaches fillAmount, so 1.3 shows as 1
            // and -0.2 shows as 0.
            if (percent <= 0)
                percent = 0;
            if (percent >= 1)
                percent = 1;

            progressBar.GetComponent<Image>().fillAmount = percent;
        }


        public void SetUpdateInfo(string information)
        {
            updateTips.GetComponent<Text>().text = information;
        }
    }
}
