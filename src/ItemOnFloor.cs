/*
 * Makes a scene object a pickup. It shows its item's icon, and a Q press within actionRadius while
 * nothing is held hands the item to ItemFollowing and destroys this object.
 */
using UnityEngine;

public class ItemOnFloor : MonoBehaviour
{
    public Item item;
    public Transform player;
    public float actionRadius;

    // Start is called before the first frame update
    void Start()
    {
        GetComponent<SpriteRenderer>().sprite = item.icon;
        player = GameObject.Find("Player").transform;
    }

    // Update is called once per frame
    void Update()
    {
        // The empty-hands check means one Q press picks up at most one item: the first whose
        // Update runs.
        if (ItemFollowing.instance.item == null && Input.GetKeyDown(KeyCode.Q))
        {
            var distance = Vector3.Distance(player.position, transform.position);
            Debug.Log(distance);
            if (actionRadius >= distance)
            {
                PickUp();
            }
        }
    }

    private void PickUp()
    {
        if (ItemFollowing.instance.item == null)
        {
            Debug.LogWarning("Item picked up");
            ItemFollowing.instance.PickItem(item);
            Destroy(gameObject);
        }
    }
}
