/*
 * Walks one enemy around a looping list of points, taking its facing from a four-entry table, and
 * during an event walks straight to cellphoneTransform and stops there; the base Update invokes
 * both steps.
 */
using System.Collections.Generic;
using UnityEngine;

public class DadBehavior : EnemyMovement{

    public List<Transform> points;
    public Transform cellphoneTransform;
    public bool firstRound = true;

    public int pointIterator = 0;

    public string[] looking = {
        "up",
        "right",
        "down",
        "left"
    };
    public override void DoCharBehaviorOnPatrol()
    {
        if (firstRound)
        {
            firstRound = false;
            spriteRenderer.flipX = true;
            animator.SetFloat("Speed", 1);
            lookingDirection = looking[pointIterator];
        }
        transform.position = (Vector2.MoveTowards(transform.position, points[pointIterator].position,movementSpeed * Time.deltaTime));

        if(Vector2.Distance(transform.position, points[pointIterator].position) <= .01f) {
            pointIterator++;
            // The wrap happens before the flip and facing lookups, so both use the index of the
            // point now being approached; indices above 1 face unflipped.
            if (points.Count <= pointIterator)
            {
                Debug.Log("Dad went all around");
                pointIterator = 0;
            }
            if (pointIterator > 1)
            {
                spriteRenderer.flipX = false;
            }
            else
            {
                spriteRenderer.flipX = true;
            }
            
            lookingDirection = looking[pointIterator];
        }
    }

    public override void DoCharBehaviorOnLost()
    {
        transform.position = (Vector2.MoveTowards(transform.position, cellphoneTransform.position, movementSpeed * Time.deltaTime));

        if (Vector2.Distance(transform.position, cellphoneTransform.position) <= .01f)
        {
            // Zeroing movementSpeed parks the enemy for good, chase included, because the base
            // class moves at the same speed; nothing in this class restores it.
            movementSpeed = 0;
            animator.SetFloat("Speed", 0);
        }
    }
}
