/*
 * Game shows the player, hides the arrow and hides this object itself.
 */
using UnityEngine;

public class StartGame : MonoBehaviour
{
    public GameObject player;
    public GameObject arrow;
    public void Game()
    {
        player.SetActive(true);
        arrow.SetActive(false);
        gameObject.SetActive(false);
    }
}
