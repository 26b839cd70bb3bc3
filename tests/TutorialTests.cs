/*
 * Checks the two tutorials, which guide the player from tap to tap by showing and hiding arrows,
 * the tap objects and the FalseUp, FalseDown, FalseLeft and FalseRight objects. The second
 * tutorial also locks and unlocks the white and red colour buttons, and it shares its tap2 and
 * False objects with TriggerPause, which stops time when the ball reaches it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TutorialTests : Host
{
    [Fact]
    public void FirstTutorialLeadsFromTheTapToThePlayButton()
    {
        var training = With<TrainingLvl1>();
        (training.tap1, training.arrow, training.falseUp, training.falseDown) = (Obj("tap1"), Obj("arrow"), Obj("falseUp"), Obj("falseDown"));
        training.tap1.SetActive(false);
        training.falseDown.SetActive(false);
        // Start shows tap1 and falseDown and hides the arrow and falseUp.
        training.gameObject.SendMessage("Start");
        Assert.True(training.tap1.activeSelf);
        Assert.True(training.falseDown.activeSelf);
        Assert.False(training.arrow.activeSelf);
        Assert.False(training.falseUp.activeSelf);

        // The tap swaps both pairs.
        training.Tap1();
        Assert.False(training.tap1.activeSelf);
        Assert.False(training.falseDown.activeSelf);
        Assert.True(training.arrow.activeSelf);
        Assert.True(training.falseUp.activeSelf);

        training.playGame();
        Assert.False(training.arrow.activeSelf);
    }

    [Fact]
    public void SecondTutorialLeadsThroughWhiteThenRed()
    {
        var training = With<TrainingLvl2>();
        (training.ArrowWhite, training.ArrowRed, training.ArrowPlay, training.tap1, training.tap2) = (Obj(), Obj(), Obj(), Obj(), Obj());
        (training.FalseUp, training.FalseDown, training.FalseLeft, training.FalseRight) = (Obj(), Obj(), Obj(), Obj());
        training.whiteCollor = With<Button>("white").gameObject;
        training.redCollor = With<Button>("red").gameObject;
        var white = training.whiteCollor.GetComponent<Button>();
        var red = training.redCollor.GetComponent<Button>();
        white.interactable = red.interactable = false;
        // Start unlocks both colour buttons and shows tap1, FalseDown and FalseLeft, hiding the
        // rest.
        training.gameObject.SendMessage("Start");
        Assert.True(white.interactable && red.interactable);
        Assert.All(new[] { training.ArrowWhite, training.ArrowRed, training.ArrowPlay, training.tap2, training.FalseRight, training.FalseUp }, o => Assert.False(o.activeSelf));
        Assert.All(new[] { training.tap1, training.FalseDown, training.FalseLeft }, o => Assert.True(o.activeSelf));

        // Tapping white locks both buttons and shows the white arrow with FalseUp, FalseLeft and
        // FalseRight.
        training.tapWhite();
        Assert.False(white.interactable || red.interactable);
        Assert.All(new[] { training.tap1, training.FalseDown }, o => Assert.False(o.activeSelf));
        Assert.All(new[] { training.ArrowWhite, training.FalseUp, training.FalseLeft, training.FalseRight }, o => Assert.True(o.activeSelf));

        training.tapCollorsNOWhiteRed();
        Assert.False(training.ArrowWhite.activeSelf);
        Assert.True(training.ArrowPlay.activeSelf);
        training.playGames();
        Assert.False(training.ArrowPlay.activeSelf);

        var pause = With<TriggerPause>();
        (pause.tapRed, pause.FalseUp, pause.FalseDown, pause.FalseLeft, pause.FalseRight) = (training.tap2, training.FalseUp, training.FalseDown, training.FalseLeft, training.FalseRight);
        // A trigger tagged Player stops time and shows tap2, FalseDown and FalseRight.
        pause.gameObject.SendMessage("OnTriggerEnter2D", With<BoxCollider2D>("Ball", "Player"));
        Assert.Equal(0, Time.timeScale);
        Assert.All(new[] { training.FalseDown, training.FalseRight, training.tap2 }, o => Assert.True(o.activeSelf));
        Assert.All(new[] { training.FalseUp, training.FalseLeft }, o => Assert.False(o.activeSelf));

        // Tapping red unlocks only the white button.
        training.tapRed();
        Assert.True(white.interactable);
        Assert.False(red.interactable);
        Assert.All(new[] { training.tap2, training.FalseDown }, o => Assert.False(o.activeSelf));
        Assert.All(new[] { training.ArrowRed, training.FalseUp, training.FalseLeft, training.FalseRight }, o => Assert.True(o.activeSelf));
        // The play arrow, hidden by playGames, stays hidden on this second pass.
        training.tapCollorsNOWhiteRed();
        Assert.False(training.ArrowRed.activeSelf);
        Assert.False(training.ArrowPlay.activeSelf);
    }
}
