/// <summary>
/// 整数除法与取余（除数为0时返回0）
/// </summary>
public static class IntCalculate
{
	public static int Divide(int _a, int _b)
	{
		// C# integer division truncates toward zero: Divide(-7, 2) gives -3 and Remainder(-7, 2)
		// gives -1.
		return _b == 0 ? 0 : _a / _b;
	}

	public static int Remainder(int _a, int _b)
	{
		return _b == 0 ? 0 : _a % _b;
	}
}
