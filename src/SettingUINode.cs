/*
 * Binds a settings panel with two sub-pages. InitListen reads the UIRefrence on the root and
 * initializes the account and game setting child nodes from the transforms of their referenced
 * objects, storing those objects too. It then fetches two page toggles with their labels and
 * registers a close button.
 */
using UnityEngine;
public class SettingUINode : BaseNodeMap
{
    public const string Button_Close = "UserGameSetting_Button_Close";
    
    private UIRefrence m_UIRefrence;

    /// <summary>
    /// Both child nodes exist from construction, so InitListen can call into them without a null
    /// check.
    /// </summary>
    public  UserAccountSettingUINode UI_UserAccountSetting = new UserAccountSettingUINode();
    public GameObject Obj_UI_UserAccountSetting;
    public  UserGameSettingUINode UI_UserGameSetting = new UserGameSettingUINode();
    public GameObject Obj_UI_UserGameSetting;
    /// <summary>
    /// Each page toggle has a separate label field, and both are fetched by keys equal to the field
    /// names.
    /// </summary>
    public UIToggle Toggle_FirstPage;
    public UILabel Label_FirstPage;
    public UIToggle Toggle_SecondPage;
    public UILabel Label_SecondPage;
    public GiantUIButton m_Button_Close;
    
    private Transform rootTrans;
    public Transform RootTrans
    {
        get { return rootTrans; }
        private set { }
    }
    
    public void InitListen(Transform rootTrans)
    {
        if (rootTrans != null)
        {
            this.rootTrans = rootTrans;
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
    
            UI_UserAccountSetting.InitListen( m_UIRefrence.GetRefrence<GameObject>("UI_UserAccountSetting").transform);
            Obj_UI_UserAccountSetting=m_UIRefrence.GetRefrence<GameObject>("UI_UserAccountSetting");
            UI_UserGameSetting.InitListen( m_UIRefrence.GetRefrence<GameObject>("UI_UserGameSetting").transform);
            Obj_UI_UserGameSetting=m_UIRefrence.GetRefrence<GameObject>("UI_UserGameSetting");
    
             Toggle_FirstPage = m_UIRefrence.GetRefrence<UIToggle>("Toggle_FirstPage");
             Label_FirstPage = m_UIRefrence.GetRefrence<UILabel>("Label_FirstPage");
             Toggle_SecondPage = m_UIRefrence.GetRefrence<UIToggle>("Toggle_SecondPage");
             Label_SecondPage = m_UIRefrence.GetRefrence<UILabel>("Label_SecondPage");
        }
        RegButtonEvent();
            }
    
    private void RegButtonEvent()
    {
         // Registered under the identifier UserGameSetting_Button_Close, from the key
         // Button_Close.
         m_Button_Close= RegButton(m_UIRefrence.GetRefrence<GameObject>("Button_Close"), Button_Close, string.Empty);
         }
}
