using Xunit;

public class RulesTests
{
	[Fact]
	public void ServerTimeShowsHoursMinutesSecondsWithoutPadding()
	{
		Assert.Equal("0:0:0", VSServerTime.intTimeToString(0));
		Assert.Equal("23:59:59", VSServerTime.intTimeToString(86399));
		Assert.Equal("1:2:3", VSServerTime.intTimeToString(3723));
	}
}
