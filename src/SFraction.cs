/// <summary>
/// 分数数据结构
/// </summary>
public struct SFraction
{
    // 分子
	public int    above;

    // 分母
    public int    below;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="nAbove">分子</param>
    /// <param name="nBelow">分母</param>
    public SFraction(int nAbove = 0, int nBelow = 1)
    {
        // Fields are assigned and then reduced, so new SFraction(2, -4) holds -1/2. The optional
        // defaults give 0/1, but default(SFraction) skips this constructor and has below 0.
        above = nAbove;
        below = nBelow;

        FractionReduction();
    }

	public override bool Equals(object obj)
	{
		if(obj == null || obj.GetType() != GetType())
			return false;
		SFraction t = (SFraction)obj;
		// Both sides are reduced first because the public fields can hold unreduced values, so 2/4
		// and 1/2 compare equal. t is an unboxed copy, so obj itself is unchanged.
		FractionReduction();
		t.FractionReduction();

		return above == t.above && below == t.below;
	}

	public override int GetHashCode()
    {
        // Reducing first gives equal values such as 2/4 and 1/2 the same hash.
        FractionReduction();
        return above.GetHashCode() ^ below.GetHashCode();
	}
	private void FractionReduction()
	{//分数约分
		// Euclid's algorithm leaves the greatest common divisor in mobo. For example, 6/4 gives
		// remainders 2 then 0, so mobo is 2 and the result is 3/2.
		int mobo = below;
		// A zero below makes this remainder throw DivideByZeroException. A zero above skips the
		// loop and yields 0/1.
		int mom = above % below;
		while(mom != 0)
		{//辗转相除法
			int t = mobo;
			mobo = mom;
			mom = t % mom;
		}
		//最大公约数; its sign follows below's, so the sign ends up above
		if ((mobo < 0) != (below < 0))
		{
			// Example 3/-6: the loop ends with mobo 3, opposite in sign to below, so mobo becomes
			// -3 and the result is -1/2.
			mobo = -mobo;
		}
		above /= mobo;
		below /= mobo;
	}

