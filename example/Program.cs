// Plays Unity's part: loads level 1 and the menu as their scenes would hold them, and sends the engine's messages.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

SceneManager.LoadScene("Lvl1");
var onGWlvls = new GameObject("onGWlvls");
onGWlvls.AddComponent<Animator>();
var deathBall = new GameObject("deathBall");
deathBall.SetActive(false);
var animDeath = new GameObject("animDeath");
animDeath.AddComponent<Animator>().enabled = false;
var cameraAnim = new GameObject("Camera");
cameraAnim.AddComponent<Animator>();

var ball = new GameObject("Ball") { tag = "Player" };
var move = ball.AddComponent<BallMove>();
// With speed 5 and direction 1, BallTests expect Start to give the ball the velocity (0, 5).
move.speed = 5;
move.Up0Down1Right2Left3 = 1;
(move.deathBall, move.animDeath, move.cameraAnim) = (deathBall, animDeath, cameraAnim);
(move.white, move.red) = (new Sprite(), new Sprite());
(move.whiteM, move.redM) = (new Material(), new Material());
ball.AddComponent<PlayerLvl1>().onGWlvls = onGWlvls;
ball.AddComponent<Rigidbody2D>();
ball.AddComponent<Image>();
ball.AddComponent<TrailRenderer>();

var buttons = new GameObject("Buttons");
var panelColors = new GameObject("PanelColors");
panelColors.SetActive(false);
var panelNoneObject = new GameObject("panelNone");
panelNoneObject.SetActive(false);
// The chooser sits on the hidden colour panel, so Send skips it until changeColors shows that
// panel.
var chooser = panelColors.AddComponent<PanelColors>();
(chooser.panelСhangeColors, chooser.buttons, chooser.panelNone) = (panelColors, buttons, panelNoneObject);

GameObject Panel(string color)
{
    var panel = new GameObject(color) { tag = color };
    var script = panel.AddComponent<PlScript>();
    (script.panelColors, script.panelNone, script.buttons) = (panelColors, panelNoneObject, buttons);
    (script.white, script.red) = (new Sprite(), new Sprite());
    panel.AddComponent<BoxCollider2D>();
    panel.AddComponent<Image>();
    panel.AddComponent<Animator>();
    return panel;
}
var whitePanel = Panel("PlWhite");
var redPanel = Panel("PlRed");
var finish = new GameObject("Finish") { tag = "Finish" };
finish.AddComponent<BoxCollider2D>().isTrigger = true;

// Only these objects get the messages of Send; the death ball, camera, button and panelNone
// objects get none.
GameObject[] scene = { onGWlvls, ball, panelColors, whitePanel, redPanel, finish };
void Send(string message)
{
    // The activeSelf filter does the engine's part, since SendMessage here would also reach
    // inactive objects.
    foreach (var o in scene.Where(o => o.activeSelf)) o.SendMessage(message);
}

Send("Start");
Console.WriteLine($"start: ball velocity ({ball.GetComponent<Rigidbody2D>().velocity.x}, {ball.GetComponent<Rigidbody2D>().velocity.y})");
// The collision carries the red panel; the colour, 3 for red in BallTests, is applied on the next
// Update.
ball.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = redPanel });
Send("Update");
Console.WriteLine($"ball bounced off the red panel: colour {BallMove.colors}");
// Tapping retags the panel PlNone and pauses time at 0, as BallTests expect.
whitePanel.GetComponent<PlScript>().changeColors();
Console.WriteLine($"white panel tapped: tag {whitePanel.tag}, timeScale {Time.timeScale}");
// This Update now reaches the chooser, which the tap has shown, before the pick, in the order
// BallTests use.
Send("Update");
chooser.red();
Send("Update");
// With the ball red (colour 3), the panel, now PlRed, is a trigger the ball passes through.
Console.WriteLine($"red picked: tag {whitePanel.tag}, isTrigger {whitePanel.GetComponent<BoxCollider2D>().isTrigger}, timeScale {Time.timeScale}");
ball.SendMessage("OnTriggerEnter2D", finish.GetComponent<BoxCollider2D>());
int steps = 0;
// Runs until the level script loads another scene; LevelTests expect Lvl2 after 150 or 151 steps.
for (; SceneManager.GetActiveScene().name == "Lvl1"; steps++)
{
    Send("FixedUpdate");
}
// LevelTests show that a first finish raises LvlsManger by one, here from 0 to 1.
Console.WriteLine($"finish reached: scene {SceneManager.GetActiveScene().name} after {steps} fixed steps, LvlsManger {PlayerPrefs.GetInt("LvlsManger")}");

// Loading the menu drops the level's objects from the object list, so the menu starts with only
// the objects below.
SceneManager.LoadScene("Menu");
var manager = new GameObject("LvlManager").AddComponent<LvlManager>();
var levels = Enumerable.Range(1, 20).Select(i => new GameObject("lvl" + i)).ToArray();
for (int i = 0; i < 20; i++)
{
    levels[i].AddComponent<Image>();
    levels[i].AddComponent<Button>().interactable = false;
    // Each button goes by reflection into the public field unlockedLvl1 to unlockedLvl20, all
    // locked at first.
    typeof(LvlManager).GetField("unlockedLvl" + (i + 1)).SetValue(manager, levels[i]);
}
manager.gameObject.SendMessage("Start");
// With progress 1, MenuTests expect lvl1 and lvl2 to be unlocked.
Console.WriteLine("menu: unlocked levels " + string.Join(", ", levels.Where(l => l.GetComponent<Button>().interactable).Select(l => l.name)));
