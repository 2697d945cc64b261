/*
 * Wraps one SQLite database file for a Unity app, holding a single table of channel records with a
 * subscriber count, a like flag, a like date, category text, a link and a version number. The
 * constructor makes sure a database file sits in the persistent data folder, copying a bundled
 * file there on first run, and opens the one connection that every other method shares. CreateDB
 * creates and seeds the table when it is missing, so it should run before the query methods, which
 * all read through Table<Youtubers>. Reads return lazy queries or counts, while likes and
 * subscriber updates go through raw UPDATE statements keyed by Id.
 */
using UnityEngine;
using System.IO;
using SQLite4Unity3d;
using System.Collections.Generic;

/// <summary>
/// The only state is the connection, so each call reads the current database contents. An instance
/// can be used as soon as the constructor returns, but table-based calls need the Youtubers table
/// to exist, which CreateDB ensures.
/// </summary>
public class DataService
{

    /// <summary>
    /// Opened once in the constructor and shared by every method; nothing here closes it, so it
    /// stays open for the lifetime of the object.
    /// </summary>
    private SQLiteConnection _connection;

    /// <summary>
    /// DatabaseName is a bare file name, used both as the file under the writable persistent folder
    /// and as the asset name inside the packaged build.
    /// </summary>
    public DataService(string DatabaseName)
    {
        // For DatabaseName "app.db" this gives "<persistentDataPath>/app.db"; the persistent
        // folder can be written at runtime, unlike the packaged data folder.
        var dbPath = string.Format(@"{0}/{1}", Application.persistentDataPath, DatabaseName);
        // The copy happens only when the file is absent, so a database that already holds likes or
        // updated counts is not overwritten by the bundled one on later launches.
        if (!System.IO.File.Exists(dbPath)) {
            // Logged only when the copy branch is taken.
            Debug.Log ("Database not in Persistent path");
            var loadDb = new WWW ("jar:file://" + Application.dataPath + "!/assets/" + DatabaseName);
            // The empty loop spins the calling thread until the download reports done, so the
            // constructor blocks until the bytes are available; the write below depends on that
            // wait.
            while (!loadDb.isDone)
            {
            }
            // Writes the fetched bytes to the persistent path, so the open below finds a file
            // there.
            System.IO.File.WriteAllBytes(dbPath, loadDb.bytes);
            // Logged after the write returns; it does not report how many bytes were written.
            Debug.Log ("Database written");
        }

        // ReadWrite lets the UPDATE methods change rows. With Create, SQLite makes a new empty
        // file if none exists at dbPath, and in that case CreateDB finds no table and seeds one.
        _connection = new SQLiteConnection(dbPath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create, false);

    }

    /// <summary>
    /// Returns a deferred query that runs each time it is enumerated; an unknown id yields an empty
    /// sequence rather than null. Because Id is compared for equality, callers normally get zero or
    /// one row.
    /// </summary>
    public IEnumerable<Youtubers> GetRecord(int id)
    {
        // The Id comparison becomes a WHERE clause run by SQLite, not a filter over rows already
        // loaded.
        return _connection.Table<Youtubers>().Where(x => x.Id == id);
    }
    
    /// <summary>
    /// Only rows with Like == 1 are returned. With sort true they are ordered by the stored
    /// DateLike value, otherwise alphabetically by Name. OrderBy and Where build on the same
    /// TableQuery, so SQLite does both the filtering and the ordering.
    /// </summary>
    public IEnumerable<Youtubers> GetLiked(bool sort)
    {
        // DateLike holds the date string passed to the most recent addLike call for that row, so
        // sort true orders liked rows by that stored value, ascending.
        if (sort)
        return _connection.Table<Youtubers>().OrderBy(x => x.DateLike).Where(x => x.Like == 1); 
        else
            return _connection.Table<Youtubers>().OrderBy(x => x.Name).Where(x => x.Like == 1); 
    }

    /// <summary>
    /// Returns every record, liked or not, ordered by Name ascending; like the other readers, the
    /// query runs lazily on enumeration.
    /// </summary>
    public IEnumerable<Youtubers> GetAllNames()
    {
        // Each enumeration runs the SELECT again, so callers see rows changed since an earlier
        // pass.
        return _connection.Table<Youtubers>().OrderBy(x => x.Name);
    }

    /// <summary>
    /// Reports whether the record with this id has Like == 1. A missing id also falls through to
    /// false, so false means either not liked or no such record.
    /// </summary>
    public bool isLiked(int id)
    {
        // This is the same lookup as GetRecord; the query runs when the foreach below starts.
        var chosen = _connection.Table<Youtubers>().Where(x => x.Id == id);
        // Returns inside the first iteration, so only the first matching row decides the answer;
        // with a unique Id there is at most one.
        foreach (var x in chosen)
        {
                // Like is compared to the integer 1, so any other stored value counts as not
                // liked.
                if (x.Like == 1)
                    return true;
                else
                    return false;

        }
        // Reached only when the query matched no row.
        return false;
    }

