/*
 * Empty component that GameStarter adds to its own object on Awake.
 */
namespace Game
{
	using UnityEngine;

	public class GameUpdater : MonoBehaviour
	{
	}
}
