/*
 * Pt payload whose pets list holds pet_info entries and starts empty rather than null.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_pet_d201 : Pt
	{
		public List<pet_info> pets = new List<pet_info>();
	}
}
