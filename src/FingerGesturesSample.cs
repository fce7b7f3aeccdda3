/*
 * Empty MonoBehaviour component declaring no fields or behaviour.
 */
using UnityEngine;


public class FingerGesturesSample : MonoBehaviour
{
}
