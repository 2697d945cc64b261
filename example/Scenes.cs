// Does Unity's part of loading a scene: builds in code the objects that each scene would hold and
// sets every reference of their scripts, as the editor would. Pictures are blank placeholders.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>The objects of the scene being built, by name, for the scripts' references.</summary>
	static Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();

	public static void Register()
	{
		Host.scenes["splash"] = Splash;
		Host.scenes["menu"] = Menu;
		Host.scenes["classic"] = () => Game(false);
		Host.scenes["fast"] = () => Game(true);
		Host.scenes["stats"] = Statistic;
	}

	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		GameObject o = new GameObject(name);
		if (parent != null) {
			o.transform.SetParent(parent.transform, false);
		}
		o.SetActive(active);
		named[name] = o;
		return o;
	}

	static GameObject Label(string name, GameObject parent = null, string text = "")
	{
		GameObject o = Obj(name, parent);
		o.AddComponent<Text>().text = text;
		return o;
	}

	/// <summary>
	/// Sets each public reference of the script that is still empty to the object of the scene with
	/// the field's name, or to that object's component of the field's type.
	/// </summary>
	static T Wire<T>(T script) where T : Component
	{
		foreach (FieldInfo f in typeof(T).GetFields()) {
			if (f.GetValue(script) == null && named.ContainsKey(f.Name)) {
				GameObject o = named[f.Name];
				f.SetValue(script, f.FieldType == typeof(GameObject) ? o : typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(f.FieldType).Invoke(o, null));
			}
		}
		return script;
	}

	static GameObject MainCamera()
	{
		named.Clear();
		GameObject camera = Obj("Main Camera");
		camera.AddComponent<Camera>();
		return camera;
	}

	/// <summary>Prefabs are kept out of the running scene, under an inactive holder.</summary>
	static GameObject Prefab(string name)
	{
		return Obj(name, Obj("prefabs", null, false));
	}

	static void Splash()
	{
		GameObject camera = MainCamera();
		Label("update", null, "Aktualizacja bazy danych...").SetActive(false);
		Wire(camera.AddComponent<updateDB>());
		Obj("splashScreen").AddComponent<splashScreen>();
	}

	static void Menu()
	{
		GameObject camera = MainCamera();
		Label("usunReklamy", null, "USUŃ REKLAMY");
		Wire(camera.AddComponent<buttonControler>());
		GameObject menu = Obj("mainMenu");
		Label("bestScoreClassic", menu);
		Label("bestScoreUnderMillion", menu);
		Label("allYTNames", menu);
		Wire(menu.AddComponent<mainMenu>());
	}

	/// <summary>The classic game, or with fast the fast one.</summary>
	static void Game(bool fast)
	{
		MainCamera().AddComponent<AdMob>();
		GameObject controller = Obj("gameController");
		arrays a = controller.AddComponent<arrays>();
		a.backgroundImages = new Sprite[83];
		for (int i = 0; i < a.backgroundImages.Length; i++) {
			a.backgroundImages[i] = new Sprite();
		}

		GameObject block = Prefab("blockObject");
		block.AddComponent<Animator>();
		Obj("background", block).AddComponent<Image>();
		Obj("underBlock", block).AddComponent<Image>();
		Label("subName", block);
		Label("spec", block);
		Label("subText", Obj("subBlock", block, false));
		Wire(block.AddComponent<blockControler>());

		Obj("answerResult").AddComponent<Animator>();
		Obj("container");
		Label("scoreText", null, "WYNIK 0");
		if (fast) {
			Obj("blockValue").AddComponent<Image>();
			Label("SubCountText", named["blockValue"]);
		}
		GameObject buttons = Obj("groupButtons", null, false);
		Label("higher", buttons, "WIĘCEJ");
		Label("lower", buttons, "MNIEJ");
		GameObject end = Obj("endGameMenu", null, false);
		Label("endGameScoreText", end);
		Label("bestScore", end);
		if (!fast) {
			Label("shareScore", end);
		}

		GameObject tutorialMenu = Obj("tutorialMenu", null, false);
		Label("textHowToPlay", tutorialMenu, "JAK GRAĆ?");
		Obj("gornyBlok", tutorialMenu, false);
		Obj("dolnyBlok", tutorialMenu, false);
		string[] pages = {
			"To jest YouTuber i jego liczba subskrypcji",
			fast ? "Obok widzisz liczbę bliską prawdziwej" : "Poniżej jest następny YouTuber",
			fast ? "Czy prawdziwa liczba jest większa czy mniejsza?" : "Czy ma więcej czy mniej subskrypcji?",
			"Wybierz WIĘCEJ albo MNIEJ",
			"Każda dobra odpowiedź to punkt, zła kończy grę"
		};
		for (int i = 0; i < pages.Length; i++) {
			Label("tekst" + (i + 1), tutorialMenu, pages[i]).SetActive(false);
		}
		Label("next", tutorialMenu, "DALEJ");
		Wire(tutorialMenu.AddComponent<tutorial>()).mode = fast;

		GameObject pause = Obj("pauseMenu");
		string[] buttonTexts = { "Powrót menu", "Statystyki", "Ulubieni YouTuberzy" };
		for (int i = 1; i <= 3; i++) {
			Obj("b" + i + "Alert", pause, false);
			Label("b" + i + "Text", pause, buttonTexts[i - 1]);
		}
		Wire(pause.AddComponent<pauseControler>());

		if (fast) {
			Wire(controller.AddComponent<gameControlerFast>());
		} else {
			Wire(controller.AddComponent<gameControler>());
		}
	}

	static void Statistic()
	{
		MainCamera();
		GameObject pointBlock = Prefab("pointBlock");
		Obj("point", pointBlock).AddComponent<LineRenderer>();
		Label("pointText", named["point"]);
		Obj("secondLine", pointBlock).AddComponent<RectTransform>();
		Wire(pointBlock.AddComponent<pointBlockControler>());

		// The graph's baseline stands at y 1.4, where statistic starts and closes the filled area.
		Obj("container").transform.localPosition = new Vector2(0, 1.4f);
		named["container"].AddComponent<HorizontalLayoutGroup>();
		Label("maxScoreText", Obj("maxLine"));
		Label("statisticText");
		Obj("backgroundGraph").AddComponent<PolygonTester>();
		Label("firstYTName");
		Label("firstYTSubsNo");
		Label("secondYTName");
		Label("secondYTSubsNo");
		Wire(Obj("statistic").AddComponent<statistic>());
	}
}
