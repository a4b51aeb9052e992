using System;
using UnityEngine;

/// <summary>
/// A question dialog: its buttons send Yes, No or Ok here, which run the answer set by the caller.
/// The Ok button answers yes.
/// </summary>
public class UIConfirm : MonoBehaviour
{
	public UILabel label;
	public UIButtonMessage noButton;
	public UIButtonMessage yesButton;
	public UIButtonMessage okButton;

	public Action OnNo;
	public Action OnYes;

	void Yes()
	{
		if (OnYes != null) OnYes();
	}

	void No()
	{
		if (OnNo != null) OnNo();
	}

	void Ok()
	{
		Yes();
	}
}
