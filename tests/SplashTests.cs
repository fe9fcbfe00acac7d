using Xunit;

public class SplashTests
{
	[Fact]
	public void SplashShowsHeadphonesThenLogoWithStinger()
	{
		using var play = new Play();
		Assert.Contains("headphonesTextBox:", play.Do("wait 3", "look"));
		string later = play.Do("wait 6");
		Assert.Contains("[sound] Play_MUS_RalreTor", later);
	}
}