    /// <summary>
    /// Toggles the like flag of one record and writes the given date into DateLike in either
    /// direction. The result is the state before the call: true when a liked record was just
    /// unliked, and false when an unliked record was just liked or the id matched nothing. Example:
    /// record 5 with Like 0 becomes Like 1 with DateLike = date and the call returns false; a
    /// second call sets Like 0 and returns true.
    /// </summary>
    public bool addLike(int id, string date)
    {
        // The row is read first so its current flag decides which UPDATE runs.
        var chosen = _connection.Table<Youtubers>().Where(x => x.Id == id);
        // As in isLiked, only the first matching row is acted on, and the method returns during
        // that iteration.
        foreach (var x in chosen)
        {
            // Only the value 1 counts as liked; any other value takes the else branch and is
            // switched to 1.
            if (x.Like == 1)
            {
                // Parameters bind by position: the first ? takes date and the second takes id.
                // Clearing the like still overwrites DateLike, so the column keeps the date of the
                // latest change, not of the latest like.
                _connection.Execute("UPDATE Youtubers SET  LIKE = 0, DateLike = ? Where Id = ?", date, id);
                // True here means the record was liked before this call and is now unliked.
                return true;
            }
            else
            {
                // Sets the flag and stores the date, which GetLiked(true) later sorts on.
                _connection.Execute("UPDATE Youtubers SET  LIKE = 1, DateLike = ? Where Id = ?", date, id);
                // False here means the record was not liked before this call and is now liked.
                return false;
            }

        }
        // No row matched id, so nothing was updated.
        return false;
    }

    /// <summary>
    /// Counts liked records with the same Like == 1 filter that GetLiked uses, so the result equals
    /// the length of that list.
    /// </summary>
    public int numberRows()
    {
        // Count() on the TableQuery is run by SQLite as a COUNT rather than by loading rows.
        return _connection.Table<Youtubers>().Where(x => x.Like == 1).Count();
    }
    /// <summary>
    /// Gives the total number of rows in the table; right after a fresh CreateDB seed this is 83.
    /// </summary>
    public int countRecords()
    {
        // There is no filter, so rows are counted whatever their Like value.
        return _connection.Table<Youtubers>().Count();
    }

        /// <summary>
        /// Overwrites the subscriber count and version of one record; an unknown id updates zero
        /// rows and raises no error. The stored version is replaced whatever its current value.
        /// </summary>
        public void updateRecord(int id, string value, int version)
    {

        // value is bound as a string into the Subs column. The bound order is value, version, id,
        // matching the three ? placeholders from left to right.
        _connection.Execute("UPDATE Youtubers SET  Subs = ?, Version = ?  Where Id = ?", value, version, id);


    }

