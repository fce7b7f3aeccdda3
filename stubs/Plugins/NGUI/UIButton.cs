// Stand-in for NGUI's UIButton: marks an object as a button; its clicks reach the object's handlers
// through UICamera's messages.
using UnityEngine;

public class UIButton : MonoBehaviour
{
}
