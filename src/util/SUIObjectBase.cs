/*
 * Base for UI panels that forwards Unity's lifecycle messages to overridable UI_ hooks and helps
 * subclasses find child objects and attach button handlers. Subclasses must assign _rootPanel in
 * UI_Awake, because GetSubUI and BindButtonClick search beneath it and run later.
 */
using UnityEngine;
using UnityEngine.UI;

namespace AlvoVel
{
    /// <summary>
    /// SUIObject基类
    /// 可以自动绑定按钮的点击方法
    /// 也可以进行自定义绑定，设置按钮的名称
    /// 子类在继承UI_BindTouchEvent时：
    /// 1、重写UI_BindTouchEvent方法，添加UI物体监听事件，可自定义物体名称
    /// 2、自定义click事件处理方法
    /// </summary>
    public class SUIObjectBase : MonoBehaviour
    {
        public delegate void ClickDelegate(GameObject buttonObject);

        //面板
        public GameObject _rootPanel;

        private void Awake()
        {
            UI_Awake();
        }

        private void Start()
        {
            // Within Start, the order is setup, event registration, refreshing the displayed data,
            // then button binding.
            UI_Start();
            UI_RegisterEvent();
            UI_RefreshInfo();
            UI_BindTouchEvent();
        }

        private void Update()
        {
            UI_Update();
        }

        private void OnDestroy()
        {
            // Events are unregistered before the subclass's own cleanup runs.
            UI_UnregisterEvent();
            UI_OnDestroy();
        }

        //获取子UI物体
        public GameObject GetSubUI(string subUIName)
        {
            // Transform.Find returns null for an unknown path, so a misspelled name throws here
            // instead of returning null.
            return _rootPanel.transform.Find(subUIName).gameObject;
        }

        /// <summary>
        /// 绑定按钮点击函数
        /// </summary>
        public void BindButtonClick(string gameObjectPathName, ClickDelegate clickFunc)
        {
            GameObject gameObjectButton = _rootPanel.transform.Find(gameObjectPathName).gameObject;
            Button btnTargeted = gameObjectButton.GetComponent<Button>();
            // The listener captures the button object and passes it to the handler. Each call adds
            // another listener, so binding the same button twice runs the handler twice.
            btnTargeted.onClick.AddListener( 
                () => { 
                    clickFunc(gameObjectButton);
                }
            );                     
        }

        public void BindButtonClick(GameObject buttonObject, ClickDelegate clickFunc)
        {
            Button btnTargeted = buttonObject.GetComponent<Button>();
            btnTargeted.onClick.AddListener(
                () => {
                    clickFunc(buttonObject);
                }
            );
        }

        /// <summary>
        /// 生命周期
        /// </summary>
        public virtual void UI_Awake() { }
        public virtual void UI_Start() { }
        public virtual void UI_Update() { }
        public virtual void UI_OnDestroy() { }
        public virtual void UI_RegisterEvent() { }
        public virtual void UI_UnregisterEvent() { }
        public virtual void UI_RefreshInfo() { }
        public virtual void UI_BindTouchEvent() { }

     
    }
}
