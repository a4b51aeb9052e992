using UnityEngine;
using I2.Loc;

namespace XmlInv
{
	/// <summary>A simple Quest that shows some text.</summary>
	public class QuestLabel : QuestDrawable
	{
		// label
		/// <summary>The <see cref="text"/> that gets shown in the label.</summary>
		public string text;
		
		/// <summary>The language ID of this label.</summary>
		public string lang;
		
		/// <summary>The sheet providing the corresponding translated text.</summary>
		public SheetTitle sheet;
		
		/// <summary>The location corner of the text shown when it is displayed.</summary>
		public UIWidget.Pivot pivot;
		
		/// <summary>If disabled, it is no longer necessary to translate the <see cref="text"/>.</summary>
		protected bool doTranslate = true;

		/// <summary>Creates an empty label that uses the given language sheet.</summary>
		/// <param name="sheet">The language sheet corresponding to the label's text.</param>
		protected QuestLabel(SheetTitle sheet = SheetTitle.UI)
		{
			// Used by info labels, which fill in their text themselves when activated.
			this.sheet = sheet;
		}

		/// <summary>
		/// Creates a new <see cref="QuestLabel"/> with the given <see cref="QuestXml.Label"/>.
		/// Converts the persist flag, the transform, and the label's own attributes.
		/// </summary>
		/// <param name="labelsXml">The <see cref="QuestXml.Label"/> containing the information on the drawable.</param>
		/// <param name="sheet">The language sheet corresponding to the label's text.</param>
		public QuestLabel(QuestXml.Label labelsXml, SheetTitle sheet = SheetTitle.UI)
		{
			persist = labelsXml.persist != null;
			// The trimmed text is what gets looked up as the translation key.
			text = Helper.TrimText(labelsXml.text);
			lang = labelsXml.lang;
			this.sheet = sheet;
			pivot = Helper.ParseEnum<UIWidget.Pivot>(labelsXml.pivot);

			trans = QuestTransformBase.Create(labelsXml);
		}
		
		/// <summary>Makes a label with the quest's desired text, transform, and language.</summary>
		/// <param name="prefab">The prefab to use instead of the default label prefab.</param>
		public override GameObject Activate(GameObject prefab = null, GameObject parent = null)
		{
			QuestManager qm = QuestManager.instance;
			string currentLang = T.currentLanguage.ToString();
			// A label is drawn only when it has no language, the language "N", or the current
			// language. Otherwise nothing is created and null is returned, so callers must handle
			// a null result.
			if (string.IsNullOrEmpty(lang) || lang == "N" || currentLang == lang)
			{
				GameObject labelObject = (GameObject) Object.Instantiate(prefab ?? qm.labelPrefab);
				UILabel label = labelObject.GetComponent<UILabel>();
				
				if (doTranslate)
				{
					string translation = T.translate(sheet, text);
					// An empty translation falls back to the raw text, so a key with no entry
					// still shows something.
					label.text = string.IsNullOrEmpty(translation) ? text : translation;
				}
				else
					label.text = text;

				label.pivot = pivot;
				
				// Without an XML transform the label is only parented, and with no parent either
				// it stays at the scene root.
				if (trans != null)
					trans.Activate(labelObject, parent);
				else if (parent != null)
					QuestTransform.Set(labelObject, parent);
				
				return labelObject;
			}

			return null;
		}
	}
}
