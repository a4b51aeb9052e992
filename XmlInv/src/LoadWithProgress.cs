using UnityEngine;

/// <summary>
/// The loading progress bar prefab: LevelLoadFade fills its slider and label while a level loads.
/// </summary>
public class LoadWithProgress : MonoBehaviour
{
	public UISlider slider;
	public UILabel lable;
}
