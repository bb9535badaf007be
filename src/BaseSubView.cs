using UnityEngine;

/// <summary>
/// 界面基类: the component ViewSys puts on every view object; it keeps the view's name and the
/// parameter it was last opened with.
/// </summary>
public class BaseSubView : MonoBehaviour
{
    public string viewName;
    public ViewParam viewParam = new ViewParam();

    public void Open(ViewParam param)
    {
        viewParam.Copy(param);
        gameObject.SetActive(true);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }
}
