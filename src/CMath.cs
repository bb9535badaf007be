using System;

/// <summary>
/// 定点数学: integer helpers of the deterministic battle; angles are int degrees and Cos/Sin are
/// scaled by 1000, read from one table so every client gets the same values.
/// </summary>
public static class CMath
{
    // sin(0..90°) * 100000, rounded
    private static readonly int[] s_arrSin = new int[]
    {
        0, 1745, 3490, 5234, 6976, 8716, 10453, 12187, 13917, 15643, 17365, 19081,
        20791, 22495, 24192, 25882, 27564, 29237, 30902, 32557, 34202, 35837, 37461, 39073,
        40674, 42262, 43837, 45399, 46947, 48481, 50000, 51504, 52992, 54464, 55919, 57358,
        58779, 60182, 61566, 62932, 64279, 65606, 66913, 68200, 69466, 70711, 71934, 73135,
        74314, 75471, 76604, 77715, 78801, 79864, 80902, 81915, 82904, 83867, 84805, 85717,
        86603, 87462, 88295, 89101, 89879, 90631, 91355, 92050, 92718, 93358, 93969, 94552,
        95106, 95630, 96126, 96593, 97030, 97437, 97815, 98163, 98481, 98769, 99027, 99255,
        99452, 99619, 99756, 99863, 99939, 99985, 100000
    };

    public static int Abs(int n)
    {
        return n < 0 ? -n : n;
    }

    public static int Sign(int n)
    {
        return n > 0 ? 1 : (n < 0 ? -1 : 0);
    }

    public static int Max(int a, int b)
    {
        return a > b ? a : b;
    }

    public static int Clamp(int n, int min, int max)
    {
        return n < min ? min : (n > max ? max : n);
    }

    public static int Sqrt(int n)
    {
        return (int)Sqrt((long)n);
    }

    /// <summary>
    /// Floor of the square root; the double root is exact-rounded by IEEE, then corrected by one.
    /// </summary>
    public static long Sqrt(long n)
    {
        if (n <= 0)
        {
            return 0;
        }
        long r = (long)Math.Sqrt(n);
        while (r * r > n)
        {
            r--;
        }
        while ((r + 1) * (r + 1) <= n)
        {
            r++;
        }
        return r;
    }

    public static int Sin(int nDegree)
    {
        int n = SinE5(nDegree);
        return (n >= 0 ? n + 50 : n - 50) / 100;
    }

    public static int Cos(int nDegree)
    {
        return Sin(nDegree % 360 + 90);
    }

    // sin * 100000, for the rotations and angles that need more than three digits
    internal static int SinE5(int nDegree)
    {
        nDegree %= 360;
        if (nDegree < 0)
        {
            nDegree += 360;
        }
        if (nDegree <= 90)
        {
            return s_arrSin[nDegree];
        }
        if (nDegree <= 180)
        {
            return s_arrSin[180 - nDegree];
        }
        if (nDegree <= 270)
        {
            return -s_arrSin[nDegree - 180];
        }
        return -s_arrSin[360 - nDegree];
    }

    internal static int CosE5(int nDegree)
    {
        return SinE5(nDegree % 360 + 90);
    }

    public static bool IsZero(float f)
    {
        return f > -1e-6f && f < 1e-6f;
    }
}
