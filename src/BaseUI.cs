/*
 * Base panel component: Open, Close and InfoUpdate call virtual hooks that subclasses override,
 * while Show and Hide switch the GameObject on and off. Open first runs OnOpen, which shows the
 * panel by default, and then plays any attached UIPlayTween.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class BaseUI : MonoBehaviour
{
    public enum EUIType
    {
        MessageUI,
        PromptUI,
        MessageNoBackUI,
        TipUI
    }
    protected UIRefrence mUIRefrence;
    public EUIType uiType;
    public bool IsDestroy = false;
    private void Awake()
    {
        // The reference is cached before OnAwake runs, so subclass setup can already use it.
        mUIRefrence = GetComponent<UIRefrence>();
        OnAwake();
    }

    protected IEnumerator Play()
    {
        UIPlayTween Play = GetComponent<UIPlayTween>();
        if (Play == null)
            yield break;

        // The tween starts one fixed update after the panel is opened.
        yield return new WaitForFixedUpdate();

        Play.Play(true);
    }

    public void Open()
    {
        OnOpen();
        // Unity cannot start a coroutine on an inactive object, so if an OnOpen override keeps the
        // panel hidden, the tween is skipped.
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine(Play());
        }
    }
    public void Close()
    {
        OnClose();
    }

    public void InfoUpdate(message.MsgType method)
    {
        OnInfoUpdate(method);
    }

    public void Show()
    {
        if (gameObject != null)
        {
            gameObject.SetActive(true);
        }
    }

    public void Hide()
    {
        if (gameObject != null)
        {
            gameObject.SetActive(false);
        }
    }

    public bool IsOpen
    {
        get
        {
            // This uses activeSelf, so a panel under an inactive parent still counts as open.
            return gameObject.activeSelf;
        }
    }

    protected virtual void OnAwake()
    {
    }
    protected virtual void OnOpen()
    {
        Show();
    }
    protected virtual void OnClose()
    {
    }
    protected virtual void OnInfoUpdate(message.MsgType method)
    {

    }

    public virtual void OnDestroy()
    {
        StopAllCoroutines();
    }

    public void RunCoroutine(IEnumerator func)
    {
        // The coroutine is dropped without any error when the object is inactive in the hierarchy.
        if (!gameObject.activeInHierarchy)
            return;
        StartCoroutine(func);
    }
}
