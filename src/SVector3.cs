using System;
using System.Globalization;

/// <summary>
/// 定点向量: lengths in thousandths of a unit (mm), directions of length 1000, int degrees. All
/// maths is integer so every client of the frame-synced battle computes the same result.
/// </summary>
[Serializable]
public struct SVector3
{
    public int x;

    public int y;

    public int z;

    public static readonly SVector3 zero = new SVector3(0, 0, 0);

    public static readonly SVector3 forward = new SVector3(0, 0, 1000);

    public static readonly SVector3 up = new SVector3(0, 1000, 0);

    public SVector3(int nX, int nY, int nZ)
    {
        x = nX;
        y = nY;
        z = nZ;
    }

    /// <summary>
    /// Engine units to fixed point: each component times scale, rounded.
    /// </summary>
    public SVector3(UnityEngine.Vector3 v, int scale = 1000)
    {
        x = (int)Math.Round((double)v.x * scale);
        y = (int)Math.Round((double)v.y * scale);
        z = (int)Math.Round((double)v.z * scale);
    }

    /// <summary>
    /// A net point carries x and z only; y is left 0 for the map height to fill.
    /// </summary>
    public SVector3(Proto.CSPoint sPoint)
    {
        x = sPoint.x;
        y = 0;
        z = sPoint.z;
    }

    public Proto.CSPoint ToProto()
    {
        Proto.CSPoint sPoint = new Proto.CSPoint();
        sPoint.x = x;
        sPoint.z = z;
        return sPoint;
    }

    public UnityEngine.Vector3 ToUnity(float scale = 0.001f)
    {
        return new UnityEngine.Vector3(x * scale, y * scale, z * scale);
    }

    public int magnitudeXz
    {
        get { return (int)CMath.Sqrt(sqrMagnitudeXz); }
    }

    public long sqrMagnitudeXz
    {
        get { return (long)x * x + (long)z * z; }
    }

    public SVector3 normalized
    {
        get
        {
            SVector3 v = this;
            v.Normalize();
            return v;
        }
    }

    public SVector3 normalizedXz
    {
        get
        {
            SVector3 v = this;
            v.NormalizeXz();
            return v;
        }
    }

    /// <summary>
    /// Scales to length 1000; a zero vector stays zero.
    /// </summary>
    public void Normalize()
    {
        long lX = x, lY = y, lZ = z;
        if (!Fit(ref lX, ref lY, ref lZ))
        {
            return;
        }
        long lLen = CMath.Sqrt(lX * lX + lY * lY + lZ * lZ);
        x = (int)RoundDiv(lX * 1000, lLen);
        y = (int)RoundDiv(lY * 1000, lLen);
        z = (int)RoundDiv(lZ * 1000, lLen);
    }

    /// <summary>
    /// Drops y and scales x,z to length 1000; a vector with no x,z part becomes zero.
    /// </summary>
    public void NormalizeXz()
    {
        y = 0;
        Normalize();
    }

    /// <summary>
    /// Unsigned angle in int degrees, 0..180.
    /// </summary>
    public static int Angle(SVector3 from, SVector3 to)
    {
        long ax = from.x, ay = from.y, az = from.z, bx = to.x, by = to.y, bz = to.z;
        if (!Fit(ref ax, ref ay, ref az) || !Fit(ref bx, ref by, ref bz))
        {
            return 0;
        }
        long cx = ay * bz - az * by, cy = az * bx - ax * bz, cz = ax * by - ay * bx;
        return Atan2(CMath.Sqrt(cx * cx + cy * cy + cz * cz), ax * bx + ay * by + az * bz);
    }

    /// <summary>
    /// Angle with the engine's sign: positive when AngleAxis(+angle, axis) turns from toward to.
    /// </summary>
    public static int SignedAngle(SVector3 from, SVector3 to, SVector3 axis)
    {
        int nAngle = Angle(from, to);
        long ax = from.x, ay = from.y, az = from.z, bx = to.x, by = to.y, bz = to.z, nx = axis.x, ny = axis.y, nz = axis.z;
        if (!Fit(ref ax, ref ay, ref az) || !Fit(ref bx, ref by, ref bz) || !Fit(ref nx, ref ny, ref nz))
        {
            return nAngle;
        }
        long lSide = nx * (ay * bz - az * by) + ny * (az * bx - ax * bz) + nz * (ax * by - ay * bx);
        return lSide < 0 ? -nAngle : nAngle;
    }

    /// <summary>
    /// Same XZ direction: both normalized on XZ differ by at most 10 thousandths per axis.
    /// </summary>
    public static bool ApproximatelyXZ(SVector3 a, SVector3 b)
    {
        a.NormalizeXz();
        b.NormalizeXz();
        return CMath.Abs(a.x - b.x) <= 10 && CMath.Abs(a.z - b.z) <= 10;
    }

    // Shifts the components so the largest lies in [2^13, 2^14): exact when scaling up, and
    // squares and cross products then stay far inside long. False for a zero vector.
    private static bool Fit(ref long x, ref long y, ref long z)
    {
        long lMax = Math.Max(Math.Abs(x), Math.Max(Math.Abs(y), Math.Abs(z)));
        if (lMax == 0)
        {
            return false;
        }
        while (lMax >= (1L << 14))
        {
            x /= 2;
            y /= 2;
            z /= 2;
            lMax /= 2;
        }
        while (lMax < (1L << 13))
        {
            x *= 2;
            y *= 2;
            z *= 2;
            lMax *= 2;
        }
        return true;
    }

    private static long RoundDiv(long a, long b)
    {
        return (a >= 0 ? a + b / 2 : a - b / 2) / b;
    }

    // Degrees 0..180 of the direction (lX, lY) with lY >= 0: the table angle whose unit vector
    // has the largest projection on it.
    private static int Atan2(long lY, long lX)
    {
        int nBest = 0;
        long lBest = long.MinValue;
        for (int i = 0; i <= 180; ++i)
        {
            long lProj = lX * CMath.CosE5(i) + lY * CMath.SinE5(i);
            if (lProj > lBest)
            {
                lBest = lProj;
                nBest = i;
            }
        }
        return nBest;
    }

    public static SVector3 operator +(SVector3 a, SVector3 b)
    {
        return new SVector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public static SVector3 operator -(SVector3 a, SVector3 b)
    {
        return new SVector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public static SVector3 operator -(SVector3 a)
    {
        return new SVector3(-a.x, -a.y, -a.z);
    }

    public static SVector3 operator *(SVector3 a, int n)
    {
        return new SVector3(a.x * n, a.y * n, a.z * n);
    }

    public static SVector3 operator *(int n, SVector3 a)
    {
        return new SVector3(a.x * n, a.y * n, a.z * n);
    }

    public static SVector3 operator /(SVector3 a, int n)
    {
        return new SVector3(a.x / n, a.y / n, a.z / n);
    }

    public static bool operator ==(SVector3 a, SVector3 b)
    {
        return a.x == b.x && a.y == b.y && a.z == b.z;
    }

    public static bool operator !=(SVector3 a, SVector3 b)
    {
        return !(a == b);
    }

    public override bool Equals(object obj)
    {
        return obj is SVector3 && this == (SVector3)obj;
    }

    public override int GetHashCode()
    {
        return x ^ (y << 10) ^ (z << 20);
    }

    public override string ToString()
    {
        return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
    }
}
