using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

// The engine stand-in is one static world.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the objects that a scene would hold, wires the scripts' public fields as the scene would, and
/// then only does what the engine does: frames, trigger messages, clicks, key presses, scene loads.
/// </summary>
public abstract class SceneTest
{
    protected static readonly string[] Build =
        { "Menu", "Walk_01", "Work_01", "Walk_02", "Work_02", "Walk_03", "Work_03", "Walk_04", "Credits", "Network_test" };

    protected Collider player;
    protected FirstPersonController fpc;
    protected readonly Collider stranger;

    protected SceneTest()
    {
        World.Reset(Build);
        MakePlayer();
        stranger = Obj("stranger").GetComponent<Collider>();
    }

    void MakePlayer()
    {
        var go = new GameObject("Player") { tag = "Player" };
        player = go.AddComponent<BoxCollider>();
        fpc = go.AddComponent<FirstPersonController>();
    }

    /// <summary>Loads a scene by name as the engine does, then places that scene's player.</summary>
    protected void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Frames();
        MakePlayer();
    }

    /// <summary>A plain scene object, with the button, image and collider that the scripts look up on their objects.</summary>
    protected static GameObject Obj(string name = "obj", bool active = true, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        go.AddComponent<Button>();
        go.AddComponent<Image>();
        go.AddComponent<BoxCollider>();
        go.SetActive(active);
        return go;
    }

    protected static T Add<T>(GameObject go = null) where T : Component => Wire((go ?? Obj(typeof(T).Name)).AddComponent<T>());

    /// <summary>Points every unset public reference of the script at an object of its own, as a scene does.</summary>
    protected static T Wire<T>(T script) where T : Component
    {
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (f.GetValue(script) != null) continue;
            Type t = f.FieldType;
            if (t == typeof(GameObject))
                f.SetValue(script, f.Name == "MainChar" ? GameObject.FindWithTag("Player") : Obj(f.Name));
            else if (t == typeof(Material))
                f.SetValue(script, new Material());
            else if (t == typeof(Transform))
                f.SetValue(script, Obj(f.Name).transform);
            else if (typeof(Component).IsAssignableFrom(t))
            {
                var go = Obj(f.Name);
                f.SetValue(script, typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(t).Invoke(go, null)
                    ?? typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(go, null));
            }
        }
        return script;
    }

    protected static void Frames(int count = 1, float deltaTime = 0.5f)
    {
        for (int i = 0; i < count; i++) World.Frame(deltaTime);
    }

    protected static void Click(Button button) => button.OnPointerClick(new PointerEventData());
    protected static void Click(GameObject button) => Click(button.GetComponent<Button>());

    protected void Enter(Component trigger) => World.Enter(player, trigger.gameObject);
    protected void Stay(Component trigger) => World.Stay(player, trigger.gameObject);
    protected void Exit(Component trigger) => World.Exit(player, trigger.gameObject);

    protected static int Scene => SceneManager.GetActiveScene().buildIndex;

    protected static End_Behavior_script Scores() => new GameObject("End") { tag = "End_Behavior" }.AddComponent<End_Behavior_script>();

    protected void Frozen(float walk = 0.5f)
    {
        Assert.Equal(walk, fpc.m_WalkSpeed);
        Assert.Equal(0f, fpc.m_MouseLook.XSensitivity);
        Assert.Equal(0f, fpc.m_MouseLook.YSensitivity);
        Assert.True(Cursor.visible);
    }

    protected void Restored(float walk = 3f, float look = 2f, bool cursor = false)
    {
        Assert.Equal(walk, fpc.m_WalkSpeed);
        Assert.Equal(look, fpc.m_MouseLook.XSensitivity);
        Assert.Equal(look, fpc.m_MouseLook.YSensitivity);
        Assert.Equal(cursor, Cursor.visible);
    }

    /// <summary>A work day's ending shows; its OK plays the end, and the loader that the animation activates loads the scene.</summary>
    protected static void PlayEnding(Animator ending, GameObject overlay, Button ok, Component loader, int scene)
    {
        Assert.True(overlay.activeSelf && ending.GetBool("fade") && Cursor.visible);
        Click(ok);
        Assert.True(ending.GetBool("end"));
        Assert.False(Cursor.visible);
        loader.gameObject.SetActive(true); // the end of the ending animation
        Frames();
        Assert.Equal(scene, Scene);
    }

    /// <summary>Opens a chore list at its trigger and picks one button: the list closes, the choice is on and the player walks again.</summary>
    protected void Pick(Component list, Animator anim, GameObject button, string flag, params GameObject[] opened)
    {
        Enter(list);
        Assert.True(anim.GetBool("todo"));
        Frozen();
        Click(button);
        Assert.False(anim.GetBool("todo"));
        Assert.True(flag == null || anim.GetBool(flag));
        Assert.All(opened, o => Assert.True(o.activeSelf));
        Restored();
    }
}
