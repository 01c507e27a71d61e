/// <summary>
/// 一条客户端提示：配置表 ErrorCodeConfig 中的编号、填入的参数或直接的文本，以及对话框的确定/取消回调
/// </summary>
public class MessageST
{
	public delegate void MessDel(object[] args);

	public int messID;
	public string[] words = new string[0];
	/// <summary>
	/// 直接显示的文本，非空时不查配置表
	/// </summary>
	public string text = string.Empty;
	public MessDel delYes;
	public MessDel delNo;

	/// <summary>
	/// 有回调的提示以对话框显示
	/// </summary>
	public bool IsDialog
	{
		get { return delYes != null || delNo != null; }
	}
}
