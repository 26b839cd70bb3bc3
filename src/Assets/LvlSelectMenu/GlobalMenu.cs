/*
 * Hides the assigned panel and play button when PlayLvls is called.
 */
using UnityEngine;

public class GlobalMenu : MonoBehaviour
{
    public GameObject panelOf;
    public GameObject playButton;
    public void PlayLvls()
    {
        panelOf.SetActive(false);
        playButton.SetActive(false);
    }
}
