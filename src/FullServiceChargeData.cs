/// <summary>
/// Declares no members, so an instance holds no state and does nothing beyond object defaults.
/// </summary>
public class FullServiceChargeData {
   
}
