using UnityEngine;

/// <summary>
/// A single held-item slot; null means the hands are empty.
/// </summary>
public class ItemFollowing : MonoBehaviour
{
    public static ItemFollowing instance;
    public Item item;
    public bool justPicked = false;

    private void Awake()
    {
        instance = this;
    }

    private void LateUpdate()
    {
        // A pick is absorbed only in its own frame, whichever of the scripts ran first.
        justPicked = false;
    }

    public void LeaveItem()
    {
        item = null;
    }

    public void PickItem(Item item)
    {
        this.item = item;
        // justPicked keeps the same Q press from also dropping the item.
        justPicked = true;
    }
}
