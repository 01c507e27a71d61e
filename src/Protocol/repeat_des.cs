/*
 * Class that declares no fields or methods.
 */
namespace st.net.NetBase
{
	public class repeat_des
	{
	}
}
