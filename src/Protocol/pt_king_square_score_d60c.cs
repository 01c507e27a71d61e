/*
 * Pt payload with two unsigned fields, trip and alliance, both zero by default.
 */
namespace st.net.NetBase
{
	public class pt_king_square_score_d60c : Pt
	{
		public uint trip;
		public uint alliance;
	}
}
