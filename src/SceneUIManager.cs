/*
 * Creates one UI root with a UIPanel that survives scene loads; later Init calls reuse it.
 */
using UnityEngine;

public class SceneUIManager :Singleton<SceneUIManager>
{
	/// <summary>
	/// 所有界面都放到启动场景中,加载新场景的时候可以继续保留界面.
	/// </summary>
	public GameObject UIRoot;

	public SceneUIManager()
	{

	}

	public void Init()
	{
		if (UIRoot == null)
		{
			// 创建游戏UI Manager.
			UIRoot = new GameObject("SceneUIRoot");
			UIRoot.AddComponent<UIPanel>();
			Object.DontDestroyOnLoad(UIRoot);
		}
	}
}
