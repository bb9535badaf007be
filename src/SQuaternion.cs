/// <summary>
/// 定点旋转: a rotation of int degrees about an axis, with the engine's handedness
/// (AngleAxis(90, up) * forward = right). Integer Rodrigues rotation; cos and sin scaled by 100000.
/// </summary>
public struct SQuaternion
{
    private int m_nCos;

    private int m_nSin;

    private SVector3 m_sAxis;

    public static SQuaternion AngleAxis(int nDegree, SVector3 sAxis)
    {
        SQuaternion q;
        q.m_nCos = CMath.CosE5(nDegree);
        q.m_nSin = CMath.SinE5(nDegree);
        q.m_sAxis = sAxis.normalized;
        return q;
    }

    // v*cos + (k x v)*sin + k*(k.v)*(1-cos), all terms scaled by 1000*100000 (k has length 1000)
    public static SVector3 operator *(SQuaternion q, SVector3 v)
    {
        SVector3 k = q.m_sAxis;
        long lDot = (long)k.x * v.x + (long)k.y * v.y + (long)k.z * v.z;
        long lKeep = lDot * (100000 - q.m_nCos) / 1000;
        long lX = (long)v.x * q.m_nCos * 1000 + ((long)k.y * v.z - (long)k.z * v.y) * q.m_nSin + k.x * lKeep;
        long lY = (long)v.y * q.m_nCos * 1000 + ((long)k.z * v.x - (long)k.x * v.z) * q.m_nSin + k.y * lKeep;
        long lZ = (long)v.z * q.m_nCos * 1000 + ((long)k.x * v.y - (long)k.y * v.x) * q.m_nSin + k.z * lKeep;
        return new SVector3(Round(lX), Round(lY), Round(lZ));
    }

    private static int Round(long l)
    {
        return (int)((l >= 0 ? l + 50000000 : l - 50000000) / 100000000);
    }
}
