/*
 * Extension methods that parent an effect under a GameObject or a Transform, both going through
 * GameObjectUtil.AddChild.
 */
using UnityEngine;

public static class UIViewUtil {
	public static void AddUIEffect(this GameObject go, GameObject effect) {
        GameObjectUtil.AddChild(go, effect);
    }

    public static void AddUIEffect(this Transform go, GameObject effect) {
        GameObjectUtil.AddChild(go.gameObject, effect);
    }
}
