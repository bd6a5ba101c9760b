/*
 * Prompt object that can be switched on or off, recording the state in isHidden; it does not move
 * itself.
 */
using UnityEngine;

public class LetraEMovement : MonoBehaviour
{
    public Transform playerTransform;

    public bool isHidden = false;
    // Update is called once per frame
    void Update()
    {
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
}
