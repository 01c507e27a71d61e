/*
 * Record with an unsigned trialid and a byte num, so num ranges from 0 to 255.
 */
namespace st.net.NetBase
{
	public class trial_nums
	{
		public byte num;
		public uint trialid;
	}
}
