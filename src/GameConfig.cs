using System;

/// <summary>
/// Serializable so the settings can be loaded into this object by Unity or JSON tools.
/// </summary>
[Serializable]
public class GameConfig {

    #region 字段属性
    /// <summary>
    /// 资源服务器
    /// </summary>
    public string mResSvrUrl;
    /// <summary>
    /// 登录服务器地址
    /// </summary>
    public string mLoginSvrUrl;
    /// <summary>
    /// 登录服务器端口
    /// </summary>
    public int mLoginSvrPort;
    /// <summary>
    /// 主版本号
    /// </summary>
    public int mMajorVersion;
    /// <summary>
    /// 副版本号
    /// </summary>
    public int mMinorVersion;

    /// <summary>
    /// 是否需要解压
    /// </summary>
    public bool mNeedUnPack;

    #endregion
}
