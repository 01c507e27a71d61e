public enum OpenServiceType
{
	Gs,
	Hero,
	Level,
	Warfare,
}
