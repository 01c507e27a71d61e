/*
 * Per-task record: signed state, taskid, taskstep and a uint progress list that starts empty.
 */
using System.Collections.Generic;

namespace st.net.NetBase
{
	public class task_list_info
	{
		public int state;
		public uint taskid;
		public uint taskstep;
		/// <summary>各完成条件的当前进度</summary>
		public List<uint> progress = new List<uint>();
	}
}
