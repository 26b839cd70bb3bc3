/*
 * When an object tagged "Player" enters this 2D trigger, it freezes game time by setting timeScale
 * to 0, shows tapRed and sets the four direction objects to a fixed on/off pattern.
 */
using UnityEngine;

public class TriggerPause : MonoBehaviour
{
    public GameObject tapRed;
    public GameObject FalseUp;
    public GameObject FalseDown;
    public GameObject FalseLeft;
    public GameObject FalseRight;

    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            Time.timeScale = 0;
            FalseDown.SetActive(true);
            FalseUp.SetActive(false);
            FalseLeft.SetActive(false);
            FalseRight.SetActive(true);
            tapRed.SetActive(true);
        }
    }
}
