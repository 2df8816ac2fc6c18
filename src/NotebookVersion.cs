/// <summary>
/// Pairs a notebook identifier with three version numbers, Version, VersionTesting and
/// VersionDebug, stored as doubles with plain getters and setters and no validation.
/// </summary>
public class NotebookVersion {

	private string identifier;
	private double version;
	private double versionTesting;
	private double versionDebug;

	public NotebookVersion (){}

	public string Identifier{
		get{return this.identifier;}
		set{this.identifier = value;}
	}

	public double Version{
		get{return this.version;}
		set{this.version = value;}
	}

	public double VersionTesting{
		get{return this.versionTesting;}
		set{this.versionTesting = value;}
	}

	public double VersionDebug{
		get{return this.versionDebug;}
		set{this.versionDebug = value;}
	}

}
