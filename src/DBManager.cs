/*
 * Keeps one SQLite connection to tempDatabase.db in Application.persistentDataPath. The connection
 * is opened in the constructor and closed in OnDestroy. CreateDatabase has to run before the other
 * methods so that the four tables exist. The other methods handle licences per age and trimestre,
 * favourite lessons, the single active-user row and best scores in Marcadores. Licence checks
 * compare the stored dates with GameState.Instance.Date, and several methods read or write
 * GameState fields. Integers are joined into the SQL text directly, while text values are passed
 * as ? parameters.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using SQLite4Unity3d;
using System;
using System.Globalization;

public class DBManager: MonoBehaviour {

	private SQLiteConnection _connection;

	/// <summary>
	/// The connection is opened when Unity constructs the component, not in Awake. The File.Exists
	/// check only writes log messages.
	/// </summary>
	public DBManager() {
		var dbName = GetDatabaseName();
		var filepath = string.Format("{0}/{1}", Application.persistentDataPath, dbName);

		if ( !File.Exists( filepath ) ) {
			Debug.Log("Database not in Persistent path");
			Debug.Log("Database written");
		}
		var dbPath = filepath;

		// The Create flag makes SQLite create an empty file when none exists, so the first run
		// starts with no tables.
		_connection = new SQLiteConnection(dbPath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create);
		
		Debug.Log("Final PATH: " + dbPath);
		
	}

	/// <summary>
	/// Closes the connection when the component is destroyed. After that, no other method can use
	/// it.
	/// </summary>
	void OnDestroy() {
		_connection.Close();
	}

	private static string GetDatabaseName(){
		return "tempDatabase.db";
	}
		
	/// <summary>
	/// IF NOT EXISTS makes repeated calls harmless. If one statement throws, the tables after it
	/// are skipped and the exception text goes into the log.
	/// </summary>
	public void CreateDatabase() {
		string queryCreateTrimestresComprados = "CREATE TABLE IF NOT EXISTS TrimestresComprados (age INTEGER, trimestre INTEGER, purchased INTEGER, username TEXT, password TEXT, fechaActivacion TEXT, fechaCaducidad TEXT);";
		string queryCreateActiveUser = "CREATE TABLE IF NOT EXISTS ActiveUser (age INTEGER, trimestre INTEGER, unidad INTEGER);";
		string queryFavoritesLessons = "CREATE TABLE IF NOT EXISTS FavoritesLessons (age INTEGER, trimestre INTEGER, unidad INTEGER, lesson INTEGER);";
		string queryCreateMarcadores = "CREATE TABLE IF NOT EXISTS Marcadores (usuario INTEGER, cuaderno TEXT, ficha TEXT, puntuacion INTEGER, level INTEGER);";

		string result = string.Empty;
		try 
		{	
			_connection.Execute(queryCreateTrimestresComprados);
			result += "\nTable created: queryCreateTrimestresComprados.";
			_connection.Execute(queryCreateActiveUser);
			result += "\nTable created: Usuario activo.";
			_connection.Execute(queryFavoritesLessons);
			result += "\nTable created: PrizesByUser.";
			_connection.Execute(queryCreateMarcadores);
			result += "\nTable created: Marcadores.";
		} 
		catch (Exception ex) {
			result += "\nTest Fail with Exception " + ex.ToString();
			result += "\n on WebPlayer it must give an exception, it's normal.";
		}

		Debug.Log(" >>>>>>>>>> Mensaje de base de datos: " + result);
	}

	public bool isPurchased (int age, int trimestre) {
		// Before checking, this removes every licence row whose username and password are both
		// 'test'.
		string queryDelete = "DELETE FROM TrimestresComprados WHERE username = 'test' AND password='test';";
		_connection.Execute(queryDelete);

		bool isPurchased = false;
		string query = "SELECT * FROM TrimestresComprados WHERE age=" + age + " AND trimestre=" + trimestre + " AND purchased=1;";
		IEnumerable<TrimestresComprados> queryPurchasedResult = _connection.Query<TrimestresComprados>(query);

		// isPurchased is overwritten on each row, so only the last matching row decides. For
		// example, a valid row followed by an expired one gives false.
		foreach (TrimestresComprados trimestreComprado in queryPurchasedResult) {
			// Stored dates may be wrapped in double quotes, so the quotes are removed before
			// parsing as day-month-four-digit-year. Any other format makes ParseExact throw
			// FormatException.
			DateTime fechaActivacion = DateTime.ParseExact(trimestreComprado.fechaActivacion.Replace("\"", String.Empty), "dd-MM-yyyy", CultureInfo.InvariantCulture);
			DateTime fechaCaducidad = DateTime.ParseExact(trimestreComprado.fechaCaducidad.Replace("\"", String.Empty), "dd-MM-yyyy", CultureInfo.InvariantCulture);;
			//comparar con la fecha actual
			if (DateTime.Compare(GameState.Instance.Date, fechaActivacion) >= 0 && DateTime.Compare(GameState.Instance.Date, fechaCaducidad) <= 0) {
				isPurchased = true;
			}
			else {
				isPurchased = false;
			}
		}

		return isPurchased;
	}
	
	/// <summary>
	/// Returns 0 when no purchased row exists, 1 when the last matching row is inside its date
	/// window, and -1 when it is outside. Unlike isPurchased, it does not delete the 'test' rows
	/// first.
	/// </summary>
	public int checkLicence (int age, int trimestre) {
		int puedeUsarLicencia = 0;
		
		string query = "SELECT * FROM TrimestresComprados WHERE age=" + age + " AND trimestre=" + trimestre + " AND purchased=1;";
		IEnumerable<TrimestresComprados> queryPurchasedResult = _connection.Query<TrimestresComprados>(query);
		
		foreach (TrimestresComprados trimestreComprado in queryPurchasedResult) {
			DateTime fechaActivacion = DateTime.ParseExact(trimestreComprado.fechaActivacion.Replace("\"", String.Empty), "dd-MM-yyyy", CultureInfo.InvariantCulture);
			DateTime fechaCaducidad = DateTime.ParseExact(trimestreComprado.fechaCaducidad.Replace("\"", String.Empty), "dd-MM-yyyy", CultureInfo.InvariantCulture);
			
			
			if (DateTime.Compare(GameState.Instance.Date, fechaActivacion) >= 0 && DateTime.Compare(GameState.Instance.Date, fechaCaducidad) <= 0){
				Debug.Log ("La fecha actual es mayor o igual a la de activacion");
				puedeUsarLicencia = 1;
			} else {
				Debug.Log ("La fecha de activacion es anterior a la del sistema, con lo que hay algo que no funciona, esta caducada");
				puedeUsarLicencia = -1;
			}
		}
		return puedeUsarLicencia;
	}

	public bool purchaseTrimestre (int age, int trimestre, string username, string password, string fechaActivacion, string fechaCaducidad) {
		bool result = false;
		// The dates here must be plain dd-MM-yyyy without quotes. They are stored exactly as
		// received.
		DateTime fechaActivacionConvertida = DateTime.ParseExact(fechaActivacion, "dd-MM-yyyy", CultureInfo.InvariantCulture);
		DateTime fechaCaducidadConvertida = DateTime.ParseExact(fechaCaducidad, "dd-MM-yyyy", CultureInfo.InvariantCulture);
		//comparar con la fecha actual
		if (DateTime.Compare(GameState.Instance.Date, fechaActivacionConvertida) >= 0 && DateTime.Compare(GameState.Instance.Date, fechaCaducidadConvertida) <= 0) {
			
		} else {
			// A licence whose window does not include the current date is refused before anything
			// is written.
			return false;
		}
		
		string queryComprobarInsertar = "SELECT * FROM TrimestresComprados WHERE age=" + age + " AND trimestre=" + trimestre + " AND purchased=1;";
		IEnumerable<TrimestresComprados> queryPurchasedResult = _connection.Query<TrimestresComprados>(queryComprobarInsertar);
		int numeroCoincidencias = 0;
		// Counts the purchased rows that already exist for this age and trimestre.
		foreach ( TrimestresComprados trim in queryPurchasedResult ) 
		{
			++numeroCoincidencias;
		}
		if (numeroCoincidencias > 0){
			// Deletes every row for the age and trimestre, including purchased=0 rows. The insert
			// below then leaves exactly one purchased row.
			string queryDelete = "DELETE FROM TrimestresComprados WHERE age=" 		+ age 			+ " AND trimestre=" 		+ trimestre
				+ ";";
			
			_connection.Execute(queryDelete);
			
			string queryInsert = "INSERT INTO TrimestresComprados (age,trimestre,purchased, username, password, fechaActivacion, fechaCaducidad) VALUES ("
				+ age 			+ "," 		+ trimestre 		+ ", 1, ?, ?, ?, ?);";
			_connection.Execute(queryInsert, username, password, fechaActivacion, fechaCaducidad);
			result = true;
		} else {
			string queryInsert = "INSERT INTO TrimestresComprados (age,trimestre,purchased, username, password, fechaActivacion, fechaCaducidad) VALUES ("
				+ age 			+ "," 		+ trimestre 		+ ", 1, ?, ?, ?, ?);";
			// With no earlier purchased row, this inserts without deleting, so any purchased=0
			// rows for the pair remain. Both branches return true.
			_connection.Execute(queryInsert, username, password, fechaActivacion, fechaCaducidad);
			result = true;
		}

		return result;
	}

	/// <summary>
	/// Returns true when at least one row matches all four keys. It only reads and never changes
	/// the table.
	/// </summary>
	public bool GetFavoritesLessons (int age, int trimestre, int unidad, int lesson) {
		bool result = false;

		string queryComprobarInsertar = "SELECT * FROM FavoritesLessons WHERE age=" + age 
				+ " AND trimestre=" 		+ trimestre
				+ " AND unidad=" 	+ unidad 		+ " AND lesson=" 	+ lesson 		+ ";";
		int numLessonsFavorites = _connection.Query<FavoritesLessons> (queryComprobarInsertar).Count;

		if (numLessonsFavorites > 0) {
			result = true;
		}

		return result;
	}

	/// <summary>
	/// Returns the new state. false means a favourite was removed, and true means one was added.
	/// Duplicate rows are all removed by the single DELETE.
	/// </summary>
	public bool ToggleAsFavoriteLesson (int age, int trimestre, int unidad, int lesson) {
		bool result = false;

		string queryComprobarInsertar = "SELECT * FROM FavoritesLessons WHERE age=" + age 
										+ " AND trimestre=" 		+ trimestre
										+ " AND unidad=" 	+ unidad 		+ " AND lesson=" 	+ lesson 		+ ";";

		int numLessonsFavorites = _connection.Query<FavoritesLessons>(queryComprobarInsertar).Count;


		if (numLessonsFavorites > 0) {
			string queryDelete = "DELETE FROM FavoritesLessons WHERE age=" 		+ age 			+ " AND trimestre=" 		+ trimestre
				+ " AND unidad=" 	+ unidad 		+ " AND lesson=" 	+ lesson 		+ ";";
			
			_connection.Execute(queryDelete);
			result = false;
		} 
		else {
			string queryInsert = "INSERT INTO FavoritesLessons (age,trimestre,unidad,lesson) VALUES ("
				+ age 			+ "," 		+ trimestre 		+ "," 	+ unidad 		+ "," + lesson + ");";
			_connection.Execute(queryInsert);
			result = true;
		}

		return result;
	}

	/// <summary>
	/// Copies the last ActiveUser row into GameState and returns its age. It returns 0 and leaves
	/// GameState unchanged when the table is empty. The SELECT runs twice: once to count and once
	/// to read.
	/// </summary>
	public int GetActiveUserFromBD () {
		int userAge = 0;
		
		string queryComprobarInsertar = "SELECT * FROM ActiveUser;";
		int numActiveUsers = _connection.Query<ActiveUser>(queryComprobarInsertar).Count;
		
		if (numActiveUsers > 0) {
			var userQueryResult = _connection.Query<ActiveUser>(queryComprobarInsertar);						
			
			foreach ( var user in userQueryResult )
			{
				GameState.Instance.ActiveUserAge = user.age;
				GameState.Instance.ActiveUserTrimestre = user.trimestre;
				GameState.Instance.ActiveUserUnit = user.unidad;
				
				userAge = user.age;
			}
		}
		
		return userAge;
	}

	/// <summary>
	/// Keeps only the best star count per active user, workbook, sheet and level. For example, with
	/// 2 stored, 3 stars updates the row and returns true, while 2 stars returns false. A first
	/// score is inserted and returns true.
	/// </summary>
	public bool SaveRecordScore (RecordScore rec) {
		bool result = false;
		
		string queryCheckTableMarcadores = "SELECT * FROM Marcadores where usuario = "+ GameState.Instance.ActiveUserID.ToString()+ " and cuaderno = ? and ficha = ? and level = "+rec.Level;
		int numRecords = _connection.Query<Marcadores>(queryCheckTableMarcadores, rec.Workbook, rec.Sheet).Count;
		
		if (numRecords > 0) {
			var recordQueryResult = _connection.Query<Marcadores>(queryCheckTableMarcadores, rec.Workbook, rec.Sheet);						
			
			int puntuacion = 0;
			foreach ( var record in recordQueryResult )
			{
				// When several rows match, the last one read is the one compared against
				// rec.Stars.
				puntuacion = record.puntuacion;
			}
			if (puntuacion<rec.Stars){
				// The UPDATE has the same filter as the SELECT, so every duplicate row gets the
				// new score.
				string queryUpdateRecord = "UPDATE Marcadores set puntuacion =" + rec.Stars + " where usuario = "+ GameState.Instance.ActiveUserID.ToString() + " and cuaderno = ? and ficha = ? and level ="+rec.Level+";";
				_connection.Execute(queryUpdateRecord, rec.Workbook, rec.Sheet);
				result = true;
			}
			
		} 
		else {
			Debug.Log ("No tiene, hay que insertar SaveRecordScore");
			string queryInsert = "INSERT INTO Marcadores (usuario, cuaderno, ficha, puntuacion, level) VALUES ("
				+ GameState.Instance.ActiveUserID.ToString()	+ ", ?, ?," 	+ rec.Stars + ","  + rec.Level +	");";
			_connection.Execute(queryInsert, rec.Workbook, rec.Sheet);
			result = true;
		}
		
		return result;	
	}
	
	/// <summary>
	/// Writes the GameState active user into the table and always returns true. The UPDATE has no
	/// WHERE, so every row gets the same values. An INSERT happens only when the table is empty.
	/// </summary>
	public bool SaveActiveUserBD () {
		bool result = false;
		
		string queryComprobarInsertar = "SELECT * FROM ActiveUser;";
		int numActiveUsers = _connection.Query<ActiveUser>(queryComprobarInsertar).Count;
		
		if (numActiveUsers > 0) {
			string queryUpdate = "UPDATE ActiveUser SET age=" 	+ GameState.Instance.ActiveUserAge + ", trimestre=" +GameState.Instance.ActiveUserTrimestre+ ", unidad=" + GameState.Instance.ActiveUserUnit + " ;";
			_connection.Execute(queryUpdate);
			result = true;
		} 
		else {
			string queryInsert = "INSERT INTO ActiveUser (age,trimestre,unidad) VALUES ("
				+ GameState.Instance.ActiveUserAge 	+ "," 	+ GameState.Instance.ActiveUserTrimestre + "," 	+ GameState.Instance.ActiveUserUnit +	");";
			_connection.Execute(queryInsert);
			result = true;
		}
		
		return result;
	}
}
