/*
 * Hides its own game object when offPanelNone is called.
 */
using UnityEngine;

public class panelNone : MonoBehaviour
{
    public void offPanelNone()
    {
        gameObject.SetActive(false);
    }
}
