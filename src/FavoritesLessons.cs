/*
 * Row type that SQLite4Unity3d maps onto FavoritesLessons; DBManager counts matching rows to test
 * and toggle favourites.
 */
using SQLite4Unity3d;

public class FavoritesLessons {

	[PrimaryKey, AutoIncrement]
	public int age { get; set; }
	public int trimestre { get; set; }
	public int unidad { get; set; }
	public int lesson { get; set; }

	public override string ToString ()
	{
		return string.Format ("[age={0}]", age);
	}
}
