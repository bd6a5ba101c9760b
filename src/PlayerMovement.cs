/*
 * Reads raw input in Update into movementVector and applies it to the rigidbody in FixedUpdate, so
 * physics movement follows the latest input. Update also drives the animation and sprite facing
 * and drops the carried item on Q. Hiding spots switch the player on and off through makeInvisible
 * and makeVisible.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public float movementSpeed = 5f;
    public Rigidbody2D rb;
    public Vector2 movementVector;
    public Animator animator;
    public SpriteRenderer spriteRenderer;

    public bool isHidden;
    public bool direction_right;

    // Update is called once per frame
    void Update()
    {
        
        if (isHidden)
        {
            movementVector.x = 0;
            movementVector.y = 0;
            return;
        }
        movementVector.x = Input.GetAxisRaw("Horizontal");
        movementVector.y = Input.GetAxisRaw("Vertical");

        if (movementVector.x != 0)
        {
            animator.SetFloat("Speed", (Mathf.Abs(movementVector.x)));
            // The flip sense is the reverse of the enemies': flipX true means facing right here.
            if (movementVector.x < 0 & direction_right)
            {
                spriteRenderer.flipX = false;
                direction_right = false;
            }
            else if (movementVector.x > 0 & !direction_right)
            {
                spriteRenderer.flipX = true;
                direction_right = true;
            }
        }
        else
        {
            animator.SetFloat("Speed", (Mathf.Abs(movementVector.y)));
        }
            

        if (ItemFollowing.instance.item != null && Input.GetKeyDown(KeyCode.Q))
        {
            // When the floor item ran first, the press that picked the item also reaches here.
            // justPicked absorbs that press so the item is not dropped straight away.
            if (ItemFollowing.instance.justPicked)
            {
                // Clearing here, as well as in ItemFollowing's LateUpdate, leaves the next press
                // free to drop the item.
                ItemFollowing.instance.justPicked = false;
            }
            else
            {
                Debug.LogWarning("Item left");
                LeaveObject();
            }
        }
    }

    private void FixedUpdate()
    {
        // The vector is not normalised, so diagonals move faster. At speed 5 with input (1, 1) and
        // a 0.02 step, each step moves (0.1, 0.1), about 0.141 units.
        rb.MovePosition(rb.position + movementVector * movementSpeed * Time.fixedDeltaTime);

    }

    public void makeInvisible()
    {
        gameObject.SetActive(false);
        isHidden = true;
    }

    public void makeVisible()
    {
        gameObject.SetActive(true);
        isHidden = false;
    }

    private void LeaveObject()
    {
        var objectName = ItemFollowing.instance.item.name;
        // The path comes from the item's name field, for instance Prefabs/Key for an item named
        // Key, so a matching prefab must exist under Resources.
        GameObject item = (GameObject)Resources.Load("Prefabs/" + objectName, typeof(GameObject));
        Instantiate(item, transform.position, Quaternion.identity);
        ItemFollowing.instance.LeaveItem();
    }
}
