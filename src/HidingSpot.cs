/*
 * Toggles the player between hidden and visible when E is pressed within actionRadius of this
 * spot.
 */
using UnityEngine;

public class HidingSpot : MonoBehaviour
{
    public Transform playerTransform;
    public float actionRadius;
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.E))
        {
            float distance = Vector2.Distance(transform.position, playerTransform.position);
            Debug.Log(distance);
            if (distance <= actionRadius)
            {
                PlayerMovement playerMovement = playerTransform.gameObject.GetComponent<PlayerMovement>();
                // Hiding deactivates the player's object, so its own scripts stop; this spot keeps
                // the reference and can reactivate it on the next press.
                if (playerMovement.isHidden)
                {
                    playerMovement.makeVisible();
                }
                else
                {
                    playerMovement.makeInvisible();
                }
            }
        }
    }
}
