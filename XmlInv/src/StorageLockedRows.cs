/*
 * Each time this object is enabled, it shows only the storage rows whose unlockSize equals the
 * storage's current unlocked size and hides the rest.
 */
using UnityEngine;

public class StorageLockedRows: MonoBehaviour
{
    [System.Serializable]
    public class StorageRow
    {
        public GameObject row;
        public int unlockSize;
        public GameObject levelRow;
        public UILabel levelLabel;
        public int unlockLevel;
    }

    public InventoryStorage storage;
    public Experience xp;
    public PetExperience petXp;
    public StorageRow[] storageRows;

    private void OnEnable()
    {
        Refresh();
    }

    public void Refresh()
    {
        foreach (StorageRow row in storageRows)
        {
            // Uses equality, so a row is active only at exactly its unlockSize.
            row.row.SetActive(storage.unlocked == row.unlockSize);
        }
    }
}
