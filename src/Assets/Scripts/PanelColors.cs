/*
 * Completes a colour change started by PlScript.changeColors. Each frame it finds the panel tagged
 * "PlNone", and a colour method retags and renames that panel to the chosen colour, while
 * noneColor restores the panel's previous colour from its name. Each choice that applies shows
 * buttons again, sets Time.timeScale back to 1 and hides the colour panel.
 */
using UnityEngine;

public class PanelColors : MonoBehaviour
{
    public static int changeColors;

    public GameObject panelСhangeColors;

    public GameObject buttons;

    public GameObject panelNone;

    GameObject panels;

    public void Update()
    {
        // Update still runs while Time.timeScale is 0, so the lookup continues during the pause.
        // FindWithTag returns null when no object carries the tag.
        panels = GameObject.FindWithTag("PlNone");
    }

    public void noneColor()
    {
        // The name still holds the last colour applied, because changeColors only retags. For
        // example, a panel named "PlBlue" gets the "PlBlue" tag back. A name matching none of the
        // five leaves the tag "PlNone".
        if (panels.name == "PlWhite")
        {
            panels.tag = "PlWhite";
        }
        if (panels.name == "PlRed")
        {
            panels.tag = "PlRed";
        }
        if (panels.name == "PlBlue")
        {
            panels.tag = "PlBlue";
        }
        if (panels.name == "PlGreen")
        {
            panels.tag = "PlGreen";
        }
        if (panels.name == "PlYellow")
        {
            panels.tag = "PlYellow";
        }

        buttons.SetActive(true);
        Time.timeScale = 1;
        panelСhangeColors.SetActive(false);
    }

    public void white()
    {
        // The check only applies the choice while the panel is still waiting for a colour.
        if (panels.tag == "PlNone")
        {
            panels.tag = "PlWhite";
            // Writing the name as well lets noneColor bring this colour back the next time the
            // change is cancelled.
            panels.name = "PlWhite";
            buttons.SetActive(true);
            Time.timeScale = 1;
            panelNone.SetActive(false);
            panelСhangeColors.SetActive(false);
        }
    }

    public void red()
    {
        if (panels.tag == "PlNone")
        {
            panels.tag = "PlRed";
            panels.name = "PlRed";
            buttons.SetActive(true);
            Time.timeScale = 1;
            panelNone.SetActive(false);
            panelСhangeColors.SetActive(false);
        }
    }

    public void blue()
    {
        if (panels.tag == "PlNone")
        {
            panels.tag = "PlBlue";
            panels.name = "PlBlue";
            buttons.SetActive(true);
            Time.timeScale = 1;
            panelNone.SetActive(false);
            panelСhangeColors.SetActive(false);
        }
    }

    public void green()
    {
        if (panels.tag == "PlNone")
        {
            panels.tag = "PlGreen";
            panels.name = "PlGreen";
            buttons.SetActive(true);
            Time.timeScale = 1;
            panelNone.SetActive(false);
            panelСhangeColors.SetActive(false);
        }
    }

    public void yellow()
    {
        if (panels.tag == "PlNone")
        {
            panels.tag = "PlYellow";
            panels.name = "PlYellow";
            buttons.SetActive(true);
            Time.timeScale = 1;
            panelNone.SetActive(false);
            panelСhangeColors.SetActive(false);
        }
    }
}
