/*
 * Water quality levels where Low, Medium and High map to 0, 1 and 2.
 */
namespace UnityStandardAssets.Water
{
    public enum WaterQuality
    {
        High = 2,
		Medium = 1,
		Low = 0
    }
}
