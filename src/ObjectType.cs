public enum ObjectType
{
	FlyPoint,
	MOB,
	NPC,
	Pet,
	Player,
	DropItem,
}
