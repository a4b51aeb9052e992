/*
 * Shows a crafting recipe: the constructor finds the recipe by name through the crafting station
 * named by the XML type and picks that station's prefab; Activate instantiates it, fills it
 * through DisplayRecipe, places it and removes its UIPanel.
 */
using UnityEngine;

namespace XmlInv
{
	public class QuestRecipe : QuestDrawable
	{
		/// <summary>
		/// Each value is used as an index into QuestManager.instance.recipePrefabs, so this order
		/// decides which prefab a type gets; Length counts the stations.
		/// </summary>
		public enum Type
		{
			Player,
			Table,
			Furnace,
			Cauldron,
			
			Length
		}

		protected Recipe recipe;
		protected GameObject prefab;
		
		protected QuestRecipe() {}
		
		public QuestRecipe(QuestXml.Recipe recipesXml)
		{
			persist = recipesXml.persist != null;
			
			recipe = QuestManager
				.FindCraft(recipesXml.type)
				.recipeManager
				.search(recipesXml.name, false);
			
			if (recipe == null)
				Debug.LogWarning("QUEST MANAGER: Failed to find recipe " + recipesXml.name);
			
			Type type = Helper.ParseEnum<Type>(recipesXml.type);
			prefab = QuestManager.instance.recipePrefabs[(int) type];
			
			trans = QuestTransformBase.Create(recipesXml);
		}
		
		public override GameObject Activate(GameObject prefab = null, GameObject parent = null)
		{
			// A prefab passed in takes the place of the one chosen for the recipe type.
			GameObject recipeObject = (GameObject) Object.Instantiate(prefab ?? this.prefab);
			DisplayRecipe dr = recipeObject.GetComponent<DisplayRecipe>();
			
			if (dr != null)
				dr.ShowRecipe(recipe, null);
			
			if (trans != null)
				trans.Activate(recipeObject, parent);
			else if (parent != null)
				QuestTransform.Set(recipeObject, parent);

			Object.Destroy(recipeObject.GetComponent<UIPanel>());

			return recipeObject;
		}
	}
}
