/// <summary>
/// 装备挂在骨骼上的特效（EquipmentRef.boneEffectList 的一项）
/// </summary>
public class BoneEffectRef
{
}
