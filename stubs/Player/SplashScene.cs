// Stand-in for the Splash scene file: its objects built in code.
using UnityEngine;
using static Build;

public static class SplashScene
{
	public static void Build()
	{
		var curtain = Sprite("curtain", art: "curtain");
		var audio = Obj("AudioManager");
		Add<AudioManager>(audio);
		var headphones = Sprite("headphones", art: "headphones");
		var headphonesTextBox = Label("headphonesTextBox", null, "For the best experience, wear headphones.", false);
		var logo = Sprite("WMLogo", active: false, art: "WMLogo");
		var logoBkg = Sprite("logoBkg", active: false, art: "logoBkg");
		Add<SplashScript>(curtain, s => { s.headphones = headphones; s.headphonesTextBox = headphonesTextBox; s.WMLogo = logo; s.logoBkg = logoBkg; });
		Add<GameDataScript>(Obj("GameData"));
	}
}
