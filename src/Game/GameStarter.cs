/*
 * Bootstraps on Awake by storing the static instance, initializing UnityAITookit and adding
 * GameUpdater, and uninitializes UnityAITookit on destroy. InitMatch creates the container that
 * Ball.CreateBall parents under. EndMatch resets the players and destroys that container together
 * with its children.
 */
namespace Game
{
	using UnityEngine;
	using EvveMex;

	internal class GameStarter : MonoBehaviour
	{
		private static GameStarter _instance;

		private GameObject _matchContainer;

		public static GameStarter instance => _instance;

		private void Awake()
		{
			_instance = this;
			UnityAITookit.Init();
			gameObject.AddComponent<GameUpdater>();
		}

		private void Destroy()
		{
			UnityAITookit.Uninit();
		}

		private void OnDestroy()
		{
			Destroy();
		}

		#region Match Container

		public void InitMatch()
		{
			_matchContainer = new GameObject("MatchUpdater");
			_matchContainer.AddComponent<MatchUpdater>();
		}

		public void EndMatch()
		{
			TSingleton<MatchPlayerManager>.Instance.Reset(); // 比赛完毕后就清算，防止数据错误
			Object.Destroy(_matchContainer);
			_matchContainer = null;
		}

		public GameObject GetMatchContainer()
		{
			return _matchContainer;
		}

		#endregion
	}
}
