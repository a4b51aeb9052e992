using System.IO;
using System.Runtime.CompilerServices;

/// <summary>Gives each test assembly its own data folder, so that test runs in parallel keep apart.</summary>
static class TestDataPath
{
	[ModuleInitializer]
	internal static void Init()
	{
		UnityEngine.Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", Path.GetRandomFileName());
	}
}
