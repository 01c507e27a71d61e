/// <summary>
/// 新手引导遮罩镂空的形状（NewGuideRef.eType）
/// </summary>
public enum GuideEffectType
{
	RECT = 1,
	CARD = 2,
	CIRCULAR = 3,
}
