using UnityEngine;

//GameObject可复用对象需要的组件 used by CGameObjectPool
public class GameObjectPoolable : MonoBehaviour
{ //Pool组件，保存GameObject在对象池里的状态数据，或初始化数据
    /// <summary>
    /// Prefab this instance was made from. It is the pool key in Save.
    /// </summary>
    public UnityEngine.Object objPrefab;
}
