// The start: does the engine's part at launch with the game's own scripts. It places the menu, plays
// into Walk_01, opens and answers the first dialogue, pauses and quits, printing what the scripts
// computed at each step. It asserts nothing.
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

static class Program
{
    /// <summary>
    /// Cleared only by the quitting handler set in Main, so it stays true unless a script calls
    /// Application.Quit, and Main then returns 1.
    /// </summary>
    static bool running = true;
    static IntroCamera_Fade intro;
    static FMOD_parameterChange music;
    static GameObject playStart, dialog;
    static QuitScreen pause;
    /// <summary>
    /// This field and the five below it are filled by Walk01, which runs only once the Walk_01 load
    /// takes effect; until then they are null.
    /// </summary>
    static Collider player;
    static FirstPersonController walker;
    static End_Behavior_script scores;
    static Image overlay;
    static Animator tree;
    static Tree_100_Click answers;

    static int Main()
    {
        // Index order is build order (Menu 0, Walk_01 1); Menu becomes the active scene as at
        // launch, and a load of a scene not in this list only logs.
        World.Reset("Menu", "Walk_01", "Work_01", "Walk_02", "Work_02", "Walk_03", "Work_03", "Walk_04", "Credits", "Network_test");
        Application.quitting += () => running = false;
        // Loads take effect at the end of a frame, after the old scene's root objects that were
        // not kept are destroyed; this handler then builds Walk_01.
        SceneManager.sceneLoaded += (scene, mode) => { if (scene.name == "Walk_01") Walk01(); };
        Menu();

        // Eight half-second frames: the menu scripts get Start and four seconds of Update before
        // the music is read.
        Frames(8);
        Say($"Menu: music Fade_in {Music()}");
        Click(intro.Playbtn.GetComponent<Button>());
        Say($"Play clicked: overlay_anim play {intro.overlay_anim.GetBool("play")}, intro_text_anim play {intro.intro_text_anim.GetBool("play")}");
        Frames(2);
        Say($"Menu music turning down: Fade_in {Music()}");
        playStart.SetActive(true); // what the end of the fade animation does
        Frames(1);
        Say("Fade over: PlayStrat_trigger loaded build index " + SceneManager.GetActiveScene().buildIndex);

        // One frame so the Walk_01 scripts on active objects, woken by AddComponent, get Start
        // before the trigger fires.
        Frames(1);
        // Sends OnTriggerEnter to the dialogue trigger's scripts; it reaches them only because
        // Walk01 gave that object an enabled BoxCollider.
        World.Enter(player, dialog);
        Say($"Dialogue trigger: overlay {overlay.enabled}, walk {walker.m_WalkSpeed}, look {walker.m_MouseLook.XSensitivity}, tree start {tree.GetBool("start")}");
        Frames(1);
        // This button fires only if Tree_100, built inactive, has been activated, since clicks
        // need an active object.
        Click(answers.choice01);
        Say($"First answer: fade_01 {tree.GetBool("fade_01")}, walk {walker.m_WalkSpeed}, look {walker.m_MouseLook.XSensitivity}, " +
            $"romantic {scores.romantic}, suspicious {scores.suspicious}, pragmatic {scores.pragmatic}");
        Frames(4);
        // Four half-second frames make the two seconds; !dialog is true once that object is
        // destroyed.
        Say($"Two seconds on: dialogue trigger gone {!dialog}, music Fade_in {Music()}");

        World.Press(KeyCode.Escape);
        Frames(1);
        Say($"Escape: pause overlay shown {pause.quit_controll.activeSelf}");
        Click(pause.quit_button.GetComponent<Button>());
        Console.WriteLine(running ? "Quit clicked, but the run did not end" : "Quit clicked: Application.Quit ended the run");
        return running ? 1 : 0;
    }

