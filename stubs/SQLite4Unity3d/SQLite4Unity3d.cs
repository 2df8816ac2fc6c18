// Replacement for SQLite4Unity3d (outside code): the same names, handed on to NuGet sqlite-net-pcl,
// which does the work (Execute and Query<T> with ? parameters, the row attributes).
namespace SQLite4Unity3d {

	public class SQLiteConnection : SQLite.SQLiteConnection {
		public SQLiteConnection(string databasePath, SQLiteOpenFlags openFlags) : base(databasePath, (SQLite.SQLiteOpenFlags)openFlags) { }
	}

	[System.Flags]
	public enum SQLiteOpenFlags {
		ReadWrite = SQLite.SQLiteOpenFlags.ReadWrite,
		Create = SQLite.SQLiteOpenFlags.Create,
	}

	public class PrimaryKeyAttribute : SQLite.PrimaryKeyAttribute { }
	public class AutoIncrementAttribute : SQLite.AutoIncrementAttribute { }
}
