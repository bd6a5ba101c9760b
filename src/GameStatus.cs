/*
 * Declares a static GameStatus slot alongside empty Start and Update callbacks.
 */
using UnityEngine;

public class GameStatus : MonoBehaviour
{
    public static GameStatus instance;
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
