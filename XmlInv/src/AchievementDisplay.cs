/*
 * Shows one achievement row. Setting achieve fills the title and description. Start then shows
 * either the reward list or "Complete", plus the progress bar. ClaimReward switches to Complete
 * once rewards are granted. achieve must be set before Start, which dereferences it.
 */
using UnityEngine;

public class AchievementDisplay : UnityEngine.MonoBehaviour
{
	public UILabel title;
	public UILabel desc;
	public UILabel rewardLabel;
	public UITable rewardTable;

	public UIFilledSprite bar;
	public UILabel count;

	Achievement _achieve;
	public UIAutoButtonKey rewardButton;

	public Achievement achieve
	{
		get { return _achieve; }
		set
		{
            _achieve = value;
            title.text = _achieve.GetTitle();
            desc.text = _achieve.GetDesc();
		}
	}

	void Start()
	{
        if (!_achieve.rewardClaimed)
        {
            rewardLabel.text = T.UI("You will receive:");
            _achieve.CreateRewards(rewardTable.transform);
            rewardTable.Reposition();
        }
        else
        {
            Complete();
        }

        _achieve.SetBar(bar, count);
		// Removing this row's own UIPanel leaves its widgets to the enclosing panel.
		Destroy(GetComponent<UIPanel>());
	}

	void ClaimReward()
	{
		if (_achieve.ActivateRewards())
		{
			Complete();
		}
	}

    void Complete()
    {
        rewardTable.gameObject.SetActive(false);
		rewardLabel.text = T.UI("Complete");
	}
}
