/// <summary>
/// 界面参数
/// </summary> 
public class ViewParam
{
    /// <summary>
    /// Copies all four fields by reference; a null source resets them, and intParam then becomes
    /// -1, not 0.
    /// </summary>
    public void Copy(ViewParam param)
    {
        if(param == null)
        {
            intParam = -1;
            strParam = null;
            objParam = null;
            callbackParam = null;
        }
        else
        {
            intParam = param.intParam;
            strParam = param.strParam;
            objParam = param.objParam;
            callbackParam = param.callbackParam;
        }
    }

    /// <summary>
    /// A new instance starts with intParam at 0, unlike Copy(null), which sets it to -1.
    /// </summary>
    public int intParam = 0;
    public string strParam = null;
    public System.Object objParam = null;
    public System.Action callbackParam = null;
}
