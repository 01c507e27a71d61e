/*
 * Derives from Pt, adding two signed integer fields.
 */
namespace st.net.NetBase
{
	public class pt_chapter_info_d139 : Pt
	{
		public int chapter_task_num;
		public int chapterId;
	}
}
