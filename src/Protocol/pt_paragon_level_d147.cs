/*
 * Pt payload whose paragon_level list holds pt_paragon_level_d147__paragon_level rows and is
 * initialized empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_paragon_level_d147 : Pt
	{
		public List<pt_paragon_level_d147__paragon_level> paragon_level = new List<pt_paragon_level_d147__paragon_level>();
	}
}
