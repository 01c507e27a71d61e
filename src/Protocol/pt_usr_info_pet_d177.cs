/*
 * Protocol class derived from Pt with use_pet and two pet lists, both initialized empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_usr_info_pet_d177 : Pt
	{
		public List<other_pet_list> other_pet_list = new List<other_pet_list>();
		public List<pet_property_list> pet_property_list = new List<pet_property_list>();
		public uint use_pet;
	}
}
