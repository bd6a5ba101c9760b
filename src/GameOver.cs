/*
 * Ends the round when an Enemy-tagged collider enters this trigger: every enemy is flagged to
 * stop, then the GameOver scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOver : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D other)
    {
        Debug.LogWarning(other.gameObject.tag);
        if (other.gameObject.tag == "Enemy")
        {
            var enemies = GameObject.FindGameObjectsWithTag("Enemy");
            foreach (var enemy in enemies)
            {
                enemy.GetComponent<EnemyMovement>().isStopped = true;
            }
            SceneManager.LoadScene("GameOver");
        }
    }
}
