using SQLite4Unity3d;

/// <summary>
/// Row shape for Query&lt;Marcadores&gt;. Property names must match the table columns.
/// </summary>
public class Marcadores {

	[PrimaryKey, AutoIncrement]
	public int usuario { get; set; }
	public string cuaderno { get; set; }
	public string ficha { get; set; }
	public int puntuacion { get; set; }
	public int level { get; set; }
}
