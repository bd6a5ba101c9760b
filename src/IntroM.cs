/*
 * Menu button handlers: PlayGame loads the scene after the active one in build order, CreditsGame
 * logs and quits, and cambiarFoto swaps image for image2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class IntroM : MonoBehaviour
{

    public GameObject image;
    public GameObject image2;



    public void PlayGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);

    }

    public void CreditsGame()
    {
        Debug.Log("creditos");
        Application.Quit();
    }

    public void cambiarFoto()
    {
        image.SetActive(false);
        image2.SetActive(true);
    }
}
