/*
 * Runs a five-day gift cycle in which each day's reward is picked at random from that day's pool.
 * The picks, a received flag, the current day and the last gift time are persisted in PlayerPrefs.
 * The Wait coroutine opens the gift window 24 hours after the last gift and holds while a gift is
 * pending. Receive hands over the item and diamonds, then advances or resets the day and saves.
 * Other code listens through OnGiftReceived and OnDailyReset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.quavarex.i18n;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;

public class DailyGifts : MonoBehaviour
{

  [Serializable]
  public class DailyGift
  {
    public UISlicedSprite icon;
    public UILabel count;
    public UISlicedSprite back;
    public UILabel count2;
    public UISlicedSprite back2;
    public UISlicedSprite arrow;
    public UILabel day;
    public int diamondsGift;
    public List<InvDatabase.GameItem> gifts;

    public void SetColor(Color color)
    {
      back.color = color;
      back2.color = color;
      if (arrow != null)
        arrow.color = color;
    }
  }

  public DailyGift[] dailyGifts = new DailyGift[GIFT_DAYS];
  public Inventory settings;
  public InventoryCollector collector;

  public static DailyGifts instance;

  public GameObject chestButton;
  public UISlicedSprite chestItemIcon;
  public UILabel chestItemCount;
  public UILabel chestItemName;
  public UILabel chestDiamondsCount;

  private const int GIFT_DAYS = 5;
  private const int MAX_ITEMS = 32;
  private const int ITEM_MASK = MAX_ITEMS - 1;
  /// <summary>
  /// giftIndex packs five 5-bit pool indices into bits 0 to 24, with day d at bits 5d to 5d+4, and
  /// uses bit 31 as the received flag.
  /// </summary>
  private const int RECEIVE_MASK = 1 << 31;
  private DateTime giftDate;
  private int giftDay;
  private int giftIndex;
  private InvGameItem gift;
  public event Action OnGiftReceived;
  public event Action OnDailyReset;

  private int GetGiftIndex(int day)
  {
    // Example: for day 2 the value is shifted right by 10 and masked with 31, which reads bits 10
    // to 14.
    return (giftIndex >> (5 * day)) & ITEM_MASK;
  }

  private bool hasReceivedGift
  {
    get {
      return (giftIndex & RECEIVE_MASK) != 0;
    }
    set {
      if (value)
        giftIndex |= RECEIVE_MASK;
      else
        giftIndex &= ~RECEIVE_MASK;
    }
  }

  private InvGameItem CreateGift(int day)
  {
    InvGameItem gameItem = InvDatabase.CreateItem(dailyGifts[day].gifts[GetGiftIndex(day)]);
    // The stack count is scaled by durability, so a pool entry with count 2 and durability 3
    // yields 6.
    gameItem.count *= gameItem.durability;

    return gameItem;
  }

  void Start()
  {
    instance = this;
    if (TerrainLoader.Mode == WorldMode.PVP)
    {
      Destroy(this);
      return;
    }
    // Zero means nothing is saved yet. Otherwise the whole value goes to Helper.DeserializeDate,
    // and the bits from 21 up give the day.
    int playerData = PlayerPrefs.GetInt(GIFT_DAY_KEY, 0);
    if (playerData != 0)
    {
      giftDate = Helper.DeserializeDate(playerData);
      giftDay = playerData >> 21;
      giftIndex = PlayerPrefs.GetInt(GIFT_ITEM_KEY, -1);
      // A missing item key reads as -1, which also has bit 31 set, so the -1 test must come first.
      // A received gift more than two days old restarts the cycle, while a pending gift keeps its
      // saved state.
      if (giftIndex != -1 && hasReceivedGift)
      {
        if ((DateTime.Now - giftDate).TotalDays >= 2)
          ResetGift();
      }
      else if (giftIndex == -1)
        ResetGiftIndex();
    }
    else
    {
      ResetGift();
    }
    StartCoroutine(Wait());
  }

  void ResetGift()
  {
    if (OnDailyReset != null)
      OnDailyReset();
    // Backdating by 24 hours makes the next gift due at once when Wait adds 24 hours to giftDate.
    giftDate = DateTime.Now.AddHours(-24);
    giftDay = 0;
    ResetGiftIndex();
    Save();
  }

  void ResetGiftIndex()
  {
    giftIndex = 0;
    for (int i = 0; i < GIFT_DAYS; i++)
    {
      DailyGift day = dailyGifts[i];
      // Range with ints excludes the upper bound. Lists larger than 32 items do not fit in 5 bits.
      int n = UnityEngine.Random.Range(0, day.gifts.Count);
      giftIndex |= (n << i * 5);
    }
  }

  void RefreshWindow()
  {
    for (int i = 0; i < GIFT_DAYS; i++)
    {
      DailyGift day = dailyGifts[i];
      int gift = GetGiftIndex(i);
      InvDatabase.GameItem item = day.gifts[gift];
      if (day.day != null)
        day.day.text = T.UI("Day {0}", new object[] {i + 1});
      InvGameItem gameItem = InvDatabase.CreateItem(item);
      UISlicedSprite icon = day.icon;
      icon.atlas = gameItem.iconAtlas;
      icon.spriteName = gameItem.iconName;
      icon.color = gameItem.color;
      UILabel count = day.count;
      count.text = item.count.ToString();
      count.enabled = item.count > 1;
      UILabel count2 = day.count2;
      count2.text = day.diamondsGift.ToString();
      count2.enabled = day.diamondsGift > 1;

      day.SetColor(i <= giftDay ? Color.green : Color.gray);
    }
  }

  private const string GIFT_DAY_KEY = "Gift Day";
  private const string GIFT_ITEM_KEY = "Gift Item";

  void Save()
  {
    int day = Helper.SerializeDate(giftDate);
    // The day goes into bits 21 and up of the serialized date, the same layout Start reads back.
    day |= giftDay << 21;
    PlayerPrefs.SetInt(GIFT_DAY_KEY, day);
    PlayerPrefs.SetInt(GIFT_ITEM_KEY, giftIndex);
    PlayerPrefs.Save();
  }

  void ActivateChest()
  {
    chestButton.SetActive(true);
    chestItemIcon.atlas = gift.iconAtlas;
    chestItemIcon.spriteName = gift.iconName;
    chestItemIcon.color = gift.color;
    int count = gift.stackCount;
    chestItemCount.text = count.ToString();
    chestItemCount.enabled = count > 1;
    chestDiamondsCount.text = dailyGifts[giftDay].diamondsGift.ToString();
    chestDiamondsCount.enabled = dailyGifts[giftDay].diamondsGift > 1;
    chestItemName.text = gift.itemName;
  }

  void Activate()
  {
    RefreshWindow();
    settings.KillGUI();
    settings.dailyDiamondsWindow.SetActive(true);
    // A non-null gift is what stops Wait from scheduling another window.
    gift = CreateGift(giftDay);
  }

  void Receive()
  {
    if (collector.CanCollect(gift))
    {
      // Listeners get the receive event before any reset this call triggers, while giftDay is
      // still the day just granted.
      if (OnGiftReceived != null)
        OnGiftReceived();
      DiamondManager.Award(dailyGifts[giftDay].diamondsGift);
      collector.Collect(gift);
      gift = null;
      if ((DateTime.Now - giftDate).TotalDays >= 2) // 2 день пропустили
        ResetGift();
      else if (++giftDay >= GIFT_DAYS)
      {
        // After the fifth day the cycle wraps to day 0 with fresh random picks.
        giftDay = 0;
        ResetGiftIndex();
      }
      hasReceivedGift = true;
      giftDate = DateTime.Now;
      Save();
      chestButton.SetActive(false);
    }
    else
    {
      // When the collector refuses the item, gift stays non-null, so Wait opens no new window and
      // the chest button shows what is waiting.
      hasReceivedGift = false;
      Save();
      ActivateChest();
      Notify.Notification(T.Items("Collect_Failed", new object[] {gift.stackCount, gift.itemName}), Color.white, 2);
    }
    settings.dailyDiamondsWindow.SetActive(false);
    settings.GameMode();
  }

  IEnumerator Wait()
  {
    yield return new WaitForSeconds(5);
    while (true)
    {
      while (gift != null)
        yield return new WaitForSeconds(1);

      DateTime nextGiftDate = giftDate.AddHours(24);
      // If the due time has already passed, the wait is zero or negative and the window opens
      // straight away, once no other window is open.
      yield return new WaitForSeconds((float) (nextGiftDate - DateTime.Now).TotalSeconds);

      while (settings.isWindowOpen())
        yield return new WaitForSeconds(1);

      Activate();
    }
  }
}