    /// <summary>
    /// Creates and seeds the Youtubers table only when it does not yet exist, so calling it on
    /// every start leaves an already filled database untouched. It needs Camera.main to carry an
    /// updateDB component, because that component is touched before the table is created.
    /// </summary>
    public void CreateDB()
    {
        // sqlite_master lists schema objects, so this query returns the name only when a table
        // called Youtubers exists. An empty parameter array is passed because the SQL has no
        // placeholders.
        var tableCommand =  _connection.CreateCommand("SELECT name FROM sqlite_master WHERE type='table' AND name='Youtubers' ", new object[0]);

        // ExecuteScalar gives null when the query returns no row, which is the table-missing case.
        // Any string result means the table exists, and the whole block is skipped.
        if (tableCommand.ExecuteScalar<string>() == null)
        { 
            // Activates the object held in updateDB.update before seeding starts; if the main
            // camera or the component is missing, this line throws and no table is created.
            Camera.main.GetComponent<updateDB>().update.SetActive(true);
            // CreateTable derives the columns from the Youtubers class mapping.
            _connection.CreateTable<Youtubers>();
            // InsertAll writes the 83 seed records, Ids 1 to 83, each with Like 0, DateLike null
            // and Version 1. Ids are set explicitly, so lookups by id refer to these numbers. Each
            // Categories value holds two tags separated by a newline.
            _connection.InsertAll(new[]{
            new Youtubers{ 
                // Every seed entry repeats the same field order, which follows the text createRows
                // prints, except that createRows has no Version line.
                Id = 1,
                Name = "ROJSON",
                Subs = 1416180,
                Like=0,
                DateLike = null,
                Categories = "gaming\nrozrywka",
                YTLink = "https://www.youtube.com/channel/UCepTegSUq_PSKSPn1Eq7D9g",
                Version = 1
                },
            new Youtubers{ 
                Id = 2,
                Name = "Mandzio",
                Subs = 1482679,
                Like=0,
                DateLike = null,
                Categories = "gaming\nrozrywka",
                YTLink = "https://www.youtube.com/channel/UCenDovphx1LcD5_Fkoh4iZQ",
                Version = 1
                },
            new Youtubers{ 
                Id = 3,
                Name = "IsAmUxPompa",
                Subs = 1571746,
                Like=0,
                DateLike = null,
                Categories = "gaming\nrozrywka",
                YTLink = "https://www.youtube.com/channel/UCGPKmSKumoR3TbMIHwsh5qQ",
                Version = 1},
            new Youtubers{ 
                Id = 4,
                Name = "Stuu Games",
                Subs = 2370795,
                Like=0,
                DateLike = null,
                Categories = "rozrywka\nhumor",
                YTLink = "https://www.youtube.com/channel/UCIJLyikcHCUCUmlm0MHcaPw",
                Version = 1},
            new Youtubers{ 
                Id = 5,
                Name = "ReZigiusz",
                Subs = 2543033,
                Like=0,
                DateLike = null,
                Categories = "vlogi\nrozrywka",
                YTLink = "https://www.youtube.com/channel/UCLLNPuvRGKxSczJcxlOiMXg",
                Version = 1},
            new Youtubers{ 
                Id = 6,
                Name = "Blowek",
                Subs = 2639301,
                Like=0,
                DateLike = null,
                Categories = "gaming\nrozrywka",
                YTLink = "https://www.youtube.com/channel/UC-BRUJOtblqGrftY6oRcOZw",
                Version = 1},
            new Youtubers{ 
                Id = 7,
                Name = "AbstrachujeTV",
                Subs = 2646621,
                Like=0,
                DateLike = null,
                Categories = "humor\nrozrywka",
                YTLink = "https://www.youtube.com/channel/UCTISYi9ABujrrI1Slg3ZDBA",
                Version = 1
                },
            new Youtubers{ 
                Id = 8,
                Name = "SA Wardega",
                Subs = 3480892,
                Like=0,
                DateLike = null,
                Categories = "pranki\nrozrywka",
                YTLink = "https://www.youtube.com/channel/UCdZwMpK-iWqCos46xPscDeg",
                Version = 1
                },
            new Youtubers{ 
                Id = 9,
                Name = "Krzysztof Gonciarz",
                Subs = 532556,
                Like=0,
                DateLike = null,
                Categories = "vlogi\npodróże",
                YTLink = "https://www.youtube.com/channel/UCzuvRWjh7k1SZm1RvqvIx4w",
                Version = 1
                },
            new Youtubers{ 
                Id = 10,
                Name = "That's Alien! Gaming Chann",
                Subs = 525944,
                Like=0,
                DateLike = null,
                Categories = "gaming\nrozrywka",
                YTLink = "https://www.youtube.com/channel/UCaXDjrJTPfsxbtACpgQiqTg",
                Version = 1
                },
            new Youtubers{ 
                Id = 11,
                Name = "MaxFloRec TV",
                Subs = 509269,
                Like=0,
                DateLike = null,
                Categories = "muzyka\nrozrywka",
                YTLink = "https://www.youtube.com/user/MAXFLORECtv",
                Version = 1
                },
            new Youtubers{ 
                Id = 12,
                Name = "Yoczook",
                Subs = 508660,
                Like=0,
                DateLike = null,
                Categories = "humor\nrozrywka",
                YTLink = "https://www.youtube.com/channel/UC7mEUMkI3DInimJy2RK__rw",
                Version = 1
                },
            new Youtubers{ 
                Id = 13,
                Name = "StoprocentT",
                Subs = 503990,
                Like=0,
                DateLike = null,
                Categories = "muzyka\nrozrywka",
                YTLink = "https://www.youtube.com/channel/UCunfpuYm_bM4FykPGyVXNRg",
                Version = 1
                },
            new Youtubers{ 
                Id = 14,
                Name = "Cypisolo",
                Subs = 542025,
                Like=0,
                DateLike = null,
                Categories = "muzyka\nrozrywka",
                YTLink = "https://www.youtube.com/channel/UCcmG5FNSGn1RrNAAQLrPsjg",
                Version = 1
                },
            new Youtubers{ 
                Id = 15,
                Name = "JJayJoker",
                Subs = 521887,
                Like=0,
                DateLike = null,
                Categories = "gaming\nrozrywka",
                YTLink = "https://www.youtube.com/channel/UC7j_0rzZJ-R5xcgI33qfisQ",
                Version = 1
                },
            new Youtubers{ 
                Id = 16,
                Name = "Drollercaster",
                Subs = 549509,
                Like=0,
                DateLike = null,
                Categories = "animacja\nminecraft",
                YTLink = "https://www.youtube.com/channel/UCMGICucxXPHXhlnnIPpjE1Q",
                Version = 1
                },
            new Youtubers{ 
                Id = 17,
                Name = "Dealereq",
                Subs = 543991,
                Like=0,
                DateLike = null,
                Categories = "gaming\nminecraft",
                YTLink = "https://www.youtube.com/channel/UCh0JX8kKXDoV0jDnammmhWw",
                Version = 1
                },
            new Youtubers{ 
                Id = 18,
                Name = "RoxMb",
                Subs = 620038,
                Like=0,
                DateLike = null,
                Categories = "gaming\nminecraft",
                YTLink = "https://www.youtube.com/channel/UC4rod6jmzQ3Gr5nJ148DW4A",
                Version = 1
                },
            new Youtubers{ 
                Id = 19,
                Name = "AbstrachujePLUS",
                Subs = 605115,
                Like=0,
                DateLike = null,
                Categories = "humor\nrozrywka",
                YTLink = "https://www.youtube.com/channel/UClS77SmLSD2zZViFmCcjzLw",
                Version = 1
                },
            new Youtubers{ 
                Id = 20,
                Name = "DeeJayPallaside",
                Subs = 627749,
                Like=0,
                DateLike = null,
                Categories = "ciekawostki\nrozrywka",
                YTLink = "https://www.youtube.com/channel/UCOLTsx5y9CR6JMLhwhKxZLQ",
                Version = 1
                },
            new Youtubers{ 
                Id = 21,
                Name = "Kocham Gotować",
                Subs = 610066,
                Like=0,
                DateLike = null,
                Categories = "gotowanie\nporadniki",
                YTLink = "https://www.youtube.com/channel/UCkxE2o_0oYHRtXNAKoV2JoA",
                Version = 1
                },
            new Youtubers{ 
                Id = 22,
                Name = "SkyeN",
                Subs = 634315,
                Like=0,
                DateLike = null,
                Categories = "gaming\ncounter-strike",
                YTLink = "https://www.youtube.com/channel/UClFquCdO-MWncZmUcx5LFJg",
                Version = 1
                },
            new Youtubers{ 
                Id = 23,
                Name = "WIŚNIA",
                Subs = 663396,
                Like=0,
                DateLike = null,
                Categories = "ciekawostki\nrozrywka",
                YTLink = "https://www.youtube.com/channel/UCm97_7PeIkK2yUuQTtHhG1g",
                Version = 1
                },
            new Youtubers{ 
                Id = 24,
                Name = "Agnieszka Grzelak Vlog",
                Subs = 652774,
                Like=0,
                DateLike = null,
                Categories = "vlogi\ntesty jedzenia",
                YTLink = "https://www.youtube.com/channel/UCyI0-Dcbw2arf0s48bCBLgQ",
                Version = 1
                },
            new Youtubers{ 
                Id = 25,
                Name = "Littlemooonster96",
                Subs = 651870,
                Like=0,
                DateLike = null,
                Categories = "vlogi\nmoda",
                YTLink = "https://youtube.com/channel/UCSBI5JYnUWxiR1xQdT7lQRQ",
                Version = 1
                },
            new Youtubers{ 
                Id = 26,
                Name = "Stuu PLUS",
                Subs = 655951,
                Like=0,
                DateLike = null,
                Categories = "vlogi\nrozrywka",
                YTLink = "https://youtube.com/channel/UCloz0JvqoekKbz0oXSnvY3Q",
                Version = 1
                },
            new Youtubers{ 
                Id = 27,
                Name = "Cyber Marian",
                Subs = 673740,
                Like=0,
                DateLike = null,
                Categories = "humor\nrozrywka",
                YTLink = "https://youtube.com/channel/UC2g3uS_ac-9xZr-nZTzPwkA",
                Version = 1
                },
            new Youtubers{ 
                Id = 28,
                Name = "Ravgor.TV",
                Subs = 674857,
                Like=0,
                DateLike = null,
                Categories = "humor\npranki",
                YTLink = "https://youtube.com/channel/UCaK-eFcgZZq3MV31D9gUq5Q",
                Version = 1
                },
            new Youtubers{ 
                Id = 29,
                Name = "StylizacjeTV",
                Subs = 687858,
                Like=0,
                DateLike = null,
                Categories = "vlogi\nmoda",
                YTLink = "https://youtube.com/channel/UC9bfVO7fxmRdDb0juk3ViAA",
                Version = 1
                },
            new Youtubers{ 
                Id = 30,
                Name = "THEUNBOXALL",
                Subs = 707025,
                Like=0,
                DateLike = null,
                Categories = "humor\nrozrywka",
                YTLink = "https://youtube.com/channel/UCoU9AdLQr9ZT7xDBXnhB6Fw",
                Version = 1
                },
            new Youtubers{ 
                Id = 31,
                Name = "Kaluch",
                Subs = 720536,
                Like=0,
                DateLike = null,
                Categories = "gaming\nrozrywka",
                YTLink = "https://youtube.com/channel/UC14OarNMc15ZxzlDziVShXg",
                Version = 1
                },
            new Youtubers{ 
                Id = 32,
                Name = "Topowa Dycha",
                Subs = 701140,
                Like=0,
                DateLike = null,
                Categories = "ciekawostki\nrozrywka",
                YTLink = "https://youtube.com/channel/UCCBGVeAveF6xPuoEnOJYLiA",
                Version = 1
                },
            new Youtubers{ 
                Id = 33,
                Name = "SerafinTV",
                Subs = 704613,
                Like=0,
                DateLike = null,
                Categories = "ciekawostki\nrozrywka",
                YTLink = "https://youtube.com/channel/UCBLRMq6NI3TniDSWUQqadRg",
                Version = 1
                },
            new Youtubers{ 
                Id = 34,
                Name = "Marcin Dubiel",
                Subs = 730124,
                Like=0,
                DateLike = null,
                Categories = "rozrywka\nhumor",
                YTLink = "https://youtube.com/channel/UCYA71OArBjDdc3fjHSOedFg",
                Version = 1
                },
            new Youtubers{ 
                Id = 35,
                Name = "SciFun",
                Subs = 722755,
                Like=0,
                DateLike = null,
                Categories = "nauka\neksperymenty",
                YTLink = "https://youtube.com/channel/UCWTA5Yd0rAkQt5-9etIFoBA",
                Version = 1
                },
            new Youtubers{ 
                Id = 36,
                Name = "Kaiko",
                Subs = 730043,
                Like=0,
                DateLike = null,
                Categories = "gaming\nrozrywka",
                YTLink = "https://youtube.com/channel/UCnWSbITrsZIpijMC6IMpbxA",
                Version = 1
                },
            new Youtubers{ 
                Id = 37,
                Name = "TRENUJ Z KRZYCHEM",
                Subs = 762793,
                Like=0,
                DateLike = null,
                Categories = "sport\nrozrywka",
                YTLink = "https://youtube.com/channel/UC4ZQQ7klyUW098VQ2pliSUA",
                Version = 1
                },
            new Youtubers{ 
                Id = 38,
                Name = "Ajgor Ignacy",
                Subs = 768132,
                Like=0,
                DateLike = null,
                Categories = "humor\nrozrywka",
                YTLink = "https://youtube.com/channel/UCou-7WkSVQ-Bp3gAKIe32wA",
                Version = 1
                },
            new Youtubers{ 
                Id = 39,
                Name = "Disowskyy",
                Subs = 793368,
                Like=0,
                DateLike = null,
                Categories = "gaming\nrozrywka",
                YTLink = "https://youtube.com/channel/UC7TauBBZOhtZprmPTyrgqWg",
                Version = 1
                },
            new Youtubers{ 
                Id = 40,
                Name = "Szparagi",
                Subs = 827779,
                Like=0,
                DateLike = null,
                Categories = "humor\nrozrywka",
                YTLink = "https://youtube.com/channel/UCuzszNzmJ6zk0vWE75BWhgQ",
                Version = 1
                },
            new Youtubers{ 
                Id = 41,
                Name = "Poszukiwacz",
                Subs = 847171,
                Like=0,
                DateLike = null,
                Categories = "ciekawostki\nrozrywka",
                YTLink = "https://youtube.com/channel/UCzvaTqqDP1lE0iUuoExpijw",
                Version = 1
                },
            new Youtubers{ 
                Id = 42,
                Name = "TVGRYpl",
                Subs = 422983,
                Like=0,
                DateLike = null,
                Categories = "gry\nrecenzje",
                YTLink = "https://youtube.com/channel/UCtGnMWpCcoRZVWxkVKp3Ulg",
                Version = 1
                },
            new Youtubers{ 
                Id = 43,
                Name = "BEKSY",
                Subs = 869818,
                Like=0,
                DateLike = null,
                Categories = "humor\nrozrywka",
                YTLink = "https://youtube.com/channel/UC8hqZRg26L4LGjCftQJzQXg",
                Version = 1
                },
            new Youtubers{ 
                Id = 44,
                Name = "MagdalenaMariaMonika",
                Subs = 893918,
                Like=0,
                DateLike = null,
                Categories = "gaming\nrozrywka",
                YTLink = "https://youtube.com/channel/UCkE-dO6xHVGgjICTUcmM7zA",
                Version = 1
                },
            new Youtubers{ 
                Id = 45,
                Name = "Marcin Malczynski",
                Subs = 934040,
                Like=0,
                DateLike = null,
                Categories = "humor\nrozrywka",
                YTLink = "https://youtube.com/channel/UCvu0rK5l8xir6X3M97nY93Q",
                Version = 1
                },
            new Youtubers{ 
                Id = 46,
                Name = "Mateusz M",
                Subs = 903499,
                Like=0,
                DateLike = null,
                Categories = "motywacja\ninspiracja",
                YTLink = "https://youtube.com/channel/UCnJ-KJLPlRw90rGs_6XfmmQ",
                Version = 1
                },
            new Youtubers{ 
                Id = 47,
                Name = "Zuzanna Borucka",
                Subs = 919852,
                Like=0,
                DateLike = null,
                Categories = "vlogi\nrozrywka",
                YTLink = "https://youtube.com/channel/UCpy8Zyt--P0YmuEEMnb9OBQ",
                Version = 1
                },
            new Youtubers{ 
                Id = 48,
                Name = "Jcob",
                Subs = 423994,
                Like=0,
                DateLike = null,
                Categories = "gaming\nfifa",
                YTLink = "https://youtube.com/channel/UCPiXjAdw5F2kq0hoA35d4LQ",
                Version = 1
                },
            new Youtubers{ 
                Id = 49,
                Name = "SmiechawaTV",
                Subs = 926065,
                Like=0,
                DateLike = null,
                Categories = "humor\nrozrywka",
                YTLink = "https://youtube.com/channel/UC8oAVQ3BrGphqMZdlDHBqZA",
                Version = 1
                },
            new Youtubers{ 
                Id = 50,
                Name = "Vertez",
                Subs = 926196,
                Like=0,
                DateLike = null,
                Categories = "gaming\nminecraft",
                YTLink = "https://youtube.com/channel/UC5G4aFw1PAcdTvqUaxozdJQ",
                Version = 1
                },
            new Youtubers{ 
                Id = 51,
                Name = "Ponki",
                Subs = 946021,
                Like=0,
                DateLike = null,
                Categories = "humor\nrozrywka",
                YTLink = "https://youtube.com/channel/UCv2vgvTIW1wMYBCw8rmzRAQ",
                Version = 1
                },
            new Youtubers{ 
                Id = 52,
                Name = "Red Lipstick Monster",
                Subs = 937040,
                Like=0,
                DateLike = null,
                Categories = "moda\nporadniki",
                YTLink = "https://youtube.com/channel/UCl0PF-MS9QRT1y8px7-NsuA",
                Version = 1
                },
            new Youtubers{ 
                Id = 53,
                Name = "BOXDEL",
                Subs = 972203,
                Like=0,
                DateLike = null,
                Categories = "ciekawostki\nrozrywka",
                YTLink = "https://youtube.com/channel/UCtGmMo9NJaQG3hl1gsj1Hzw",
                Version = 1
                },
            new Youtubers{ 
                Id = 54,
                Name = "Martin Stankiewicz",
                Subs = 937162,
                Like=0,
                DateLike = null,
                Categories = "humor\nrozrywka",
                YTLink = "https://youtube.com/channel/UCxJ1aZhC_ebAto9_CdxX0oQ",
                Version = 1
                },
            new Youtubers{ 
                Id = 55,
                Name = "Dezy",
                Subs = 958250,
                Like=0,
                DateLike = null,
                Categories = "gaming\nrozrywka",
                YTLink = "https://youtube.com/channel/UCyavJp06SqbIZJpfLkZjfjQ",
                Version = 1
                },
            new Youtubers{ 
                Id = 56,
                Name = "Z Dupy",
                Subs = 1051103,
                Like=0,
                DateLike = null,
                Categories = "humor\nrozrywka",
                YTLink = "https://youtube.com/channel/UCNhtAn1MT600xiNiX8ErnyQ",
                Version = 1
                },
            new Youtubers{ 
                Id = 57,
                Name = "Zajcu37",
                Subs = 1075020,
                Like=0,
                DateLike = null,
                Categories = "FNAF\nanimacje",
                YTLink = "https://youtube.com/channel/UCxe93I7CX6ib1Ttji_zBAQQ",
                Version = 1
                },
            new Youtubers{ 
                Id = 58,
                Name = "Gimper",
                Subs = 1124477,
                Like=0,
                DateLike = null,
                Categories = "gaming\nrozrywka",
                YTLink = "https://youtube.com/channel/UCFBH3Bdhgh3_cCToEQsUp6Q",
                Version = 1
                },
            new Youtubers{ 
                Id = 59,
                Name = "JDabrowsky",
                Subs = 1151133,
                Like=0,
                DateLike = null,
                Categories = "gaming\nrozrywka",
                YTLink = "https://youtube.com/channel/UCwh_QiICNVX0NNGMQ6wjR8g",
                Version = 1
                },
            new Youtubers{ 
                Id = 60,
                Name = "UrbanRecTv",
                Subs = 1182230,
                Like=0,
                DateLike = null,
                Categories = "muzyka\nrozrywka",
                YTLink = "https://youtube.com/channel/UCgvtcyd8Cc_46jxu4Ejc6dA",
                Version = 1
                },
            new Youtubers{ 
                Id = 61,
                Name = "TheNitroZyniak",
                Subs = 1190442,
                Like=0,
                DateLike = null,
                Categories = "gaming\nrozrywka",
                YTLink = "https://youtube.com/channel/UCzgVSSvfIpBbc9IrTlGKEaQ",
                Version = 1
                },
            new Youtubers{ 
                Id = 62,
                Name = "AdBuster",
                Subs = 1188933,
                Like=0,
                DateLike = null,
                Categories = "testy\nrozrywka",
                YTLink = "https://youtube.com/channel/UCXoBDsK4B75au2YTC1aLVpg",
                Version = 1
                },
            new Youtubers{ 
                Id = 63,
                Name = "Karolek",
                Subs = 1216423,
                Like=0,
                DateLike = null,
                Categories = "gaming\nrozrywka",
                YTLink = "https://youtube.com/channel/UCOTOq2p3YlmAzzR10m1FAYQ",
                Version = 1
                },
            new Youtubers{ 
                Id = 64,
                Name = "Remigiusz Maciaszek",
                Subs = 1215842,
                Like=0,
                DateLike = null,
                Categories = "gaming\nrozrywka",
                YTLink = "https://youtube.com/channel/UCodQcUIWz9oYKvhvCZREhTA",
                Version = 1
                },
            new Youtubers{ 
                Id = 65,
                Name = "MULTI",
                Subs = 1218405,
                Like=0,
                DateLike = null,
                Categories = "gaming\nrozrywka",
                YTLink = "https://youtube.com/channel/UCiP6-9NHJ36BCxUWL-gNKYg",
                Version = 1
                },
            new Youtubers{ 
                Id = 66,
                Name = "Stuu",
                Subs = 1243481,
                Like=0,
                DateLike = null,
                Categories = "vlogi\nhumor",
                YTLink = "https://youtube.com/channel/UC1w7ZXsQ1d5TIfxisx1regQ",
                Version = 1
                },
            new Youtubers{ 
                Id = 67,
                Name = "Naruciak",
                Subs = 1271025,
                Like=0,
                DateLike = null,
                Categories = "humor\nrozrywka",
                YTLink = "https://youtube.com/channel/UCS4c5bpra5blCUsHKPFSkig",
                Version = 1
                },
            new Youtubers{ 
                Id = 68,
                Name = "Izak LIVE",
                Subs = 1359367,
                Like=0,
                DateLike = null,
                Categories = "gaming\ncouter-strike",
                YTLink = "https://youtube.com/channel/UCSeqSPSJDl0EXezzjJrwQNg",
                Version = 1
                },
            new Youtubers{ 
                Id = 69,
                Name = "Niekryty Krytyk",
                Subs = 1413015,
                Like=0,
                DateLike = null,
                Categories = "humor\nrozrywka",
                YTLink = "https://youtube.com/channel/UCura5JPb8QkzXrMfAxq4Ssw",
                Version = 1
                },
            new Youtubers{ 
                Id = 70,
                Name = "Skkf",
                Subs = 1407330,
                Like=0,
                DateLike = null,
                Categories = "gaming\nrozrywka",
                YTLink = "https://youtube.com/channel/UC88pjH_KfX7NYhobJp37dlQ",
                Version = 1
                },
            new Youtubers{ 
                Id = 71,
                Name = "Bremu",
                Subs = 483355,
                Like=0,
                DateLike = null,
                Categories = "gaming\nminecraft",
                YTLink = "https://youtube.com/channel/UCzkZwCwS8KUbw_c_SIYPJmQ",
                Version = 1
                },
            new Youtubers{ 
                Id = 72,
                Name = "Magic of Y",
                Subs = 527078,
                Like=0,
                DateLike = null,
                Categories = "iluzia\nrozrywka",
                YTLink = "https://youtube.com/channel/UC-9PtvEZ0P2kSYtSZKlKyRg",
                Version = 1
                },
            new Youtubers{ 
                Id = 73,
                Name = "Sheo",
                Subs = 503515,
                Like=0,
                DateLike = null,
                Categories = "gaming\nrozrywka",
                YTLink = "https://youtube.com/channel/UCkBY1Nex9ZexgSnzlMctNlg",
                Version = 1
                },
            new Youtubers{ 
                Id = 74,
                Name = "GramPaula",
                Subs = 489536,
                Like=0,
                DateLike = null,
                Categories = "gaming\nrozrywka",
                YTLink = "https://youtube.com/channel/UCfujDJgZ4aH42sIeRDnsWcQ",
                Version = 1
                },
            new Youtubers{ 
                Id = 75,
                Name = "Sitr0x",
                Subs = 514010,
                Like=0,
                DateLike = null,
                Categories = "ciekawostki\nrozrywka",
                YTLink = "https://youtube.com/channel/UCg5-8d84flswk43FxgQ5nnQ",
                Version = 1
                },
            new Youtubers{ 
                Id = 76,
                Name = "Adrianna Skon",
                Subs = 457274,
                Like=0,
                DateLike = null,
                Categories = "testy gadżetów\nvlogi",
                YTLink = "https://www.youtube.com/channel/UC_IrqtYlVpQRZCvffHQ42Pw",
                Version = 1
                },
            new Youtubers{ 
                Id = 77,
                Name = "Agnieszka Grzelak Beauty",
                Subs = 464598,
                Like=0,
                DateLike = null,
                Categories = "poradniki\nmakijaż",
                YTLink = "https://youtube.com/channel/UCI64jIDZ9WVgNv-CdR_edyw",
                Version = 1
                },
            new Youtubers{ 
                Id = 78,
                Name = "TivoltGames",
                Subs = 447616,
                Like=0,
                DateLike = null,
                Categories = "gaming\nrozrywka",
                YTLink = "https://youtube.com/channel/UCv2IxyoJetx3b3nPbHJbx3g",
                Version = 1
                },
            new Youtubers{ 
                Id = 79,
                Name = "GargamelVlog",
                Subs = 455674,
                Like=0,
                DateLike = null,
                Categories = "vlogi\nrozrywka",
                YTLink = "https://youtube.com/channel/UCSK4CrCZ-nNY1UCCTut9uWw",
                Version = 1
                },
            new Youtubers{ 
                Id = 80,
                Name = "Historia bez cenzury",
                Subs = 446437,
                Like=0,
                DateLike = null,
                Categories = "historia\nciekawostki",
                YTLink = "https://youtube.com/channel/UCRWskElXZvb3q0W5JopPTnQ",
                Version = 1
                },
            new Youtubers{ 
                Id = 81,
                Name = "Mietczynski",
                Subs = 439102,
                Like=0,
                DateLike = null,
                Categories = "recenzje\nhumor",
                YTLink = "https://youtube.com/channel/UCZP_DXnKgfs_ZX3RHVmu6qQ",
                Version = 1
                },
            new Youtubers{ 
                Id = 82,
                Name = "PLKD",
                Subs = 431027,
                Like=0,
                DateLike = null,
                Categories = "gaming\nfifa",
                YTLink = "https://youtube.com/channel/UCxVLNEn6PsShaMg81amQn3A",
                Version = 1
                },
            new Youtubers{ 
                Id = 83,
                Name = "Enzzi",
                Subs = 427053,
                Like=0,
                DateLike = null,
                Categories = "gaming\nminecraft",
                YTLink = "https://youtube.com/channel/UC2JsvIz4vbZana-1xQiIszg",
                Version = 1
                }
            });
            // Logged only on the branch that created and seeded the table.
            Debug.Log("Utworzono baze danych");
        }
    }

