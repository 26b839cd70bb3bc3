/*
 * Drives one coloured panel from its tag. Each frame the tag picks the sprite and decides whether
 * the panel's BoxCollider2D is a trigger, based on the static BallMove.colors. changeColors retags
 * the panel "PlNone" and pauses the game so PanelColors can find it and apply a new colour.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlScript : MonoBehaviour
{
    BoxCollider2D bc2D;

    public GameObject panelColors;
    public GameObject panelNone;
    public GameObject buttons;

    public static int colorPanels;

    Image image;

    public Sprite white, red, blue, green, yellow;

    Animator anim;

    /// <summary>
    /// The Animator, BoxCollider2D and Image must sit on the same object, since Update uses all
    /// three.
    /// </summary>
    public void Start()
    {
        anim = GetComponent<Animator>();

        bc2D = GetComponent<BoxCollider2D>();

        image = GetComponent<Image>();
    }

    void Update()
    {
        // While the tag is "PlNone" only the animation flag changes; the sprite and trigger keep
        // their last values.
        if (gameObject.tag == "PlNone")
        {
            anim.SetBool("AnimPanel", true);
        }

        if (gameObject.tag == "PlWhite")
        {
            anim.SetBool("AnimPanel", false);
            image.sprite = white;

            // A trigger collider does not block physically, so the panel lets objects through only
            // when BallMove.colors matches its colour: white 0 or 1, red 3, blue 4, green 5,
            // yellow 6. For example, with colors 4 a blue panel is passable and a red one is
            // solid.
            if (BallMove.colors == 0 || BallMove.colors == 1)
            {
                bc2D.isTrigger = true;
            }
            else
            {
                bc2D.isTrigger = false;
            }
        }

        if (gameObject.tag == "PlRed")
        {
            anim.SetBool("AnimPanel", false);
            image.sprite = red;

            if (BallMove.colors == 3)
            {
                bc2D.isTrigger = true;
            }
            else
            {
                bc2D.isTrigger = false;
            }
        }

        if (gameObject.tag == "PlBlue")
        {
            anim.SetBool("AnimPanel", false);
            image.sprite = blue;

            if (BallMove.colors == 4)
            {
                bc2D.isTrigger = true;
            }
            else
            {
                bc2D.isTrigger = false;
            }
        }

        if (gameObject.tag == "PlGreen")
        {
            anim.SetBool("AnimPanel", false);
            image.sprite = green;

            if (BallMove.colors == 5)
            {
                bc2D.isTrigger = true;
            }
            else
            {
                bc2D.isTrigger = false;
            }
        }

        if (gameObject.tag == "PlYellow")
        {
            anim.SetBool("AnimPanel", false);
            image.sprite = yellow;

            if (BallMove.colors == 6)
            {
                bc2D.isTrigger = true;
            }
            else
            {
                bc2D.isTrigger = false;
            }
        }
    }

    public void changeColors()
    {
        // The name is left unchanged, so it still records the previous colour for
        // PanelColors.noneColor to restore.
        gameObject.tag = "PlNone";
        buttons.SetActive(false);
        panelColors.SetActive(true);
        panelNone.SetActive(true);
        Time.timeScale = 0;
    }
}