    static void Menu()
    {
        // AddComponent on an active object sends Awake at once, before the fields below are
        // assigned; Start in the first Frame is the first message after they are set.
        intro = Obj("IntroCamera").AddComponent<IntroCamera_Fade>();
        intro.Playbtn = Btn("Play").gameObject;
        intro.client = Btn("Client");
        intro.overlay_anim = Obj("Overlay").AddComponent<Animator>();
        intro.intro_text_anim = Obj("Intro text").AddComponent<Animator>();
        Obj("Quit").AddComponent<PlayStart_Quit>().quit_btn = Btn("Quit button").gameObject;
        Pause();
        music = Obj("Menu music").AddComponent<FMOD_parameterChange>();
        music.selectSound = "event:/Menu";
        music.play_game = intro.Playbtn.GetComponent<Button>();
        // Built inactive, so PlayStrat_trigger gets no Awake or Start until Main activates it.
        playStart = Obj("PlayStart", false);
        playStart.AddComponent<PlayStrat_trigger>();
    }

    static void Walk01()
    {
        var body = Obj("Player");
        body.tag = "Player";
        player = body.AddComponent<BoxCollider>();
        walker = body.AddComponent<FirstPersonController>();
        var end = Obj("End_Behavior");
        end.tag = "End_Behavior";
        scores = end.AddComponent<End_Behavior_script>();
        overlay = Obj("Dialogue overlay").AddComponent<Image>();
        overlay.enabled = false;

        // Inactive at first: Tree_100_Click stays unwoken and the answer buttons parented to it
        // ignore clicks until it is activated.
        var treeObj = Obj("Tree_100", false);
        tree = treeObj.AddComponent<Animator>();
        answers = treeObj.AddComponent<Tree_100_Click>();
        answers.overlay = overlay;
        answers.tree_01 = tree;
        (answers.choice01, answers.choice02, answers.choice03) = (Btn("Answer 1", treeObj), Btn("Answer 2", treeObj), Btn("Answer 3", treeObj));
        (answers.StartTree_2_1, answers.StartTree_2_2, answers.StartTree_2_3) = (Obj("Tree_2_1", false), Obj("Tree_2_2", false), Obj("Tree_2_3", false));
        (answers.tree_2_1, answers.tree_2_2, answers.tree_2_3) =
            (answers.StartTree_2_1.AddComponent<Animator>(), answers.StartTree_2_2.AddComponent<Animator>(), answers.StartTree_2_3.AddComponent<Animator>());

        dialog = Obj("Dialogue trigger");
        dialog.AddComponent<BoxCollider>();
        var start = dialog.AddComponent<Dialog_Start2>();
        start.overlay = overlay;
        start.DialogTree = tree;
        start.DialogTreeObj = treeObj;
        // Walk_01 gets its own pause overlay, and pause now points at it for the Escape step.
        Pause();
    }

    static void Pause()
    {
        pause = Obj("Pause").AddComponent<QuitScreen>();
        pause.quit_overlay = Obj("Pause overlay");
        pause.quit_controll = Obj("Pause controls");
        pause.quit_button = Btn("Pause quit").gameObject;
        pause.restart_button = Btn("Pause restart").gameObject;
        pause.main_menu_button = Btn("Pause menu").gameObject;
    }

    static GameObject Obj(string name, bool active = true)
    {
        var go = new GameObject(name);
        go.SetActive(active);
        return go;
    }

    static Button Btn(string name, GameObject parent = null)
    {
        var button = Obj(name).AddComponent<Button>();
        // A null parent leaves the button a root, which a scene load destroys unless it is kept.
        button.transform.SetParent(parent?.transform);
        return button;
    }

    static void Click(Button button) => button.OnPointerClick(new PointerEventData());

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++) World.Frame(0.5f);
    }

    /// <summary>
    /// The value last set on the music's FMOD parameter, or 0.00 if none was set.
    /// </summary>
    static string Music() => music.parameterChange.getValue().ToString("0.00");

    static void Say(string step) =>
        Console.WriteLine($"[{SceneManager.GetActiveScene().name}, cursor {(Cursor.visible ? "shown" : "hidden")}] {step}");
}
