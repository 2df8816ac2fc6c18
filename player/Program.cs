using System;

namespace Player {
	public static class Program {
		/// <summary>dotnet run --project player [--language VAL]: starts at "Loading" and reads commands, one a line.</summary>
		public static int Main(string[] args) {
			string language = "ES";
			for (int i = 0; i + 1 < args.Length; i++) if (args[i] == "--language") language = args[i + 1];
			var host = new Host();
			host.Start(language);
			string line;
			while ((line = Console.ReadLine()) != null) {
				if (line.Trim() == "quit") break;
				Console.WriteLine(host.Execute(line));
			}
			return 0;
		}
	}
}
