/*
 * Runs the base enemy logic once per frame. A stop flag freezes the enemy, and a sighted player is
 * chased directly; otherwise a ray cast in lookingDirection decides what happens. Hitting the
 * player outside an event switches to chase and starts the action music. A hit on a name in
 * objectsOfInterest, or any hit during an event, runs the subclass's lost step, and other hits
 * while patrolling run its patrol step. Subclasses override the virtual hooks, and DoCharBehavior
 * runs at the end of each frame that reaches the raycast.
 */
using System.Collections.Generic;
using UnityEngine;

public class EnemyMovement : MonoBehaviour {
    public float movementSpeed;
    public bool playerSighted;
    public Transform playerTransform;
    public float distance;
    public string lookingDirection = "down";
    public bool direction_right = true;
    public Animator animator;
    public SpriteRenderer spriteRenderer;
    public List<string> objectsOfInterest;
    public bool isDoingEvent;
    public bool isPatrolling;
    public bool isStopped;

    void Start() {
        // Keeps rays that start inside the enemy's own collider from reporting that collider as a
        // hit; the setting is global, so it covers every other 2D query too.
        Physics2D.queriesStartInColliders = false;
    }

    private void Update() {
        if (isStopped)
        {
            animator.SetFloat("Speed", 0);
            return;
        }
        if (playerSighted) {
            transform.position = (Vector2.MoveTowards(transform.position, playerTransform.position, movementSpeed * Time.deltaTime));
            // Facing follows the sign of the horizontal gap. Speed takes the absolute gap, so it
            // shrinks as the enemy closes in, and it uses the vertical gap once the two line up on
            // x.
            var xDif = playerTransform.position.x - transform.position.x;
            var yDif = playerTransform.position.y - transform.position.y;
            if (xDif != 0)
            {
                animator.SetFloat("Speed", (Mathf.Abs(xDif)));
                if (xDif < 0 & direction_right)
                {
                    spriteRenderer.flipX = true;
                    direction_right = false;
                }
                else if (xDif > 0 & !direction_right)
                {
                    spriteRenderer.flipX = false;
                    direction_right = true;
                }
            }
            else
            {
                animator.SetFloat("Speed", (Mathf.Abs(yDif)));
            }
            return;
        }

        

        Vector3 direction;
        // Any string other than down, up or left, right included, casts toward the enemy's right.
        switch (lookingDirection)
        {
            case "down":
                direction = -transform.up;
                break;
            case "up":
                direction = transform.up;
                break;
            case "left":
                direction = -transform.right;
                break;
            default:
                direction = transform.right;
                break;
        }
        RaycastHit2D info = Physics2D.Raycast(transform.position, direction, distance, -257);


        if (info.collider != null) {
            var found = info.collider.gameObject.name;
            Debug.DrawLine(transform.position, info.point, Color.red);
            Debug.Log("Something on sight " + found);
            //If something was found first time, change current behavior to do the other behavior
            if (!isDoingEvent && found == "Player") {
                playerSighted = true;
                isPatrolling = false;
                MusicManager.instance.PlayAction();
            } else if (isPatrolling)
            {
                DoCharBehaviorOnPatrol();
            }

            // Once isDoingEvent is set, every later hit runs the lost step again, whatever the ray
            // touches.
            if (isDoingEvent || objectsOfInterest.Contains(found)) {
                isDoingEvent = true;
                isPatrolling = false;
                DoCharBehaviorOnLost();
            }
        }
        else {
            Debug.DrawLine(transform.position, transform.position + direction * distance, Color.green);
        }
        DoCharBehavior();
    }

    public virtual void DoCharBehavior() {
        Debug.Log("Nothing yet...");
    }

    public virtual void DoCharBehaviorOnChase()
    {
        Debug.Log("Nothing yet on chase...");
    }

    public virtual void DoCharBehaviorOnLost()
    {
        Debug.Log("Nothing yet on lost...");
    }

    public virtual void DoCharBehaviorOnPatrol()
    {
        Debug.Log("Nothing yet on patrol...");
    }
}
