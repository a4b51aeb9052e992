/*
 * Holds a pool of offer/ask trades and picks a random subset of them. It hands one pair to each
 * StoreItem slot, which then builds its display from that pair.
 */
using UnityEngine;
using System.Collections.Generic;

public class StoreInventory : MonoBehaviour
{
    [System.Serializable]
    public class Item
    {
        public InvDatabase.GameItem offer;
        public InvDatabase.GameItem ask;

        public Item() { }

        public Item(Item item)
        {
            offer = item.offer;
            // The copy shares the offer reference but takes a Clone of ask.
            ask = item.ask.Clone();
        }

        public Item(InvDatabase.GameItem _offer, InvDatabase.GameItem _ask)
        {
            offer = _offer.Clone();
            ask = _ask.Clone();
        }

        public Item Clone()
        {
            return new Item(this);
        }
    }

    public List<Item> possibleItems;
    public List<StoreItem> storeItems;

    public List<Item> GetRandomItems(int count)
    {
        // count must not exceed possibleItems.Count, or possibleItems[i] throws.
        Helper.Shuffle(possibleItems, count);
        List<Item> shuffled = new List<Item>();

        for (int i = 0; i < count; i++)
        {
            shuffled.Add(new Item(possibleItems[i]));
        }

        return shuffled;
    }

    public void SetStoreItems(List<Item> items)
    {
        // items needs at least as many entries as storeItems, and any extra entries are ignored.
        for (int i = 0; i < storeItems.Count; i++)
        {
            SetStoreItem(storeItems[i], items[i]);
        }
    }

    private void SetStoreItem(StoreItem store, Item item)
    {
        store._offerItem = item.offer;
        store._askItem = item.ask;
    }
}
