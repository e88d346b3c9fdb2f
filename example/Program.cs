// Does the engine's part: builds the scenes' objects, sends frames and events.
using TMPro;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using static System.Console;

// Each call makes a new GameObject with a new T on it, so every component sits on its own object.
T Add<T>() where T : Component, new() => new GameObject().AddComponent<T>();

var (screen, scpmat, mus1, mus2) = (Add<MeshRenderer>().gameObject, new Material(), new GameObject(), new GameObject());
mus2.SetActive(false);
var (play, quit) = (Add<menu_stuff>(), Add<menu_stuff>());
foreach (var button in new[] { play, quit })
    (button.text, button.screen, button.scpmat, button.mus1, button.mus2) = (Add<TextMeshProUGUI>(), screen, scpmat, mus1, mus2);
(play.IsPlay, quit.IsQuit) = (true, true);
// One quarter-second frame runs Start and then Update on every MonoBehaviour built so far.
MonoBehaviour.RunFrame(0.25f);
play.OnPointerEnter(new());
WriteLine($"cursor {Cursor.lockState}, music 1 {mus1.activeSelf}, font {play.text.fontSize}");
play.OnPointerExit(new());
play.OnPointerClick(new());
WriteLine($"font {play.text.fontSize}, Play loads {SceneManager.loaded}");

var imp = Add<AudioSource>().gameObject.AddComponent<Imp>();
(imp.step, imp.endStep) = (new(), new());
var blib = Add<MMs>();
(blib.agent, blib.pp) = (blib.gameObject.AddComponent<NavMeshAgent>(), imp.gameObject);
var (hint, violin) = (Add<Talkme>(), Add<BoxCollider>());
(hint.text, hint.violin, violin.enabled) = (Add<TextMeshProUGUI>(), violin.gameObject, false);
var walked = 0;
foreach (var name in "start go_room go_room_1 go_room_2".Split())
{
    hint.StartCoroutine(name);
    // Stages last 12, 12, 12 and 25 seconds, so walked ends at 61, and each second is four 0.25 s
    // frames.
    for (var end = walked + (name == "go_room_2" ? 25 : 12); walked < end;)
    {
        // blib.pp is the Imp's object, so the player's x equals the seconds walked, which makes it
        // 61 at the end.
        blib.pp.transform.position = new Vector3(++walked, 0, 0);
        imp.Step();
        for (var frame = 0; frame < 4; frame++)
            MonoBehaviour.RunFrame(0.25f);
        WriteLine($"{walked}s {hint.text.text} alpha {hint.text.color.a} violin {violin.enabled} blib to {blib.agent.destination.x}");
    }
}
imp.EndStep();
var source = imp.GetComponent<AudioSource>();
// Counts how many times the step clip went through PlayOneShot and checks that the last clip
// played was endStep.
WriteLine($"{source.played.FindAll(clip => clip == imp.step).Count} step, then endStep {source.played[^1] == imp.endStep}, pitch {source.pitch}");

// mm is static, so the one value is shared by both buttons on the next frame.
menu_stuff.mm = 1;
MonoBehaviour.RunFrame(0.25f);
WriteLine($"scpmat {screen.GetComponent<MeshRenderer>().material == scpmat}, music 1 {mus1.activeSelf}, music 2 {mus2.activeSelf}");
quit.OnPointerClick(new());
WriteLine($"quit {Application.hasQuit}");
