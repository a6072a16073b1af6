/// <summary>
/// Formats seconds as hours:minutes:seconds without padding: 3725 gives 1:2:5.
/// </summary>
public class VSServerTime
{
	public static string intTimeToString(int time)
	{
		return time / 3600 + ":" + time % 3600 / 60 + ":" + time % 60;
	}
}
