/*
 * Gives one enemy an idle glance routine and an event route. The base Update calls DoCharBehavior
 * each frame, and it starts SeeToBack only when none is running. The enemy therefore looks right
 * for 3 seconds, then left for 10, then repeats. The lost step walks the points in order and
 * removes each one it reaches. When none remain, it hands patrol to the Padre object's DadBehavior
 * and destroys itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GirlBehavior : EnemyMovement
{
    private bool isCoroutineRunning=false;
    public List<Transform> points;
    public override void DoCharBehavior()
    {
        if (!isCoroutineRunning)
        {
            isCoroutineRunning = true;
            StartCoroutine("SeeToBack");
        }
    }

    public override void DoCharBehaviorOnLost()
    {
        if (points.Count <= 0)
        {
            Debug.Log("Girl lost her phone ;(");

            GameObject.Find("Padre").GetComponent<DadBehavior>().isPatrolling = true;
            Destroy(gameObject);
            return;
        }

        // Reaching DollPosition removes the Muneca(Clone) object before the point is dropped. The
        // early return avoids indexing an emptied list, and the next call completes the hand-off.
        if (Vector2.Distance(transform.position, points[0].position) <= .01f) {
            if (points[0].name == "DollPosition")
            {
                Destroy(GameObject.Find("Muneca(Clone)"));
            }
            points.RemoveAt(0);
            if (points.Count <= 0)
            {
                return;
            }
        }

        transform.position = (Vector2.MoveTowards(transform.position, points[0].position, movementSpeed * Time.deltaTime));
        var xDif = points[0].position.x - transform.position.x;
        var yDif = points[0].position.y - transform.position.y;
        if (xDif != 0)
        {
            animator.SetFloat("Speed", (Mathf.Abs(xDif)));
            if (xDif < 0 & direction_right)
            {
                spriteRenderer.flipX = true;
                direction_right = false;
                return;
            }
            else if (xDif > 0 & !direction_right)
            {
                spriteRenderer.flipX = false;
                direction_right = true;
                return;
            }
        }
        else
        {
            animator.SetFloat("Speed", (Mathf.Abs(yDif)));
        }
    }

    IEnumerator SeeToBack()
    {
        if (!this.playerSighted)
        {
            spriteRenderer.flipX = true;
            lookingDirection = "right";
            direction_right = true;
        }
        // A look change is skipped while the player is sighted, but the timers still run, so the
        // cycle keeps its 13-second length.
        yield return new WaitForSeconds(3f);
        if (!this.playerSighted)
        {
            spriteRenderer.flipX = false;
            lookingDirection = "left";
            direction_right = false;
        }
        yield return new WaitForSeconds(10f);
        isCoroutineRunning = false;
    }
}
