/*
 * Exercises DBManager against the database in each test's fresh persistent folder: favourite
 * lessons, the saved active user, record scores, and licences by age and trimester. Db starts the
 * app and adds the manager to a new GameObject. NewDb adds a second manager over the same folder,
 * so a value read through it must have been persisted rather than held in the first instance.
 */
using System;
using UnityEngine;
using Xunit;

namespace Tests {

	public class DBManagerTests {

		/// <summary>A fresh persistent folder, and DBManager added as the app adds its scripts.</summary>
		static DBManager Db() {
			App.Start();
			return NewDb();
		}

		static DBManager NewDb() {
			return new GameObject("db").AddComponent<DBManager>();
		}

		static RecordScore Score(string sheet, int stars, int level = 1) {
			return new RecordScore { Workbook = "C1", Sheet = sheet, Stars = stars, Level = level };
		}

		[Fact]
		public void CreatingTwiceKeepsFavouritesThatToggle() {
			DBManager db = Db();
			db.CreateDatabase();
			// ToggleAsFavoriteLesson returns the new state. The second CreateDatabase must keep
			// the row, and only the exact four-number key matches.
			Assert.True(db.ToggleAsFavoriteLesson(2, 1, 3, 4));
			db.CreateDatabase();
			Assert.True(db.GetFavoritesLessons(2, 1, 3, 4));
			Assert.False(db.GetFavoritesLessons(2, 1, 3, 5));
			Assert.False(db.ToggleAsFavoriteLesson(2, 1, 3, 4));
			Assert.False(db.GetFavoritesLessons(2, 1, 3, 4));
		}

		[Fact]
		public void ActiveUserIsSavedAndRestoredIntoGameState() {
			DBManager db = Db();
			db.CreateDatabase();
			GameState.Instance.ActiveUserAge = 4;
			// With nothing saved, the read returns 0 and leaves GameState untouched. Later the
			// second save wins, giving age 5, trimester 2 and unit 3.
			Assert.Equal(0, db.GetActiveUserFromBD());
			Assert.Equal(4, GameState.Instance.ActiveUserAge);
			db.SaveActiveUserBD();
			GameState.Instance.ActiveUserAge = 5;
			GameState.Instance.ActiveUserTrimestre = 2;
			GameState.Instance.ActiveUserUnit = 3;
			db.SaveActiveUserBD();
			GameState.Instance.ActiveUserAge = 3;
			GameState.Instance.ActiveUserTrimestre = 1;
			GameState.Instance.ActiveUserUnit = 1;
			Assert.Equal(5, NewDb().GetActiveUserFromBD());
			Assert.Equal(2, GameState.Instance.ActiveUserTrimestre);
			Assert.Equal(3, GameState.Instance.ActiveUserUnit);
		}

		[Fact]
		public void RecordScoreKeepsOnlyAHigherScore() {
			DBManager db = Db();
			db.CreateDatabase();
			GameState.Instance.ActiveUserID = 7;
			// A score is kept only when its stars beat the stored ones for the same user, sheet
			// and level. Here 2 is new, 1 and 2 are refused and 3 beats 2; a new sheet, level or
			// user then starts its own record.
			Assert.True(db.SaveRecordScore(Score("F1", 2)));
			Assert.False(db.SaveRecordScore(Score("F1", 1)));
			Assert.False(db.SaveRecordScore(Score("F1", 2)));
			Assert.True(db.SaveRecordScore(Score("F1", 3)));
			Assert.False(db.SaveRecordScore(Score("F1", 3)));
			Assert.True(db.SaveRecordScore(Score("F2", 1)));
			Assert.True(db.SaveRecordScore(Score("F1", 1, 2)));
			GameState.Instance.ActiveUserID = 8;
			Assert.True(db.SaveRecordScore(Score("F1", 1)));
		}

		[Fact]
		public void LicenceHoldsOnlyWithinItsDatesAndNeverForTestCredentials() {
			DBManager db = Db();
			db.CreateDatabase();
			// With GameState.Date as Start leaves it, the purchase is refused and checkLicence
			// reports 0.
			Assert.False(db.purchaseTrimestre(3, 1, "ana", "pw", "01-01-2024", "31-03-2024"));
			Assert.Equal(0, db.checkLicence(3, 1));
			Assert.False(db.isPurchased(3, 1));

			GameState.Instance.Date = new DateTime(2024, 2, 1);
			Assert.True(db.purchaseTrimestre(3, 1, "ana", "pw", "01-01-2024", "31-03-2024"));
			Assert.True(db.isPurchased(3, 1));
			Assert.Equal(1, db.checkLicence(3, 1));
			Assert.False(db.isPurchased(3, 2));

			GameState.Instance.Date = new DateTime(2024, 4, 1);
			Assert.False(db.isPurchased(3, 1));
			// After the end date checkLicence gives -1, distinct from the 0 for no licence. Buying
			// a new range with a date inside it renews the licence.
			Assert.Equal(-1, db.checkLicence(3, 1));
			GameState.Instance.Date = new DateTime(2024, 5, 1);
			Assert.True(db.purchaseTrimestre(3, 1, "ana", "pw", "01-05-2024", "30-06-2024"));
			Assert.Equal(1, db.checkLicence(3, 1));

			// The test/test credentials return true but record nothing.
			Assert.True(db.purchaseTrimestre(3, 2, "test", "test", "01-05-2024", "30-06-2024"));
			Assert.False(db.isPurchased(3, 2));
			Assert.Equal(0, db.checkLicence(3, 2));
		}
	}
}
