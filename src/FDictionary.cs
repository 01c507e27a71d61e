using System;
using System.Collections.Generic;

/// <summary>
/// Object keys to values (config rows, infos). Reading a missing key gives null. Whole-number keys
/// compare by value whatever their type, so a row stored under an int id is found by a uint or an
/// enum of the same value, and the other way round.
/// </summary>
public class FDictionary : Dictionary<object, object>
{
	public FDictionary() : base(KeyComparer.Instance) { }

	public new object this[object key]
	{
		get { object value; return TryGetValue(key, out value) ? value : null; }
		set { base[key] = value; }
	}

	class KeyComparer : IEqualityComparer<object>
	{
		public static readonly KeyComparer Instance = new KeyComparer();

		/// <summary>Integer and enum keys as one long; other keys (strings...) compare as themselves.</summary>
		static bool Whole(object o, out long v)
		{
			switch (Type.GetTypeCode(o.GetType()))
			{
				case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16:
				case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64:
					v = Convert.ToInt64(o); return true;
				case TypeCode.UInt64:
					v = unchecked((long)Convert.ToUInt64(o)); return true;
			}
			v = 0; return false;
		}

		public new bool Equals(object a, object b)
		{
			long x, y;
			if (a != null && b != null && Whole(a, out x) && Whole(b, out y))
				return x == y;
			return object.Equals(a, b);
		}

		public int GetHashCode(object o)
		{
			long v;
			return Whole(o, out v) ? v.GetHashCode() : o.GetHashCode();
		}
	}
}
