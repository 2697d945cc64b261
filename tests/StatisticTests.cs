/*
 * Checks the statistics scene after games have been played and with none: point labels, the max
 * line, the last battle, the summary text and the area under the graph.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StatisticTests : GameTest
{
	/// <summary>
	/// Listed in the order the saved battle string uses, so joining their texts with bars rebuilds
	/// it.
	/// </summary>
	static readonly string[] battleTexts = { "firstYTName", "firstYTSubsNo", "secondYTName", "secondYTSubsNo" };

	static pointBlockControler[] Points()
	{
		return Object.FindObjectsOfType<pointBlockControler>();
	}

	/// <summary>
	/// Sums each triangle's area from the cross product of two edges; the absolute value makes
	/// winding order irrelevant.
	/// </summary>
	static float MeshArea()
	{
		Mesh mesh = GameObject.Find("backgroundGraph").GetComponent<MeshFilter>().mesh;
		float area = 0;
		for (int i = 0; i < mesh.triangles.Length; i += 3) {
			Vector3 a = mesh.vertices[mesh.triangles[i]], b = mesh.vertices[mesh.triangles[i + 1]], c = mesh.vertices[mesh.triangles[i + 2]];
			area += System.Math.Abs((b.x - a.x) * (c.y - a.y) - (c.x - a.x) * (b.y - a.y)) / 2;
		}
		return area;
	}

	[Fact]
	public void StatisticShowsTheLastGames()
	{
		StartGame();
		Load("classic");
		Program.Tap("like");
		Answer(true);
		Answer(true);
		Answer(false);
		Load("fast");
		Answer(true);
		Answer(false);
		Load("stats");

		Assert.Equal(new[] { "2\nT1", "1\nT2" }, Points().Select(p => p.pointText.text));
		Assert.Equal("2", Screen("maxScoreText"));
		// The first point's line ends at the second point.
		Assert.Equal(new Vector3(100, -200, -1), Points()[0].point.GetComponent<LineRenderer>().GetPosition(1));
		Assert.Equal(PlayerPrefs.GetString("lastBattle"), string.Concat(battleTexts.Select(t => Screen(t) + "|")));
		// Two games, three duels won across both modes, and (2 + 1) / 2 = 1.50 points per game.
		Assert.Equal("Ilość rozegranych gier: 2\nIlość wygranych pojedynków: 3\nŚrednia ilość punktów na grę: 1.50\nIlość polubionych YouTuberów: 1\nNajlepszy wynik - klasyczny: 2\nNajlepszy wynik - szybki: 1", Screen("statisticText"));
		// The points stand 100 apart, 400 and 200 above the baseline: a trapezoid of 100 x (400 + 200) / 2.
		Assert.Equal(30000, MeshArea(), 1);
	}

	[Fact]
	public void StatisticWithoutScoresShowsNoDataAndNoMaxLine()
	{
		StartGame();
		Load("stats");
		Assert.All(battleTexts, t => Assert.Equal("brak danych", Screen(t)));
		Assert.Null(GameObject.Find("maxLine"));
		Assert.Empty(Points());
		Assert.StartsWith("Ilość rozegranych gier: 0\nIlość wygranych pojedynków: 0\nŚrednia ilość punktów na grę: 0.00\n", Screen("statisticText"));

		Load("classic");
		Answer(false);
		Load("stats");
		// A single zero score gives one point, no max line and no filled area.
		Assert.Equal("0\nT1", Points().Single().pointText.text);
		Assert.Null(GameObject.Find("maxLine"));
		Assert.Equal(0, MeshArea());
	}
}
