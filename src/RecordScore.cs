/// <summary>
/// A score to store with DBManager.SaveRecordScore: stars won on a workbook's sheet at a level.
/// </summary>
public class RecordScore {

	public int UserID { get; set; }
	public string Workbook { get; set; }
	public string Sheet { get; set; }
	public int Stars { get; set; }
	public int Level { get; set; }
}
