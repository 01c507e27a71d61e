/*
 * Plain record of three unsigned integers; pt_dart_info_d60d lists these as darts.
 */
namespace st.net.NetBase
{
	public class dart_process
	{
		public uint id;
		public uint process;
		public uint state;
	}
}