	// 重载 operator -
	public static SFraction operator - (SFraction a)
	{
		// Negating only the numerator leaves the common divisor and the denominator's sign
		// unchanged, so no reduction is needed.
		a.above = -a.above;
		return a;
	}
	// 重载 operator +
	public static SFraction operator + (SFraction a, int b)
    {
        // The integer is added as b*below/below, e.g. 1/2 + 3 gives 7/2.
        a.above += b * a.below;
        a.FractionReduction();
        return a;
    }
    // 重载 operator +
    public static SFraction operator + (int a, SFraction b)
    {
        b.above  = a * b.below + b.above;
        b.FractionReduction();
        return b;
    }
    // 重载 operator +
    public static SFraction operator + (SFraction a, SFraction b)
    {//分数通分
        // Cross-multiplication gives a common denominator. The products are formed before
        // reduction, so they must fit in int.
        a.above = a.above * b.below + b.above * a.below;
        a.below = a.below * b.below;
		a.FractionReduction();
		return a;
	}
	// 重载 operator -
    public static SFraction operator - (int a, SFraction b)
	{//分数通分
		b.above = a * b.below - b.above;
		b.FractionReduction();
		return b;
	}
	// 重载 operator -
	public static SFraction operator - (SFraction a, int b)
	{//分数通分
		a.above = a.above - a.below * b;
		a.FractionReduction();
		return a;
	}
	// 重载 operator -
	public static SFraction operator - (SFraction a, SFraction b)
	{//分数通分
		a.above = a.above * b.below - b. above * a.below;
		a.below = a.below * b.below;
		a.FractionReduction();
		return a;
	}
	// 重载 operator *
    public static SFraction operator * (SFraction a, int b)
    {
        a.above *= b;
        a.FractionReduction();
        return a;
    }
    // 重载 operator *
    public static SFraction operator * (int a, SFraction b)
    {
        b.above *= a;
        b.FractionReduction();
        return b;
    }
    // 重载 operator *
    public static SFraction operator * (SFraction a, SFraction b)
    {//分数相乘约分
        a.above *= b.above;
        a.below *= b.below;
        a.FractionReduction();
        return a;
    }
    // 重载 operator /
    public static SFraction operator / (SFraction a, int b)
    {
        a.below *= b;
        a.FractionReduction();
        return a;
    }
    // 重载 operator /
    public static SFraction operator / (int a, SFraction b)
	{
		// a divided by p/q is a*q/p, e.g. 2 / (3/4) gives 8/3. A negative p lands in below, and
		// reduction moves the sign back up.
		int nTemp = b.above;
		b.above = a * b.below;
		b.below = nTemp;
        b.FractionReduction();
		return b;
    }
	// 重载 operator /
	public static SFraction operator / (SFraction a, SFraction b)
    {//分数相除约分
        // This multiplies by the reciprocal: 1/2 divided by 3/4 gives 4/6, reduced to 2/3.
        a.above *= b.below;
        a.below *= b.above;
        a.FractionReduction();
        return a;
    }
	// 重载 operator ==
	public static bool operator == (int a, SFraction b)
	{
		// The result is true only for a whole number. Without the remainder test, 7/2 would equal
		// 3 through integer division.
		return b.above % b.below == 0 && a == b.above / b.below;
	}
	// 重载 operator ==
	public static bool operator == (SFraction a, int b)
	{
		return a.above % a.below == 0 && b == a.above / a.below;
	}
	// 重载 operator ==
	public static bool operator == (SFraction a, SFraction b)
	{
		return a.Equals(b);
	}
	// 重载 operator !=
	public static bool operator != (int a, SFraction b)
	{
		return !(a==b);
	}
	// 重载 operator !=
	public static bool operator != (SFraction a, int b)
	{
		return !(a==b);
	}
	// 重载 operator !=
	public static bool operator != (SFraction a, SFraction b)
	{
		return !(a==b);
	}
	// 重载 operator <
	public static bool operator < (SFraction a, int b)
	{
		// This cross-multiplied comparison holds only while below is positive, as reduction leaves
		// it. A negative below would reverse the result.
		return a.above < a.below * b;
	}
	// 重载 operator <
	public static bool operator < (int a, SFraction b)
	{
		return a * b.below < b.above;
	}
	// 重载 operator <
	public static bool operator < (SFraction a, SFraction b)
    {//分子通分比较
        // The sign of the cross-multiplied difference decides the order, again with positive
        // denominators. For example, 1/3 < 1/2 because 1*2 - 1*3 is negative.
        return a.above * b.below - b.above * a.below < 0;
    }
    // 重载 operator >
    public static bool operator > (SFraction a, int b)
    {
		// This is defined as the negation of <=, so the same positive-denominator rule applies.
		return !(a <= b);
	}
    // 重载 operator >
    public static bool operator > (int a, SFraction b)
    {
		return !(a <= b);
	}
	// 重载 operator >
	public static bool operator > (SFraction a, SFraction b)
    {
        return !(a <= b);
    }
	// 重载 operator <=
	public static bool operator <= (SFraction a, int b)
	{
		return a.above <= a.below * b;
	}
	// 重载 operator <=
	public static bool operator <= (int a, SFraction b)
	{
		return a * b.below <= b.above;
	}
	// 重载 operator <=
	public static bool operator <= (SFraction a, SFraction b)
    {//分子通分比较
        return a.above * b.below - b.above * a.below <= 0;
    }
    // 重载 operator >=
    public static bool operator >= (SFraction a, int b)
    {
		return !(a < b);
	}
    // 重载 operator >=
    public static bool operator >= (int a, SFraction b)
    {
		return !(a < b);
	}
	// 重载 operator >=
	public static bool operator >= (SFraction a, SFraction b)
    {
        return !(a < b);
    }
}
