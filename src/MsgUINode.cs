//----------------------------------------------
//        严禁修改本文件
//----------------------------------------------
using UnityEngine;

public class MsgUINode : BaseNodeMap {

    private UIRefrence m_UIRefrence = null;
    private Transform rootTrans = null;
    public GameObject GameObj_ClientVersionTxt = null;
    public UILabel Label_ClientVersionTxt = null;
    public UILabel Label_Loading = null;
    public UISprite Sprite_LoadingAnim = null;
    public UILabel Label_WaitLoading = null;
    public UISprite Sprite_WaitLoadingAnim = null;
    /// <summary>
    /// Read-only from outside, because the private setter does nothing. It returns the transform
    /// stored by InitListen and stays null until InitListen receives a non-null transform.
    /// </summary>
    public Transform RootTrans {
        get { return rootTrans; }
        private set { }
    }

    /// <summary>
    /// Stores the root for RootTrans and fetches six widgets by keys equal to their field names. No
    /// event ID constants are declared because this node registers no buttons.
    /// </summary>
    public void InitListen(Transform rootTrans) {
        if (rootTrans != null) {
            this.rootTrans = rootTrans;
            m_UIRefrence = rootTrans.GetComponent<UIRefrence>();
            GameObj_ClientVersionTxt = m_UIRefrence.GetRefrence<GameObject>("GameObj_ClientVersionTxt");
            Label_ClientVersionTxt = m_UIRefrence.GetRefrence<UILabel>("Label_ClientVersionTxt");
            Label_Loading = m_UIRefrence.GetRefrence<UILabel>("Label_Loading");
            Sprite_LoadingAnim = m_UIRefrence.GetRefrence<UISprite>("Sprite_LoadingAnim");
            Label_WaitLoading = m_UIRefrence.GetRefrence<UILabel>("Label_WaitLoading");
            Sprite_WaitLoadingAnim = m_UIRefrence.GetRefrence<UISprite>("Sprite_WaitLoadingAnim");
        }
        RegButtonEvent();
    }

    /// <summary>
    /// Has no buttons to register, so the RegButtonEvent call at the end of InitListen changes
    /// nothing here.
    /// </summary>
    private void RegButtonEvent() {

    }
}
