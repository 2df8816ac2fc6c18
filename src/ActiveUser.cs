/*
 * Row type that SQLite4Unity3d maps onto the ActiveUser table, read and written by DBManager.
 */
using SQLite4Unity3d;

public class ActiveUser {

	[PrimaryKey, AutoIncrement]
	public int age { get; set; }
	public int trimestre { get; set; }
	public int unidad { get; set; }

	public override string ToString ()
	{
		return string.Format ("[age={0}]", age);
	}
}
