/*
 * Derives from Pt: unsigned star, type, level and other values, a signed fightType, and property
 * and skill lists; pt_entourage_list_d010 nests whole instances of it.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_entourage_info_d011 : Pt
	{
		public uint eStar;
		public uint eType;
		public int fightType;
		/// <summary>
		/// Each entry pairs a signed propertyId with an unsigned value, and the list starts empty.
		/// </summary>
		public List<pt_entourage_info_d011__property_list> property_list = new List<pt_entourage_info_d011__property_list>();
		public List<skill_list> skill_list = new List<skill_list>();
		public uint eLev;
		public uint eExp;
		public uint eSoul;
		/// <summary>0 未获得，1 已获得，2 出战中</summary>
		public uint eState;
		public uint eGs;
		public uint eMasteryLev;
		public uint eLeftTime;
	}
}
