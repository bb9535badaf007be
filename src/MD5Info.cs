/// <summary>
/// Pairs a file path with its MD5 string.
/// </summary>
public class MD5Info
{
    public string strPath; //路径名
    public string strMD5;  //MD5值
}
