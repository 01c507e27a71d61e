/// <summary>
/// 宠物拾取掉落物：物品还在场景中则向服务端请求拾取
/// </summary>
public class Command_PetPickUp : ActorCommand
{
	public DropItem dropItem;

	/// <summary>
	/// The pickup request is sent once, when the command starts; a null dropItem sends nothing.
	/// </summary>
	public override void Begin(SmartActor _actor)
	{
		if (dropItem != null)
		{
			GameCenter.sceneMng.C2S_PickUpDropItem(dropItem.id);
		}
	}
}
