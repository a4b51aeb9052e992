using System;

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
            if (words[0] == "bt" && words.Length > 1 && words[1] == "pets") BtPetsCommand.Run(rest);
            else if (words[0] == "bt" && words.Length > 1 && words[1] == "wildangry") BtWildAngryCommand.Run(rest);
            else Console.WriteLine("unknown command: " + line);
        }
    }
}
