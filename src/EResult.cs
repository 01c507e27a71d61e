public enum EResult
{
	Success = 0,
	SUCCESS = Success,
	SUCCESSED = Success,
	Sucess = Success,
	OK = Success,
	ok = Success,
	/// <summary>The asset is missing or could not be read.</summary>
	Failed = 1,
}
