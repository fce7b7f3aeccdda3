/*
 * Declares SystemHelperItem as a BaseUIItem subclass with no members of its own.
 */
using UnityEngine;

public class SystemHelperItem : BaseUIItem
{
}
