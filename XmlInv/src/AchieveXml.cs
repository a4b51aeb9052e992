/*
 * XML model for the achievements file. Each achievement element carries a title, one condition
 * element chosen by its tag, optional notify actions and reward elements. Condition, action and
 * reward classes turn themselves into runtime objects through Create, which Achievement's
 * constructor calls. The base Create methods throw.
 */
using UnityEngine;
using System;
using System.ComponentModel;

[System.Serializable]
[System.Xml.Serialization.XmlRoot("achievements")]
public class AchieveXml
{
	[System.Serializable]
	public class Option
	{
		public virtual AchieveOption Create(global::Achievement achieve) { throw new Exception("Create unsupported"); }
	}

	[System.Serializable]
	public class Player : Option
	{
		[System.Xml.Serialization.XmlAttribute]
		public int level;

		public override AchieveOption Create(global::Achievement achieve)
		{
			// A level of 0 or below yields null, which Achievement logs as an invalid option.
			if (level > 0)
				return new AchieveLevel(this, achieve);
			return null;
		}
	}

	[System.Serializable]
	public class Pet : Option
	{
		[System.Xml.Serialization.XmlAttribute]
		public string name;

		[System.Xml.Serialization.XmlAttribute]
		public int level;
	}

	[System.Serializable]
	public class Kill : Option
	{
		[System.Xml.Serialization.XmlAttribute]
		public string enemy;

		[System.Xml.Serialization.XmlAttribute]
		public string item;

		/// <summary>
		/// DefaultValue only tells XmlSerializer to omit a value of 1 when writing; the initializer
		/// supplies 1 when the attribute is absent on reading.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute]
		[DefaultValue(1)]
		public int count = 1;

		public override AchieveOption Create(global::Achievement achieve)
		{
			// A null or empty item makes a plain kill goal; otherwise the kill must be made with
			// that item.
			return item == null || item == string.Empty
				? (AchieveOption)new AchieveKill(this, achieve)
				: (AchieveOption)new AchieveKillItem(this, achieve);
		}
	}

	[System.Serializable]
	public class BreakBlock : Option
	{
		[System.Xml.Serialization.XmlAttribute]
		public string tool;

		[System.Xml.Serialization.XmlAttribute]
		[DefaultValue(1)]
		public int count = 1;

		public override AchieveOption Create(global::Achievement achieve)
		{
			return new AchieveBreakBlock(this, achieve);
		}
	}

	[System.Serializable]
	public class Daily : Option
	{
		[System.Xml.Serialization.XmlAttribute]
		[DefaultValue(1)]
		public int count = 1;

		public override AchieveOption Create(global::Achievement achieve)
		{
			return new AchieveDailyGift(this, achieve);
		}
	}

	[System.Serializable]
	public class Action
	{
		public virtual AchieveAction Create() { throw new Exception("Invalid player achievement option"); }
	}

	[System.Serializable]
	public class Notify : Action
	{
		[System.Xml.Serialization.XmlText]
		public string text;

		public override AchieveAction Create()
		{
			return new AchieveNotify(this);
		}
	}

	[System.Serializable]
	public class Reward
	{
		[System.Xml.Serialization.XmlAttribute]
		[DefaultValue((string)null)]
		public string item;

		[System.Xml.Serialization.XmlAttribute]
		[DefaultValue(0)]
		public int data = 0;

		[System.Xml.Serialization.XmlAttribute]
		[DefaultValue(0)]
		public int exp = 0;

		[System.Xml.Serialization.XmlAttribute]
		[DefaultValue(1)]
		public int count = 1;

		[System.Xml.Serialization.XmlAttribute]
		[DefaultValue((string)null)]
		public string recipe;


		/// <summary>
		/// Parsed as a RecipeManager.Category when a recipe reward is built.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute]
		[DefaultValue("Table")]
		public string type = "Table";

		/// <summary>
		/// Same precedence as AchieveReward.Create, but returns null without logging; Achievement
		/// logs the warning itself.
		/// </summary>
		public AchieveReward Create()
		{
			if (recipe != null && recipe != "")
				return new AchieveRewardRecipe(this);
			if (item != null && item != "")
				return new AchieveRewardItem(this);
			if (exp > 0)
				return new AchieveRewardExp(this);
			return null;
		}
	}

	[System.Serializable]
	public class Achievement
	{
		[System.Xml.Serialization.XmlAttribute]
		public string title;

		/// <summary>
		/// The element's tag picks the Option subclass, and only one condition is kept per
		/// achievement.
		/// </summary>
		[System.Xml.Serialization.XmlElement("player", typeof(Player))]
		[System.Xml.Serialization.XmlElement("daily", typeof(Daily))]
		[System.Xml.Serialization.XmlElement("pet", typeof(Pet))]
		[System.Xml.Serialization.XmlElement("kill", typeof(Kill))]
		[System.Xml.Serialization.XmlElement("breakblock", typeof(BreakBlock))]
		public Option option;

		/// <summary>
		/// notify is the only action tag mapped.
		/// </summary>
		[System.Xml.Serialization.XmlElement("notify", typeof(Notify))]
		public Action[] actions;

		[System.Xml.Serialization.XmlElement("reward")]
		public Reward[] rewards;
	}

	[System.Xml.Serialization.XmlElement("achievement", typeof(Achievement))]
	public Achievement[] achievements;
}
