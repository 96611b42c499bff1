using Xunit;

public class StartTests
{
	[Fact]
	public void SplashLoadsTheMainMenuAfterOneSecond()
	{
		var log = Harness.Play("MainScreen", "wait 0.9");
		Assert.DoesNotContain("scene FirstScreen", log);
		Script.Run("wait 0.2");
		Assert.Contains("scene FirstScreen", log);
	}
}
