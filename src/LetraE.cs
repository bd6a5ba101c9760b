/*
 * Prompt sprite that follows the player each frame and is switched on or off by GUIComponent.
 */
using UnityEngine;

public class LetraE : MonoBehaviour
{
    public Transform playerTransform;

    public bool isHidden = true;
    public float offset = 0.15f;

    // Update is called once per frame
    void Update()
    {
        // With offset 0.15 and the player at (2, 1), the prompt sits at (1.85, 1.15).
        transform.position = new Vector2(playerTransform.position.x - offset, playerTransform.position.y + 0.15f);
    }

    public void makeInvisible()
    {
        Debug.Log("Hiding...");
        gameObject.SetActive(false);
        isHidden = true;
    }

    public void makeVisible()
    {
        Debug.Log("Making visible...");
        gameObject.SetActive(true);
        isHidden = false;
    }
}
