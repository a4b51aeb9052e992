using UnityEngine;

namespace Modules.Economy
{
	/// <summary>The premium currency, kept in PlayerPrefs "Diamonds".</summary>
	public static class DiamondManager
	{
		private const string Key = "Diamonds";

		public static int amount
		{
			get { return PlayerPrefs.GetInt(Key, 0); }
			private set { PlayerPrefs.SetInt(Key, value); PlayerPrefs.Save(); }
		}

		public static void Award(int count)
		{
			amount += count;
		}

		/// <summary>Takes the diamonds when there are enough; false, and nothing taken, otherwise.</summary>
		public static bool Spend(int count)
		{
			if (count > amount)
				return false;
			amount -= count;
			return true;
		}
	}
}
