public enum OpenServiceReward
{
	Cannot,
	HasNotReceive,
	HasReceive,
	NoReceive,
}
