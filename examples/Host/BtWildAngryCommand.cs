extern alias wildangry;
using System;

/// <summary>bt wildangry TREETYPE TICKS: builds the wild animal's tree through the library's factory and ticks it.</summary>
static class BtWildAngryCommand
{
    public static void Run(string[] args)
    {
        if (args.Length < 2 || !Enum.TryParse(args[0], out wildangry::BLBehaviourLibraryWildAngry.TreeType type)) { Console.WriteLine("usage: bt wildangry TREETYPE TICKS"); return; }
        BtCreatureAgent.Drive(wildangry::BLBehaviourLibraryWildAngry.InstantiateTree(type, new BtCreatureAgent()), args[0], args[1]);
    }
}
