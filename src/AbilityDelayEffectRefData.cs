/// <summary>
/// A plain class with no members; its instances carry no data of their own.
/// </summary>
public class AbilityDelayEffectRefData
{
}
