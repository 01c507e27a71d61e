/*
 * Empty class with no fields or behavior.
 */
namespace st.net.NetBase
{
	public class gamble_record
	{
	}
}
