using System.IO;
using System.Runtime.CompilerServices;

// The engine stand-in is single-threaded, as the engine is: the tests of one assembly run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Gives each test assembly its own data folder, so that test assemblies run in parallel keep apart.</summary>
static class TestDataPath
{
	[ModuleInitializer]
	internal static void Init()
	{
		UnityEngine.Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", Path.GetRandomFileName());
	}
}
