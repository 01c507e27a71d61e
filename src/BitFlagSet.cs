/*
 * A fixed-size set of flags backed by a BitArray; any index outside the range is ignored when
 * marking a flag.
 */
using System.Collections;

/// <summary>
/// 定长位集：按下标置位、清零
/// </summary>
public class BitFlagSet
{
	protected BitArray bits;

	public BitFlagSet(uint _count)
	{
		bits = new BitArray((int)_count);
	}

	public void ClearAllFlags()
	{
		bits.SetAll(false);
	}

	public void MarkFlagByIndex(int _index)
	{
		if (_index >= 0 && _index < bits.Length) bits[_index] = true;
	}
}
