using UnityEngine;

/// <summary>
/// Base of the list-row components (one per row object of a list or grid).
/// </summary>
public class BaseUIItem : MonoBehaviour
{
}
