/*
 * Moves one enemy along a looping patrol and, once an event starts, along a second route. Patrol
 * steps head for the current point and advance pointIterator on arrival. Facing and sprite flip
 * come from tables keyed by that index. The event route first uses up its leading points, then
 * shuttles between the last two. On the way it spawns an OvilloLana prefab at a point named
 * NewLana and destroys the object named OvilloLana at a point of that name. The base Update calls
 * both steps, and they share pointIterator, which justFound resets once when the event route
 * begins.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChonkyBehavior : EnemyMovement
{
    public bool justFound = true;

    public bool firstRound = true;

    public List<Transform> points;
    public List<Transform> foundPoints;

    public int pointIterator = 0;

    /// <summary>
    /// Facing for each patrol index; the base raycast reads lookingDirection, so each entry sets
    /// where the enemy looks while heading to that point.
    /// </summary>
    public string[] looking = {
        "down",
        "right",
        "right",
        "up",
        "right",
        "down",
        "down"
    };

    public override void DoCharBehaviorOnPatrol()
    {
        if (firstRound)
        {
            firstRound = false;
            spriteRenderer.flipX = true;
            lookingDirection = looking[pointIterator];
        }

        transform.position = (Vector2.MoveTowards(transform.position, points[pointIterator].position, movementSpeed * Time.deltaTime));

        if (Vector2.Distance(transform.position, points[pointIterator].position) <= .01f)
        {
            pointIterator++;
            // The flip is picked from the incremented index before the wrap below: indices 2, 3
            // and 5 face unflipped, and the rest face flipped.
            if ((pointIterator > 1 && pointIterator < 4) || pointIterator == 5)
            {
                spriteRenderer.flipX = false;
            }
            else
            {
                spriteRenderer.flipX = true;
            }
            if (points.Count <= pointIterator)
            {
                Debug.Log("Chonky went all around");
                pointIterator = 0;
            }

            lookingDirection = looking[pointIterator];
        }
    }

    public override void DoCharBehaviorOnLost()
    {
        if (justFound)
        {
            justFound = false;
            pointIterator = 0;
        }
        if (Vector2.Distance(transform.position, foundPoints[pointIterator].position) <= .02f)
        {
            if (foundPoints[pointIterator].gameObject.name == "NewLana")
            {
                GameObject newLana = (GameObject)Resources.Load("Prefabs/OvilloLana", typeof(GameObject));
                Instantiate(newLana, foundPoints[pointIterator].position, Quaternion.identity); //New Lana
            }

            if (foundPoints[pointIterator].gameObject.name == "OvilloLana")
            {
                Destroy(GameObject.Find("OvilloLana"));
            }

            // While more than two route points remain, each reached point is dropped, so
            // pointIterator stays 0; after that it alternates between 0 and 1. With points A, B, C
            // and D, the route runs A, B, then C, D, C, D for good.
            if (foundPoints.Count > 2)
            {
                foundPoints.RemoveAt(0);
                return;
            }
            else
            {
                pointIterator = (pointIterator + 1) % 2;
                return;
            }
            
        }

        transform.position = (Vector2.MoveTowards(transform.position, foundPoints[pointIterator].position, movementSpeed * Time.deltaTime));
    }
}
