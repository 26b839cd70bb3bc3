/*
 * Switches from the main menu to the level list. Once onOff becomes 1, it plays the window close,
 * waits about 50 physics steps, then swaps the two panels and reopens the window.
 */
using UnityEngine;

public class OnOffGW : MonoBehaviour
{
    public static int onOff;//при касании с кнопкой 1 степенью становится
    private float timerOnOff;
    public GameObject EverythingMenu;
    public GameObject EverythingLvls;
    private Animator anim;
    private void Start()
    {
        onOff = 0;
        anim = GetComponent<Animator>();
    }

    public void FixedUpdate()
    {
        if (onOff == 1)
        {
            anim.SetBool("OnOffWindows", false);
            // The timer belongs to this instance, while onOff is static; both reset after the
            // swap, so the next 1 starts a full wait.
            timerOnOff += 0.02f;
            if (timerOnOff >= 1f)
            {
                EverythingMenu.SetActive(false);
                EverythingLvls.SetActive(true);
                anim.SetBool("OnOffWindows", true);
                timerOnOff = 0f;
                onOff = 0;

            }
        }
    }
}
