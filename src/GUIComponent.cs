/*
 * Shows or hides two prompts each frame by distance. letrae appears when the player is within any
 * hiding spot's actionRadius. letraq appears when nothing is held and a Collectable is within its
 * own actionRadius. Hiding spots are gathered once at Start, while collectables are searched again
 * every frame.
 */
using UnityEngine;

public class GUIComponent : MonoBehaviour
{
    private GameObject[] hidingSpots;
    public LetraE letrae;
    public LetraE letraq;
    public Transform playerTransform;

    // Start is called before the first frame update
    void Start()
    {
        // Spots tagged after this call are not in the cached array and never light the prompt.
        hidingSpots = GameObject.FindGameObjectsWithTag("HidingSpot");
        Debug.LogWarning(hidingSpots.Length);
    }

    // Update is called once per frame
    void Update()
    {
        bool found = false;
        foreach (GameObject hidingSpot in hidingSpots)
        {
            if (Vector2.Distance(hidingSpot.transform.position, playerTransform.position) <= hidingSpot.GetComponent<HidingSpot>().actionRadius)
            {
                Debug.LogWarning("spot found");
                letrae.makeVisible();
                found = true;
                break;
            }
        }

        if (!found)
        {
            letrae.makeInvisible();
        }


        bool foundItem = false;
        // Holding an item always hides letraq, since nothing else can be picked up until it is
        // dropped.
        if (ItemFollowing.instance.item == null)
        {
            GameObject[] itemsOnFloor = GameObject.FindGameObjectsWithTag("Collectable");

            foreach (GameObject item in itemsOnFloor)
            {
                if (Vector2.Distance(item.transform.position, playerTransform.position) <= item.GetComponent<ItemOnFloor>().actionRadius)
                {
                    foundItem = true;
                    letraq.makeVisible();
                    break;
                }
            }

            if (!foundItem)
            {
                letraq.makeInvisible();
            }
        }
        else
        {
            letraq.makeInvisible();
        }
    }
}
