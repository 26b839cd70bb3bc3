/*
 * Launches a ball in one of four directions and recolors it and its trail from a static color code
 * that collisions with tagged paddles set. Start picks the direction and resets the code.
 * OnCollisionEnter2D writes the code, or ends the ball on a Death hit. Update turns the code into
 * a sprite and a trail material every frame. Because colors is static, a hit on any ball recolors
 * every ball that uses this script.
 */
using UnityEngine;
using UnityEngine.UI;


public class BallMove : MonoBehaviour
{
    public float speed;
    private Image image;
    private TrailRenderer trailRenderer;
    public Sprite white;
    public Sprite red;
    public Sprite blue;
    public Sprite green;
    public Sprite yellow;
    //trail
    public Material whiteM;
    public Material redM;
    public Material blueM;
    public Material greenM;
    public Material yellowM;
    /// <summary>
    /// Color code: 0 and 1 show white, and 3 to 6 show red, blue, green and yellow; 2 or any other
    /// value leaves the last look in place.
    /// </summary>
    public static int colors;
    public GameObject deathBall;
    /// <summary>
    /// 0 launches the ball down, 1 up, 2 right and 3 left; any other value sets no starting
    /// velocity.
    /// </summary>
    public int Up0Down1Right2Left3;
    public GameObject animDeath;
    public GameObject cameraAnim;
    public void Start()
    {
        // Reset here, so a new scene starts white even if the last one ended on a color.
        colors = 0;
        if (Up0Down1Right2Left3 == 0)
        {
            GetComponent<Rigidbody2D>().velocity = Vector2.down * speed;
        }
        if (Up0Down1Right2Left3 == 1)
        {
            GetComponent<Rigidbody2D>().velocity = Vector2.up * speed;
        }
        if (Up0Down1Right2Left3 == 2)
        {
            GetComponent<Rigidbody2D>().velocity = Vector2.right * speed;
        }
        if (Up0Down1Right2Left3 == 3)
        {
            GetComponent<Rigidbody2D>().velocity = Vector2.left * speed;
        }
        image = GetComponent<Image>();
        trailRenderer = GetComponent<TrailRenderer>();
    }
    public void Update()
    {
        // Keeps the death object on the ball's position, so that when it is shown it appears where
        // the ball was hit.
        deathBall.transform.position = gameObject.transform.position;
        if (colors == 0 || colors == 1)
        {
            image.sprite = white;
            trailRenderer.material = whiteM;
        }
        if (colors == 3)
        {
            image.sprite = red;
            trailRenderer.material = redM;
        }
        if (colors == 4)
        {
            image.sprite = blue;
            trailRenderer.material = blueM;
        }
        if (colors == 5)
        {
            image.sprite = green;
            trailRenderer.material = greenM;
        }
        if (colors == 6)
        {
            image.sprite = yellow;
            trailRenderer.material = yellowM;
        }

    }
    public void OnCollisionEnter2D(Collision2D collision)
    {

        if (collision.gameObject.tag == "PlWhite")
        {
            colors = 1;
        }
        if (collision.gameObject.tag == "PlRed")
        {
            colors = 3;
        }
        if (collision.gameObject.tag == "PlBlue")
        {
            colors = 4;
        }
        if (collision.gameObject.tag == "PlGreen")
        {
            colors = 5;
        }
        if (collision.gameObject.tag == "PlYellow")
        {
            colors = 6;
        }

        if (collision.gameObject.tag == "Death")
        {
            // Shows the death object, starts its animation and hides the ball; the hidden ball's
            // Update stops, so the death object stays where the hit happened.
            deathBall.SetActive(true);
            animDeath.GetComponent<Animator>().enabled = true;
            gameObject.SetActive(false);
        }
        //PlayerTouch
        if (collision.gameObject.tag == "PlWhite" || collision.gameObject.tag == "PlRed" || collision.gameObject.tag == "PlBlue" || collision.gameObject.tag == "PlGreen" || collision.gameObject.tag == "PlYellow" || collision.gameObject.tag == "Untagged")
        {
            // Hits on Death or any other tag skip this camera trigger.
            cameraAnim.GetComponent<Animator>().SetTrigger("AnimPlayerTouch");
        }

    }
}
