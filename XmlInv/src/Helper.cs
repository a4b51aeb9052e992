using System;

/// <summary>
/// Small shared helpers of the scripts.
/// </summary>
public static partial class Helper
{
	/// <summary>Parses the name of a member of the enum T, as written in data files.</summary>
	public static T ParseEnum<T>(string value)
	{
		return (T) Enum.Parse(typeof(T), value);
	}
}
