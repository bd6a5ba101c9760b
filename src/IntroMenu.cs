/*
 * Menu handlers: PlayGame loads the next scene in build order, and CreditsGame logs and then quits
 * the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class IntroMenu : MonoBehaviour
{
    public void PlayGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex+1);

    }

    public void CreditsGame()
    {
        Debug.Log("creditos");
        Application.Quit();
    }
}
