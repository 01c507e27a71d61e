/*
 * Pt payload carrying an item_model_clothes list, in a field that shares its element type's name.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_item_model_clothes_d146 : Pt
	{
		public List<item_model_clothes> item_model_clothes = new List<item_model_clothes>();
	}
}
