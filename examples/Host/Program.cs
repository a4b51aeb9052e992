using System;

static class Program
{
    static void Main(string[] args)
    {
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            if (words[0] == "quit") break;
            string[] rest = new string[words.Length - 1];
            Array.Copy(words, 1, rest, 0, rest.Length);
            if (words[0] == "rain") RainCommand.Run(rest);
            else Console.WriteLine("unknown command: " + words[0]);
        }
    }
}
