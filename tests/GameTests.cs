/*
 * Drives whole game scenes through the shared test harness. Each test starts the game, loads a
 * scene, taps or answers, then checks on-screen texts, saved preferences and the log. Preferences
 * set before StartGame, as in the first test, are read when the menu appears.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GameTests : GameTest
{
	[Fact]
	public void StartCreatesTheDatabaseAndShowsTheMenu()
	{
		PlayerPrefs.SetInt("bestScore", 7);
		PlayerPrefs.SetInt("bestScoreFast", 3);
		StartGame();
		Assert.Equal(83, db.countRecords());
		Assert.Contains("Utworzono baze danych\nconnection error\n", log.ToString());
		Assert.Equal("7", Screen("bestScoreClassic"));
		Assert.Equal("3", Screen("bestScoreUnderMillion"));
		Assert.StartsWith("\nA\n______\nAbstrachujePLUS\nAbstrachujeTV\n", Screen("allYTNames"));
		Assert.EndsWith("\nZ\n______\nZ Dupy\nZajcu37\nZuzanna Borucka\n", Screen("allYTNames"));
		// Counts only name lines, because the single-letter headings are too short and the
		// separator lines contain underscores; the 83 matches equal the record count above.
		Assert.Equal(83, Regex.Matches(Screen("allYTNames"), "\n[^\n_]{2,}").Count);
		Assert.NotNull(GameObject.Find("usunReklamy"));
		Assert.NotNull(GameObject.Find("adMob").GetComponent<BannerWrapper>());
	}

	[Fact]
	public void MenuHidesRemoveAdsOnceBought()
	{
		StartGame();
		PlayerPrefs.SetInt("removeAds", 1);
		Load("menu");
		Assert.Null(GameObject.Find("usunReklamy"));
	}

	[Fact]
	public void ClassicScoresRightAnswersAndEndsOnAWrongOne()
	{
		StartGame();
		Load("classic");
		Assert.NotEmpty(Screen("subText"));
		// In classic mode the lower block's count panel starts hidden.
		Assert.False(Block(1).GetComponent<blockControler>().subBlock.activeSelf);
		Answer(true);
		Assert.Equal("WYNIK 1", Screen("scoreText"));
		Assert.Contains("Vibration: 100 ms", log.ToString());
		// Both blocks are taken before the losing answer, so the battle string below is built from
		// the pair on screen when the game ended.
		Transform first = Block(0), second = Block(1);
		Answer(false);
		Assert.NotNull(GameObject.Find("endGameMenu"));
		Assert.Equal("1", Screen("endGameScoreText"));
		Assert.Equal("NAJLEPSZY WYNIK: 1", Screen("bestScore"));
		Assert.Contains("Vibration: pattern 0 100 50 100 ms, repeat -1", log.ToString());
		// The saved battle is name, count, name, count, each followed by a bar.
		string battle = first.GetComponent<blockControler>().subName.text + "|" + Subs(first) + "|" + second.GetComponent<blockControler>().subName.text + "|" + Subs(second) + "|";
		Assert.Equal(battle, PlayerPrefs.GetString("lastBattle"));
		Assert.Equal(1, PlayerPrefs.GetInt("numberGamesStandard"));
		Assert.Equal(1, PlayerPrefs.GetInt("winGamesStandard"));
		Assert.Equal(1, PlayerPrefs.GetInt("bestScore"));
		// Scores and modes are kept as dash-terminated lists; T1 marks classic and T2 fast, as the
		// fast test shows.
		Assert.Equal("1-", PlayerPrefs.GetString("lastScores"));
		Assert.Equal("T1-", PlayerPrefs.GetString("lastModes"));
	}

	[Fact]
	public void GameOverKeepsEightScoresAndShowsAnInterstitialEveryThirdTime()
	{
		StartGame();
		PlayerPrefs.SetString("lastScores", "1-2-3-4-5-6-7-8-");
		PlayerPrefs.SetString("lastModes", "T1-T2-T1-T2-T1-T2-T1-T2-");
		for (int game = 1; game <= 3; game++) {
			Load("classic");
			Answer(false);
			// The counter goes 1, 2 and falls back to 0 on the third game over, the only one that
			// shows an interstitial, while a banner shows each time.
			Assert.Equal(game == 3 ? 0 : game, PlayerPrefs.GetInt("interstitialCount"));
			Assert.Equal(game == 3 ? 1 : 0, Regex.Matches(log.ToString(), "Ad shown: InterstitialAd").Count);
			Assert.Equal(game, Regex.Matches(log.ToString(), "Ad shown: BannerView").Count);
		}
		// Three zero scores push out the three oldest entries: 1-2-3 drop off the front and 0-0-0
		// join the end, and the modes shift the same way with three T1.
		Assert.Equal("4-5-6-7-8-0-0-0-", PlayerPrefs.GetString("lastScores"));
		Assert.Equal("T2-T1-T2-T1-T2-T1-T1-T1-", PlayerPrefs.GetString("lastModes"));
	}

	[Fact]
	public void FastShowsANumberNearTheCountAndScoresByIt()
	{
		StartGame();
		Load("fast");
		gameControlerFast game = GameObject.Find("gameController").GetComponent<gameControlerFast>();
		Assert.Equal(Subs(Block(0)), game.firstSubNo);
		// The shown number lies within 10% either side of the first block's real count.
		Assert.InRange(game.rand, game.firstSubNo * 0.9, game.firstSubNo * 1.1);
		// Spaces group the digits on screen and are removed before parsing.
		Assert.Equal(game.rand, int.Parse(Screen("SubCountText").Replace(" ", "")));
		Assert.Equal("", Screen("subText"));
		Answer(true);
		Assert.Equal("WYNIK 1", Screen("scoreText"));
		Answer(false);
		Assert.Equal("NAJLEPSZY WYNIK: 1", Screen("bestScore"));
		// After the wrong answer the hidden count is revealed as the first block's real number.
		Assert.Equal(game.firstSubNo, int.Parse(Screen("subText").Replace(" ", "")));
		Assert.Equal(1, PlayerPrefs.GetInt("numberGamesFast"));
		Assert.Equal(1, PlayerPrefs.GetInt("winGamesFast"));
		Assert.Equal(1, PlayerPrefs.GetInt("bestScoreFast"));
		Assert.Equal("T2-", PlayerPrefs.GetString("lastModes"));
		Assert.Equal(0, PlayerPrefs.GetInt("numberGamesStandard"));
	}

	[Theory]
	[InlineData("classic", "tutorialStandard", "dolnyBlok")]
	[InlineData("fast", "tutorialFast", "gornyBlok")]
	public void TutorialOpensOnTheFirstPlayOnly(string mode, string preference, string thirdPageBlock)
	{
		StartGame();
		Load(mode);
		Assert.Equal("To jest YouTuber i jego liczba subskrypcji", Screen("tekst1"));
		// Each next tap shows the following page and hides the previous one; on page 4 the block
		// named for the mode must be present.
		for (int page = 2; page <= 5; page++) {
			Assert.True(Program.Tap("next"));
			Assert.NotNull(GameObject.Find("tekst" + page));
			Assert.Null(GameObject.Find("tekst" + (page - 1)));
			Assert.True(page != 4 || GameObject.Find(thirdPageBlock) != null);
		}
		Assert.Null(GameObject.Find("textHowToPlay"));
		Assert.True(Program.Tap("next"));
		Assert.Null(GameObject.Find("tutorialMenu"));
		Assert.Equal(1, PlayerPrefs.GetInt(preference));
		Load(mode);
		Assert.Null(GameObject.Find("tutorialMenu"));
		Assert.False(Program.Tap("next"));
	}

	[Fact]
	public void PauseAsksBeforeLeaving()
	{
		StartGame();
		Load("classic");
		pauseControler pause = GameObject.Find("pauseMenu").GetComponent<pauseControler>();
		// Asking for option 2 returns false and turns the second label into a leave confirmation;
		// option 1 also returns false, restores the label and arms the first alert, so tapping
		// pause 1 reaches the menu.
		Assert.False(pause.returnIsEnable(2));
		Assert.Equal("Na pewno chcesz wyjść? Utracisz obecny wynik", Screen("b2Text"));
		Assert.False(pause.returnIsEnable(1));
		Assert.Equal("Statystyki", Screen("b2Text"));
		Assert.False(pause.b2Alert.activeSelf);
		Assert.True(pause.b1Alert.activeSelf);
		Assert.True(Program.Tap("pause 1"));
		Host.Run(1);
		Assert.Equal("menu", Host.scene);
	}

	[Fact]
	public void LikeFromTheUpperBlockTogglesTheFavourite()
	{
		StartGame();
		Load("classic");
		int id = Block(0).GetComponent<blockControler>().indexNumber;
		Assert.True(Program.Tap("like"));
		Assert.Equal(1, db.numberRows());
		// A like stores a timestamp in yyyy-MM-dd HH:mm:ss form, and a second tap removes the row
		// again.
		Assert.Matches("^\\d{4}-\\d\\d-\\d\\d \\d\\d:\\d\\d:\\d\\d$", db.GetLiked(true).Single(y => y.Id == id).DateLike);
		Assert.True(Program.Tap("like"));
		Assert.Equal(0, db.numberRows());
	}
}
