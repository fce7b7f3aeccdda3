using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A view's named parts: names[i] names objects[i]. The screens' node maps look their parts up here.
/// </summary>
public class UIRefrence : MonoBehaviour
{
    public List<string> names = new List<string>();
    public List<Object> objects = new List<Object>();

    /// <summary>
    /// The registered object as T: the GameObject itself, its Transform, or its component of type T;
    /// null for an unknown name.
    /// </summary>
    public T GetRefrence<T>(string name) where T : Object
    {
        int i = names.IndexOf(name);
        if (i < 0)
            return null;
        GameObject go = objects[i] as GameObject;
        if (go == null)
            go = ((Component)objects[i]).gameObject;
        if (typeof(T) == typeof(GameObject))
            return go as T;
        if (typeof(T) == typeof(Transform))
            return go.transform as T;
        return go.GetComponent<T>();
    }
}
