/// <summary>
/// Kind of resource; Load looks for its bundles in the folder of the same name without the
/// leading E, lower-cased (EUnit -> unit/).
/// </summary>
public enum EResType
{
    ENone,
    EUnit,
    EConfig,
    ETable,
    EShader,
    EIcon,
    EView,
    EItem,
    EEffect,
    EAudio,
}
