using UnityEngine;

public static class GameObjectUtil
{
    /// <summary>
    /// Returns the existing component of type T, or adds one.
    /// </summary>
    public static T AddComponentOnce<T>(this GameObject go) where T : Component
    {
        T cComp = go.GetComponent<T>();
        if (cComp == null)
        {
            cComp = go.AddComponent<T>();
        }
        return cComp;
    }

    // 挂到父节点下，保持本地坐标
    public static void AddChild(GameObject parent, GameObject child)
    {
        child.transform.SetParent(parent.transform, false);
        child.transform.localPosition = Vector3.zero;
        child.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Depth first: the object itself, then each child subtree in order.
    /// </summary>
    public static T FindFirstComponentRecursively<T>(GameObject go) where T : Component
    {
        T cComp = go.GetComponent<T>();
        if (cComp != null)
        {
            return cComp;
        }
        Transform trans = go.transform;
        for (int i = 0; i < trans.childCount; i++)
        {
            cComp = FindFirstComponentRecursively<T>(trans.GetChild(i).gameObject);
            if (cComp != null)
            {
                return cComp;
            }
        }
        return null;
    }
}
