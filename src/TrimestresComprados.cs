using SQLite4Unity3d;

/// <summary>
/// Row shape for Query&lt;TrimestresComprados&gt;. Property names must match the table columns.
/// </summary>
public class TrimestresComprados {

	[PrimaryKey, AutoIncrement]
	public int age { get; set; }
	public int trimestre { get; set; }
	public int purchased { get; set; }
	public string username { get; set; }
	public string password { get; set; }
	public string fechaActivacion { get; set; }
	public string fechaCaducidad { get; set; }
}
