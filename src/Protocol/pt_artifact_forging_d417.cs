/*
 * Derives from Pt and declares no fields of its own.
 */
namespace st.net.NetBase
{
	public class pt_artifact_forging_d417 : Pt
	{
	}
}
