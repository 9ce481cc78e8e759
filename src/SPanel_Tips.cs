/*
 * Shows a modal prompt panel with a title, a message and Yes/No buttons, each of which hides the
 * panel and runs the callback supplied to ShowTips. UI_Awake looks up the panel under the
 * "_SUIMgr" object and hides it, and the base class's Start then writes placeholder texts and
 * binds both buttons. ShowTips must be called after Awake, since it uses the looked-up objects; if
 * it runs before Start, UI_RefreshInfo overwrites the texts it set.
 */
using LitJson;
using System;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

namespace AlvoVel
{
    /// <summary>
    /// 弹窗提示
    /// </summary>
    public class SUIPanelTips : SUIObjectBase
    {
        GameObject tipsTittle;
        GameObject tipsContent;

        /// <summary>
        /// Callbacks are held until the matching button is pressed, and ShowTips replaces both of
        /// them on every call.
        /// </summary>
        System.Action yesAction;
        System.Action noAction;

        public override void UI_Awake()
        {
            Debug.Log("Tips Awake");
            GameObject panelRoot = GameObject.Find("_SUIMgr");
            _rootPanel = panelRoot.transform.Find("Mask_Tips").gameObject;

            tipsTittle = GetSubUI("Text_Tittle");
            tipsContent = GetSubUI("Text_Content");

            _rootPanel.SetActive(false);
        }

        public override void UI_Start()
        {
        }

        // 刷新提示界面
        public override void UI_RefreshInfo()
        {
            tipsTittle.GetComponent<Text>().text = "两种";
            tipsContent.GetComponent<Text>().text = "多种";
        }

        public override void UI_BindTouchEvent()
        {
            BindButtonClick("Button_Yes", DoButtonClicked_Yes);
            BindButtonClick("Button_No", DoButtonClicked_No);
        }

        private void DoButtonClicked_Yes(GameObject gameObject)
        {
            Debug.Log("Tips Yes Button Clicked");
            _rootPanel.SetActive(false);
            if (yesAction != null)
            {
                // The field is cleared before the call so that a callback which opens another
                // prompt through ShowTips keeps its new callback. The other button's callback
                // stays stored until ShowTips replaces it.
                System.Action action = yesAction;
                yesAction = null;
                action();
            }

        }

        private void DoButtonClicked_No(GameObject gameObject)
        {
            Debug.Log("Tips No Button Clicked");
            _rootPanel.SetActive(false);
            if (noAction != null)
            {
                System.Action action = noAction;
                noAction = null;
                action();
            }
        }

        /// <summary>
        /// 显示提示界面
        /// </summary>
        public void ShowTips(string tipsTitle, string tipsInfo, System.Action yesAction, System.Action noAction)
        {
            _rootPanel.SetActive(true);
            
            tipsTittle.GetComponent<Text>().text = tipsTitle;
            tipsContent.GetComponent<Text>().text = tipsInfo;

            this.yesAction = yesAction;
            this.noAction = noAction;

            
        }
    }
}
