using System;

/// <summary>The start: reads commands from standard input, one a line, until quit or end of input.</summary>
static class Program
{
	static void Main(string[] args)
	{
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			if (words[0] == "quit") break;
			string[] rest = words.Length > 2 ? words[2..] : new string[0];
			if (words[0] == "bt" && words.Length > 1 && words[1] == "creatures") BtCreaturesCommand.Run(rest);
			else Console.WriteLine("unknown command: " + line);
		}
	}
}
