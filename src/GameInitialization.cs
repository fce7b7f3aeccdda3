using UnityEngine;

/// <summary>
/// The start scene's own start-up component; GameCenter switches it off once it has taken over.
/// </summary>
public class GameInitialization : MonoBehaviour
{
}
