namespace st.net.NetBase
{
	/// <summary>
	/// 协议包基类
	/// Packets are plain public-field classes named pt_xxx_hhhh; hhhh (hex) is the message id.
	/// </summary>
	public class Pt
	{
		/// <summary>
		/// Message id taken from the class name's hex suffix (pt_abyss_box_d198 is 0xD198).
		/// Not named Id because packets have fields called Id.
		/// </summary>
		public ushort MsgId
		{
			get { return PtCodec.IdOf(GetType()); }
		}
	}
}
