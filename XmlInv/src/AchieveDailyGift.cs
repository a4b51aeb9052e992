/*
 * Counts daily gifts toward an achievement target and keeps progress in CharPrefs under a
 * per-title key. Start hooks the DailyGifts singleton's receive and reset events only while the
 * target is unmet. Each gift bumps and saves the count, and a reset zeroes it in memory only.
 * Reaching the target unhooks both events and calls Activate.
 */
using UnityEngine;

public class AchieveDailyGift : AchieveOption
{
  private int count;

  public AchieveDailyGift(AchieveXml.Daily xml, Achievement achieve) : base(achieve)
  {
    count = xml.count;
  }

  private string PrefsKey()
  {
    return "Achieve: " + achieve.title + " daily";
  }

  public override string GetDesc()
  {
    return com.quavarex.i18n.T.Achievements("Receive {0} consecutive daily gifts.", new object[] {count.ToString()});
  }

  public override void SetBar(UIFilledSprite bar, UILabel count)
  {
    // The parameter shadows the field, so this.count is the target: 3 of 5 fills the bar to 0.6
    // and reads 3/5.
    bar.fillAmount = (float) complete / this.count;
    count.text = complete + "/" + this.count;
  }

  int complete;

  public override void Start()
  {
    complete = CharPrefs.Current().GetInt(PrefsKey(), 0);
    DailyGifts dg = DailyGifts.instance;
    // Removing first keeps a repeated Start from subscribing the handlers twice.
    dg.OnGiftReceived -= OnGiftReceived;
    dg.OnDailyReset -= OnDailyReset;
    if (complete < count)
    {
      dg.OnGiftReceived += OnGiftReceived;
      dg.OnDailyReset += OnDailyReset;
    }
  }

  void OnGiftReceived()
  {
    if (complete < count)
    {
      if (++complete == count)
      {
        DailyGifts dg = DailyGifts.instance;
        dg.OnGiftReceived -= OnGiftReceived;
        dg.OnDailyReset -= OnDailyReset;
        Activate();
      }
      CharPrefs.Current().SetInt(PrefsKey(), complete);
    }
  }

  void OnDailyReset()
  {
    complete = 0;
  }

  public override bool Verify()
  {
    return complete >= count;
  }
}
