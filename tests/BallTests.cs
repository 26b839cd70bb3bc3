/*
 * Checks how the ball handles colour and death, and how a level's colour panels are chosen. Ball
 * and PanelScene build every object a script reads, fill its fields, send Start and return the
 * component. The tests then drive the scripts by sending contact and Update messages directly and
 * read the shared static BallMove.colors, which Host resets to 0 before each test. The panel tests
 * follow the tag, name, collider trigger and Time.timeScale after each Update.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BallTests : Host
{
    /// <summary>
    /// Every referenced object, sprite and material is set before Start, because Start already sets
    /// the velocity from speed and direction and resets the colour.
    /// </summary>
    static BallMove Ball(int direction)
    {
        var move = With<BallMove>("Ball", "Player");
        move.speed = 5;
        move.Up0Down1Right2Left3 = direction;
        move.deathBall = Obj("deathBall");
        move.deathBall.SetActive(false);
        move.animDeath = Obj("animDeath");
        move.animDeath.AddComponent<Animator>().enabled = false;
        move.cameraAnim = Obj("Camera");
        move.cameraAnim.AddComponent<Animator>();
        (move.white, move.red, move.blue, move.green, move.yellow) = (new Sprite(), new Sprite(), new Sprite(), new Sprite(), new Sprite());
        (move.whiteM, move.redM, move.blueM, move.greenM, move.yellowM) = (new Material(), new Material(), new Material(), new Material(), new Material());
        move.gameObject.AddComponent<Rigidbody2D>();
        move.gameObject.AddComponent<Image>();
        move.gameObject.AddComponent<TrailRenderer>();
        move.gameObject.SendMessage("Start");
        return move;
    }

    // A panel named and tagged with its colour, and the colour chooser with the objects both show and hide.
    static (PlScript panel, PanelColors chooser) PanelScene(string color)
    {
        var panel = With<PlScript>(color, color);
        var chooser = With<PanelColors>("PanelColors");
        // The chooser's own object is the colour panel that both scripts show and hide, and the
        // two scripts share one panelNone and one Buttons object.
        panel.panelColors = chooser.panelСhangeColors = chooser.gameObject;
        panel.panelNone = chooser.panelNone = Obj("panelNone");
        panel.buttons = chooser.buttons = Obj("Buttons");
        // Hidden at first, until a panel is tapped.
        chooser.gameObject.SetActive(false);
        chooser.panelNone.SetActive(false);
        (panel.white, panel.red, panel.blue, panel.green, panel.yellow) = (new Sprite(), new Sprite(), new Sprite(), new Sprite(), new Sprite());
        panel.gameObject.AddComponent<BoxCollider2D>();
        panel.gameObject.AddComponent<Image>();
        panel.gameObject.AddComponent<Animator>();
        panel.gameObject.SendMessage("Start");
        return (panel, chooser);
    }

    [Fact]
    public void BallTakesTheColourOfThePanelItBouncesOff()
    {
        // Set to 4 first, so the assertion shows that Start resets the colour to 0.
        BallMove.colors = 4;
        var move = Ball(2);
        var ball = move.gameObject;
        Assert.Equal(0, BallMove.colors);
        // Direction 2 at speed 5 gives (5, 0).
        Assert.Equal(new Vector2(5, 0), ball.GetComponent<Rigidbody2D>().velocity);

        // An Untagged wall leaves the ball white (code 0, white sprite) but sets the camera's
        // AnimPlayerTouch flag, and on Update the death ball moves to the ball's position.
        ball.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = Obj("wall") });
        ball.transform.position = new Vector3(1, 2, 0);
        ball.SendMessage("Update");
        Assert.True(move.cameraAnim.GetComponent<Animator>().GetBool("AnimPlayerTouch"));
        Assert.Equal(ball.transform.position, move.deathBall.transform.position);
        Assert.Same(move.white, ball.GetComponent<Image>().sprite);

        var panels = new[] { "PlWhite", "PlRed", "PlBlue", "PlGreen", "PlYellow" };
        // Colour codes expected after each panel: white 1, red 3, blue 4, green 5, yellow 6; the
        // sprite and trail material change on the same Update.
        var colors = new[] { 1, 3, 4, 5, 6 };
        var sprites = new[] { move.white, move.red, move.blue, move.green, move.yellow };
        var materials = new[] { move.whiteM, move.redM, move.blueM, move.greenM, move.yellowM };
        for (int i = 0; i < panels.Length; i++)
        {
            ball.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = Obj(panels[i], panels[i]) });
            ball.SendMessage("Update");
            Assert.Equal(colors[i], BallMove.colors);
            Assert.Same(sprites[i], ball.GetComponent<Image>().sprite);
            Assert.Same(materials[i], ball.GetComponent<TrailRenderer>().material);
        }
    }

    /// <summary>
    /// At speed 5, direction 0 gives (0, -5), 1 gives (0, 5) and 3 gives (-5, 0).
    /// </summary>
    [Theory]
    [InlineData(0, 0, -5)]
    [InlineData(1, 0, 5)]
    [InlineData(3, -5, 0)]
    public void BallStartsAlongItsDirection(int direction, float x, float y)
    {
        Assert.Equal(new Vector2(x, y), Ball(direction).GetComponent<Rigidbody2D>().velocity);
    }

    [Fact]
    public void DeathShowsTheDeathBallAndHidesTheBall()
    {
        var move = Ball(0);
        // A contact tagged Death shows the death ball, enables its animator and hides the ball,
        // with no camera touch and the colour back to 0.
        move.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = Obj("Saw", "Death") });
        Assert.True(move.deathBall.activeSelf);
        Assert.True(move.animDeath.GetComponent<Animator>().enabled);
        Assert.False(move.gameObject.activeSelf);
        Assert.False(move.cameraAnim.GetComponent<Animator>().GetBool("AnimPlayerTouch"));
        Assert.Equal(0, BallMove.colors);
    }

    [Fact]
    public void TappedPanelTakesThePickedColourAndLetsThatBallThrough()
    {
        var (panel, chooser) = PanelScene("PlWhite");
        var none = chooser.panelNone.AddComponent<panelNone>();
        // The ball is red (3) here, so after red is picked the panel lets it through.
        BallMove.colors = 3;
        // Tapping hides the buttons, shows the chooser and panelNone, sets AnimPanel and stops
        // time; the tag PlNone marks the panel as waiting for a colour.
        panel.changeColors();
        panel.gameObject.SendMessage("Update");
        Assert.Equal("PlNone", panel.gameObject.tag);
        Assert.False(panel.buttons.activeSelf);
        Assert.True(panel.panelColors.activeSelf);
        Assert.True(panel.panelNone.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.True(panel.GetComponent<Animator>().GetBool("AnimPanel"));

        // The chooser gets an Update while it is shown, as the engine would send it, before the
        // pick.
        chooser.gameObject.SendMessage("Update");
        chooser.red();
        panel.gameObject.SendMessage("Update");
        Assert.Equal("PlRed", panel.gameObject.tag);
        Assert.Equal("PlRed", panel.gameObject.name);
        Assert.True(panel.buttons.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.False(panel.panelNone.activeSelf);
        Assert.False(panel.panelColors.activeSelf);
        Assert.False(panel.GetComponent<Animator>().GetBool("AnimPanel"));
        Assert.Same(panel.red, panel.GetComponent<Image>().sprite);
        Assert.True(panel.GetComponent<BoxCollider2D>().isTrigger);

        // A white ball (1) no longer matches the red panel, so the panel turns solid on the next
        // Update.
        BallMove.colors = 1;
        panel.gameObject.SendMessage("Update");
        Assert.False(panel.GetComponent<BoxCollider2D>().isTrigger);

        none.gameObject.SetActive(true);
        none.offPanelNone();
        Assert.False(none.gameObject.activeSelf);
    }

    [Fact]
    public void WhitePanelLetsAWhiteOrUncolouredBallThrough()
    {
        // An uncoloured ball (0) passes through the white panel; a yellow one (6) does not.
        var (panel, _) = PanelScene("PlWhite");
        panel.gameObject.SendMessage("Update");
        Assert.True(panel.GetComponent<BoxCollider2D>().isTrigger);
        BallMove.colors = 6;
        panel.gameObject.SendMessage("Update");
        Assert.False(panel.GetComponent<BoxCollider2D>().isTrigger);
    }

    [Fact]
    public void LeavingTheChoiceGivesTheOldColourBackAndASecondPickChangesNothing()
    {
        var (panel, chooser) = PanelScene("PlBlue");
        panel.changeColors();
        chooser.gameObject.SendMessage("Update");
        // Leaving the choice restores the tag PlBlue, shows the buttons, sets time back to 1 and
        // hides the chooser.
        chooser.noneColor();
        Assert.Equal("PlBlue", panel.gameObject.tag);
        Assert.True(panel.buttons.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.False(panel.panelColors.activeSelf);

        panel.changeColors();
        chooser.gameObject.SendMessage("Update");
        chooser.green();
        // Yellow after green leaves the panel green, because the first pick ends the choice.
        chooser.yellow();
        Assert.Equal("PlGreen", panel.gameObject.tag);
        Assert.Equal("PlGreen", panel.gameObject.name);
    }
}
