/*
 * Pt payload whose books field holds pet_skill_books entries and starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class pt_pet_book_d264 : Pt
	{
		public List<pet_skill_books> books = new List<pet_skill_books>();
	}
}
