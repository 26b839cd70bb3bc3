/*
 * Sets OnOffGW.onOff to 1 when this object enters a Finish-tagged trigger, starting the menu
 * switch.
 */
using UnityEngine;

public class PlayerGMenu : MonoBehaviour
{
    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Finish")
        {
            OnOffGW.onOff = 1;
        }
    }
}
