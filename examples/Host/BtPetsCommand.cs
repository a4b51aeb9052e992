extern alias pets;
using System;

/// <summary>bt pets TREETYPE TICKS: builds the pet tree through the library's factory and ticks it.</summary>
static class BtPetsCommand
{
    public static void Run(string[] args)
    {
        if (args.Length < 2 || !Enum.TryParse(args[0], out pets::BLBehaviourLibraryPets.TreeType type)) { Console.WriteLine("usage: bt pets TREETYPE TICKS"); return; }
        BtCreatureAgent.Drive(pets::BLBehaviourLibraryPets.InstantiateTree(type, new BtCreatureAgent()), args[0], args[1]);
    }
}
