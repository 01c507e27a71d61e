/*
 * A pet_skill_books list, a signed state and eleven unsigned fields, including the sets prop1 to
 * prop4 and value1 to value4.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pet_info
	{
		public List<pet_skill_books> books = new List<pet_skill_books>();
		public uint config_id;
		public uint fighting;
		public uint prop1;
		public uint prop2;
		public uint prop3;
		public uint prop4;
		public int state;
		public uint time_len;
		public uint value1;
		public uint value2;
		public uint value3;
		public uint value4;
	}
}