    /// <summary>
    /// Reads every row and logs one string of C# object-initializer text, one block per record,
    /// shaped like the seed entries in CreateDB. It changes nothing in the database.
    /// </summary>
    public void createRows()
    {
        // Accumulates the text with +=, which builds a new string on each append.
        string s = string.Empty;
        // Enumerating the TableQuery runs the SELECT and maps each row to a Youtubers object.
        TableQuery<Youtubers> all = _connection.Table<Youtubers>();

        // The query has no ORDER BY, so it does not fix the order of the blocks.
        foreach(var x in all)
        {
            // Each column is copied into a local before formatting; dateLike is read but not
            // printed, as the template below shows.
            var id = x.Id;
            var name = x.Name;
            var subs = x.Subs;
            var like = x.Like;
            var dateLike = x.DateLike;
            var categories = x.Categories;
            var ytlink = x.YTLink;
            // Each record opens its own initializer block.
            s += "new Youtubers{\n";
            // Format indexes 0 to 3, 5 and 6 are used while index 4 is skipped, so DateLike always
            // prints as the literal null and the dateLike argument has no effect; there is no
            // Version line. The escaped quotes make Name, Categories and YTLink appear as quoted
            // literals, and each \n in the template is a real line break.
            var template = "Id = {0},\nName = \"{1}\",\nSubs = {2},\nLike={3},\nDateLike = null,\nCategories = \"{5}\",\nYTLink = \"{6}\"\n";
            // Example: a row with Id 3, Subs 1571746 and Like 0 yields the lines "Id = 3,", a
            // quoted Name line, "Subs = 1571746,", "Like=0," and "DateLike = null,", followed by
            // the Categories and YTLink lines.
            s += string.Format(template, id, name, subs, like, dateLike, categories, ytlink);
            // Closes the block with a trailing comma and a blank line, so consecutive blocks read
            // as elements of an array initializer.
            s+= "},\n\n";

        }
        // The whole dump goes out as one log entry after all rows are read; nothing is returned.
        Debug.Log(s);

    }

}
