// The host's part, which Unity plays in the real game: the scenes by build index, built from code
// with the objects and wiring the editor would hold, and the player's input as typed commands.
// Sprites, sounds and the GUI skin are blank placeholders. A screen point is the world x,y: the
// cameras stand at z -10, the buttons at z 0 and the windows' buttons at z -1, in front of them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
    /// <summary>
    /// The script that each menu tile gets, by area: tiles of area a get AreaScripts[a - 1], so the
    /// table needs one entry for each of the six areas.
    /// </summary>
    static readonly Type[] AreaScripts =
    {
        typeof(select_level1_LOAD), typeof(select_level2_LOAD), typeof(select_level3_LOAD1),
        typeof(select_level4_LOAD2), typeof(select_level4_LOAD4), typeof(select_level4_LOAD5),
    };

    /// <summary>Registers the scenes, 0 "Menu" and the levels 1 to 36, loads scene index and runs its first frame.</summary>
    public static void Start(int index)
    {
        Engine.Register(0, "Menu", BuildMenu);
        for (int n = 1; n <= 36; n++)
        {
            // The for variable is one variable shared by all iterations, so without this copy
            // every builder would run BuildLevel(37), the value n has after the loop.
            int level = n;
            Engine.Register(level, "Level" + level, () => BuildLevel(level));
        }
        // Load builds the scene; the frame then runs Start and Update once, so the scripts are
        // started before the first command.
        Engine.Load(index);
        Engine.Frame();
    }

    /// <summary>Runs one command line and returns what it prints.</summary>
    public static string Run(string line)
    {
        // Empty entries are dropped, so extra spaces between words don't count as words.
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return "";
        // The first object of that name in the loaded scene, inactive ones included; null when
        // there is none or no second word.
        GameObject target = w.Length > 1 ? Engine.Objects.FirstOrDefault(o => o.name == w[1]) : null;
        // numbers[i] is w[i + 1] as a float, NaN where it doesn't parse, e.g. "move CARGO 0 0 100"
        // gives NaN, 0, 0, 100.
        float[] numbers = w.Skip(1).Select(Number).ToArray();
        if (w[0] == "show" && w.Length == 1) return Show();
        if (w[0] == "click" && w.Length == 2)
        {
            if (target == null) return "no object " + w[1] + "\n";
            // A click is a screen point, which is the world x,y, so aiming at the object's
            // position puts the ray inside its 1×1 collider; a nearer collider at that x,y wins
            // the raycast instead.
            Input.mousePosition = target.transform.position;
            Input.mouseReleased = true;
            // The release is seen only in the first frame, since Frame clears it. The second frame
            // lets scripts that updated earlier in the order act on what the click changed, and
            // starts a scene loaded at the end of the first.
            Engine.Frame();
            Engine.Frame();
            return "";
        }
        if (w[0] == "key" && w.Length == 2)
        {
            KeyCode key;
            // None is refused, since GetKeyUp never reports it.
            if (!Enum.TryParse(w[1], out key) || key == KeyCode.None) return "no key " + w[1] + "\n";
            Input.keyReleased = key;
            Engine.Frame();
            Engine.Frame();
            return "";
        }
        if (w[0] == "drive" && w.Length == 2 && !float.IsNaN(numbers[0]))
        {
            // No frame runs: the axis only takes effect during later waits and keeps its value
            // until the next drive.
            Input.SetAxis("Vertical", numbers[0]);
            return "";
        }
        // A NaN count fails the >= test. A fractional count rounds up: wait 2.5 runs frames 0, 1
        // and 2.
        if (w[0] == "wait" && w.Length == 2 && numbers[0] >= 0)
        {
            for (int i = 0; i < numbers[0]; i++) Engine.Frame();
            return "";
        }
        if (w[0] == "move" && w.Length == 5 && !numbers.Skip(1).Any(float.IsNaN))
        {
            if (target == null) return "no object " + w[1] + "\n";
            // Detaching first keeps the object where it is put; a child such as CARGO would
            // otherwise keep moving with the truck.
            target.transform.parent = null;
            target.transform.position = new Vector3(numbers[1], numbers[2], numbers[3]);
            return "";
        }
        // Also reached when a known command has the wrong number of words or a bad number.
        return "unknown command: " + line + " (click NAME, key NAME, drive V, wait N, move NAME X Y Z, show)\n";
    }

    static float Number(string s)
    {
        float v;
        // The invariant culture makes "0.5" parse on any locale; failures give NaN, which the
        // commands test for.
        return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : float.NaN;
    }

    static string Show()
    {
        // Lists, in creation order, the enabled cameras, every other active object whose renderer
        // isn't disabled, and the GUI texts. An object with no renderer counts as shown.
        List<string> cameras = new List<string>(), shown = new List<string>(), lines = new List<string>();
        foreach (GameObject go in Engine.Objects)
        {
            Camera cam = go.GetComponent<Camera>();
            Renderer r = go.GetComponent<Renderer>();
            GUIText text = go.GetComponent<GUIText>();
            // Inactive objects are skipped first, so even an enabled camera on one isn't listed.
            if (!go.activeInHierarchy) continue;
            if (cam != null)
            {
                if (cam.enabled) cameras.Add(go.name);
                continue;
            }
            if (r != null && !r.enabled) continue;
            SpriteRenderer sprite = r as SpriteRenderer;
            // A sprite tile shows as name:sprite, e.g. LEVEL8:lock, which the tests read to tell
            // locked tiles.
            shown.Add(sprite != null && sprite.sprite != null ? go.name + ":" + sprite.sprite.name : go.name);
            if (text != null) lines.Add(go.name + "=\"" + text.text + "\"");
        }
        string s = "level " + Application.loadedLevel + "\ncameras: " + string.Join(", ", cameras)
            + "\nshown: " + string.Join(", ", shown) + "\n";
        foreach (string l in lines) s += l + "\n";
        // Only level scenes have a TRUCK. Its lights follow HEADLIGHTS' own active flag, not its
        // hierarchy.
        GameObject truck = Engine.Objects.FirstOrDefault(o => o.name == "TRUCK");
        if (truck != null)
            s += string.Format(CultureInfo.InvariantCulture, "truck z={0:0.##} speed={1:0.##} lights={2}\n",
                truck.transform.position.z, CarControllerV2.Speed,
                truck.GetComponent<CarControllerV2>().HEADLIGHTS.activeSelf ? "on" : "off");
        return s + "Money=" + PlayerPrefs.GetInt("Money") + "\n";
    }

    static GameObject Make(string name, GameObject parent, float x, float y, float z)
    {
        GameObject go = new GameObject(name);
        // Setting the position before the parent makes x,y,z world coordinates; attaching keeps
        // that spot and stores the offset.
        go.transform.position = new Vector3(x, y, z);
        if (parent != null) go.transform.parent = parent.transform;
        return go;
    }

    /// <summary>A clickable object: a box collider and a renderer.</summary>
    static GameObject Button(string name, GameObject parent, float x, float y, float z)
    {
        // Unlike a plain Make, the 1×1×1 collider centred on x,y is what a click at that point
        // hits.
        GameObject go = Make(name, parent, x, y, z);
        go.AddComponent<Collider>();
        go.AddComponent<Renderer>();
        return go;
    }

    static GUIText Text(string name, GameObject parent, float x, float y)
    {
        return Make(name, parent, x, y, -1).AddComponent<GUIText>();
    }

    static Camera MakeCamera(string name)
    {
        // At z -10 a camera's ray starts in front of every collider here. Raycast takes the
        // nearest front face: a window button at z -1 is 8.5 away, a button at z 0 is 9.5 away, so
        // a window's button wins where they overlap.
        return Make(name, null, 0, 0, -10).AddComponent<Camera>();
    }

    public static void BuildMenu()
    {
        // The tag lets Camera.main find it for the menu's raycast.
        MakeCamera("MainCamera").gameObject.tag = "MainCamera";
        // Its GUIText is printed by show as MONEY="...".
        GameObject money = Make("MONEY", null, 7, 5, 0);
        money.AddComponent<GUIText>();
        money.AddComponent<moneys>();
        // One lock and one unlock sprite are shared by all tiles; their names are what show prints
        // after the colon.
        Sprite locked = new Sprite { name = "lock" }, unlocked = new Sprite { name = "unlock" };
        AudioClip sound = new AudioClip { name = "engine" };
        GUISkin skin = new GUISkin { name = "loading" };

        GameObject holder = Make("Menu", null, 0, 0, 0);
        // MAIN, AREAS and the LEVELS panels are children of this holder; Menu switches them on and
        // off each frame.
        Menu menu = holder.AddComponent<Menu>();
        menu.MAIN = Make("MAIN", holder, 0, 0, 0);
        menu.PLAY = Button("PLAY", menu.MAIN, 0, 0, 0);
        menu.BACK = Button("BACK", holder, -8, 4, 0);
        menu.AREAS = Make("AREAS", holder, 0, 0, 0);
        menu.AREAS.SetActive(false);
        menu.AREA = new GameObject[6];
        menu.LEVELS = new GameObject[6];
        for (int a = 1; a <= 6; a++)
        {
            // Area a sits at x = 2a - 7, from -5 to 5, two apart, so the 1-wide colliders don't
            // touch.
            menu.AREA[a - 1] = Button("AREA" + a, menu.AREAS, 2 * a - 7, 2, 0);
            GameObject panel = menu.LEVELS[a - 1] = Make("LEVELS" + a, holder, 0, 0, 0);
            panel.SetActive(false);
            for (int p = 1; p <= 6; p++)
            {
                // Tile p of area a is level 6a - 6 + p, e.g. area 2, tile 3 is 6·2 - 6 + 3 = 9, so
                // levels 1 to 36 match the registered scenes.
                int n = 6 * a - 6 + p;
                GameObject tile = Make("LEVEL" + n, panel, 2 * p - 7, -2, 0);
                tile.AddComponent<Collider>();
                tile.AddComponent<SpriteRenderer>().sprite = locked;
                Component script = tile.AddComponent(AreaScripts[a - 1]);
                // Name and value pairs for the tile's script; the int values are boxed, so the
                // fields must be ints to take them.
                Wire(script, "Engine_sound", sound, "AREA_NAME", a, "LEVEL_NAME", n, "unlock_texture", unlocked,
                    "lock_texture", locked, "SPRITES", tile, "main", skin);
                // Tiles 2 to 6 get a lock icon 0.5 in front. It has no collider, so a click at
                // that point still reaches the tile.
                if (p > 1) Wire(script, "unlock" + p + "_icon", Make("LOCK" + n, tile, 2 * p - 7, -2, -0.5f));
            }
        }

        Money_ADDS reward = holder.AddComponent<Money_ADDS>();
        // Both popup windows are scene roots at z -1, hidden at build, with their OK buttons in
        // them.
        reward.ACTIVATE_WINDOW = Make("REWARD", null, 0, 0, -1);
        reward.ACTIVATE_WINDOW.SetActive(false);
        reward.OK = Button("REWARD_OK", reward.ACTIVATE_WINDOW, 4, -5, -1);
        reward.money_adds = Text("REWARD_ADD", reward.ACTIVATE_WINDOW, 0, 1);
        reward.money_alls = Text("REWARD_TOTAL", reward.ACTIVATE_WINDOW, 0, -1);

        SEASON_OPEN unlockedPopup = holder.AddComponent<SEASON_OPEN>();
        unlockedPopup.ACTIVATE_WINDOW = Make("UNLOCKED", null, 0, 0, -1);
        unlockedPopup.ACTIVATE_WINDOW.SetActive(false);
        unlockedPopup.OK = Button("UNLOCKED_OK", unlockedPopup.ACTIVATE_WINDOW, 6, -5, -1);
    }

    /// <summary>Sets a script's fields by name, as a scene file does.</summary>
    static void Wire(Component script, params object[] namesAndValues)
    {
        // namesAndValues alternates name and value. Each name must be a public instance field of
        // the script's own type; otherwise GetField gives null and the call throws.
        for (int i = 0; i < namesAndValues.Length; i += 2)
            script.GetType().GetField((string)namesAndValues[i]).SetValue(script, namesAndValues[i + 1]);
    }

    public static void BuildLevel(int n)
    {
        // Three cameras, but only the main one is tagged, so Camera.main is null whenever it is
        // off.
        Camera main = MakeCamera("MainCamera"), cabin = MakeCamera("CabinCamera"), back = MakeCamera("BackCamera");
        main.gameObject.tag = "MainCamera";
        AudioClip click = new AudioClip { name = "click" };

        GameObject truck = Make("TRUCK", null, 0, 0, 0);
        CarControllerV2 controller = truck.AddComponent<CarControllerV2>();
        // The headlights start off and are a child at z 2, so they ride with the truck.
        controller.HEADLIGHTS = Make("HEADLIGHTS", truck, 0, 0, 2);
        controller.HEADLIGHTS.SetActive(false);
        GameObject mesh = Make("TRUCKMESH", truck, 0, 0, 0);
        GameObject gui = Make("MOBILE_GUI", null, 0, -4, 0);

        // The cargo is a child 3 behind the truck, so it follows it until move detaches it; END is
        // a root at z 100.
        proverkaGRUZ cargo = Make("CARGO", truck, 0, 0, -3).AddComponent<proverkaGRUZ>();
        cargo.Truck = truck.transform;
        cargo.END = Make("END", null, 0, 0, 100).transform;
        cargo.Current_Level = n;
        cargo.TRUECKMESH = mesh;
        cargo.MOBILEGUI = gui;
        cargo.cargolost_img = Make("LOST", null, 0, 0, -1);
        cargo.cargolost_img.AddComponent<Renderer>();
        cargo.cargolost_retry = Button("RETRY", null, -2, -2, -1);
        cargo.cargolost_menu = Button("TO_MENU", null, 2, -2, -1);
        cargo.COMPLETE_IMG = Make("COMPLETE", null, 0, 0, -1);
        cargo.COMPLETE_IMG.AddComponent<AudioSource>().enabled = false;
        cargo.COMPLETE_OK = Button("COMPLETE_OK", cargo.COMPLETE_IMG, 0, -3, -1);
        // Deactivated after its button is added, so COMPLETE_OK is hidden with it.
        cargo.COMPLETE_IMG.SetActive(false);

        // HOME takes the spot the menu's BACK has, at -8,4.
        HomeButton home = Button("HOME", null, -8, 4, 0).AddComponent<HomeButton>();
        home.Cameras = main.transform;
        home.Click = click;
        home.MOBILE_GUI = gui;
        home.EXIT_SHOW = Make("EXIT", null, 0, 0, -1);
        home.EXIT_YES = Button("EXIT_YES", home.EXIT_SHOW, -2, 0, -1);
        home.EXIT_NO = Button("EXIT_NO", home.EXIT_SHOW, 2, 0, -1);
        home.EXIT_SHOW.SetActive(false);

        LightButton light = Button("LIGHT", null, 8, 4, 0).AddComponent<LightButton>();
        light.Cameras = main.transform;
        light.Click = click;
        LightButton_vkabine cabinLight = Button("CAB_LIGHT", null, 8, 2, 0).AddComponent<LightButton_vkabine>();
        cabinLight.cam = cabin;
        cabinLight.Click = click;

        SmenaKamera views = Button("VIEW1", null, 6, 4, 0).AddComponent<SmenaKamera>();
        views.Click = click;
        views.camera1 = main;
        views.camera2 = cabin;
        views.back_cam = back;
        views.Cameras = main.transform;
        // VIEW1's own object is the first of its pair of buttons.
        views.BUTTON_1 = views.gameObject;
        views.BUTTON_2 = Button("VIEW2", null, 6, 2, 0);
        SmenaKamera_kabina cabinViews = Button("CAB_VIEW1", null, 4, 4, 0).AddComponent<SmenaKamera_kabina>();
        cabinViews.Click = click;
        cabinViews.camera1 = main;
        cabinViews.camera2 = cabin;
        cabinViews.Cameras = main.transform;
        cabinViews.BUTTON_1 = cabinViews.gameObject;
        cabinViews.BUTTON_2 = Button("CAB_VIEW2", null, 4, 2, 0);

        // CarChange is added after the screen is deactivated, so at build it gets neither OnEnable
        // nor OnDisable and selectScreen is untouched.
        GameObject select = Make("SELECT_SCREEN", null, 0, 0, -2);
        select.SetActive(false);
        select.AddComponent<CarChange>();
    }
}
