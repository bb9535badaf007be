/// <summary>
/// 服务器通道: one NetChannel per value. The order is the one EChannelTypeWrap gives Lua.
/// </summary>
public enum EChannelType
{
    ELoginChannel = 0,
    EPvpChannel = 1,
    EWorldChannel = 2,
}
