/*
 * Tests the creators' database on GameTest's fresh data folder. Creating the database fills 83
 * rows only once, addLike toggles a favourite and gives true when it removes one, and createRows
 * logs each row as C# seed text.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class DataServiceTests : GameTest
{
	DataService CreateDB()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		// Rebuilds the splash scene's camera, with its updateDB and update object, before CreateDB
		// is called.
		camera.AddComponent<updateDB>().update = new GameObject("update");
		DataService d = db;
		d.CreateDB();
		return d;
	}

	[Fact]
	public void CreateDBFillsTheCreatorsOnceAndKeepsLikes()
	{
		DataService d = CreateDB();
		Assert.Equal(83, d.countRecords());
		Assert.True(GameObject.Find("update").activeSelf);
		d.addLike(7, "2017-03-05");
		// A second CreateDB must keep the 83 rows and the like made in between, and must log the
		// creation message only once.
		d.CreateDB();
		Assert.Equal(83, d.countRecords());
		Assert.True(d.isLiked(7));
		Assert.Single(Regex.Matches(log.ToString(), "Utworzono baze danych"));
	}

	[Fact]
	public void FavouritesToggleAndListByDateOrName()
	{
		DataService d = CreateDB();
		Assert.False(d.addLike(5, "2017-03-05"));
		Assert.False(d.addLike(2, "2017-11-20"));
		// An id with no creator also gives false, and the count below shows it added no favourite.
		Assert.False(d.addLike(999, "2017-11-20"));
		Assert.True(d.isLiked(5));
		Assert.False(d.isLiked(3));
		Assert.Equal(2, d.numberRows());
		// With true, id 5, liked on 2017-03-05, comes before id 2, liked on 2017-11-20; with false
		// the names go alphabetically.
		Assert.Equal(new[] { "ReZigiusz", "Mandzio" }, d.GetLiked(true).Select(y => y.Name));
		Assert.Equal(new[] { "Mandzio", "ReZigiusz" }, d.GetLiked(false).Select(y => y.Name));

		Assert.True(d.addLike(5, "2018-01-01"));
		Assert.False(d.isLiked(5));
		// Unliking still stores the new date.
		Assert.Equal("2018-01-01", d.GetRecord(5).First().DateLike);
		Assert.Equal(1, d.numberRows());
	}

	[Fact]
	public void CreateRowsLogsEveryRowAsSeedText()
	{
		DataService d = CreateDB();
		d.addLike(1, "2017-03-05");
		d.createRows();
		string text = log.ToString();
		Assert.Equal(83, Regex.Matches(text, "new Youtubers\\{\n").Count);
		Assert.Contains("new Youtubers{\nId = 1,\nName = \"ROJSON\",\nSubs = 1416180,\nLike=1,\nDateLike = null,\nCategories = \"gaming\nrozrywka\",\nYTLink = \"https://www.youtube.com/channel/UCepTegSUq_PSKSPn1Eq7D9g\"\n},\n\n", text);
	}
}
