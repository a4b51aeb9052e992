using UnityEngine;
using I2.Loc;
using XmlInv;

/// <summary>An image shown in the display panel.</summary>
public class QuestImage : QuestDrawable
{
	/// <summary>The name of the atlas containing the image.</summary>
	public UIAtlas atlas;
	/// <summary>The name of the sprite in the atlas.</summary>
	public string sprite;
	/// <summary>The corner of the image used as an anchor point.</summary>
	public UIWidget.Pivot pivot;
	/// <summary>The color applied to the image.</summary>
	public Color color;
	
	public QuestImage(QuestXml.Image imagesXml)
	{
		// Persist is true whenever the persist attribute is present, whatever its value.
		persist = imagesXml.persist != null;
		atlas = QuestManager.FindAtlas(imagesXml.atlas);
		sprite = imagesXml.sprite;
		pivot = Helper.ParseEnum<UIWidget.Pivot>(imagesXml.pivot);
		color = imagesXml.color.ToColor();
		
		trans = QuestTransformBase.Create(imagesXml);
	}

	/// <summary>Makes an image.</summary>
	/// <param name="parent">The parent GameObject to display under.</param>
	/// <param name="prefab">The prefab to use for the image.</param>
	public override GameObject Activate(GameObject prefab = null, GameObject parent = null)
	{
		QuestManager qm = QuestManager.instance;
		// A prefab passed in replaces the manager's default image prefab.
		GameObject imageObj = (GameObject) Object.Instantiate(prefab ?? qm.imagePrefab);
		UISprite uiSprite = imageObj.GetComponent<UISprite>();
		
		// set up image
		uiSprite.atlas = atlas;
		uiSprite.spriteName = sprite;
		uiSprite.pivot = pivot;
		uiSprite.color = color;
		
		// Placement under the parent is left to the transform built from the XML.
		trans.Activate(imageObj, parent);
		return imageObj;
	}
}
