/*
 * Opens and closes a settings menu through the Animator bool "SettingsMenu". onOffpanel tracks the
 * state (0 closed, 1 open), each change plays its sound, and Update shows `on` while closed and
 * `off` while open.
 */
using UnityEngine;

public class SettingsAnimPanel : MonoBehaviour
{
    Animator anim;

    AudioSource aud;

    public AudioClip AudOn, AudOff;

    int onOffpanel;

    public GameObject on, off;

    public void Start()
    {
        anim = GetComponent<Animator>();
        aud = GetComponent<AudioSource>();
    }

    public void Update()
    {
        if (onOffpanel == 0)
        {
            on.SetActive(true);
            off.SetActive(false);
        }
        if (onOffpanel == 1)
        {
            on.SetActive(false);
            off.SetActive(true);
        }
    }

    public void OnSettingsPanel()
    {
        // The guard ignores repeated calls, so the sound and animation fire once per state change.
        if (onOffpanel == 0)
        {
            aud.PlayOneShot(AudOn);
            anim.enabled = true;
            anim.SetBool("SettingsMenu", true);
            onOffpanel = 1;
        }
    }

    public void OffSettingsPanel()
    {
        if (onOffpanel == 1)
        {
            aud.PlayOneShot(AudOff);
            anim.SetBool("SettingsMenu", false);
            onOffpanel = 0;
        }
    }
}
