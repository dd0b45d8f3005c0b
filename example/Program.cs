// The start: does the Unity host's part for the game's scripts. It builds the scenes in code, as
// the editor's scene files would, runs frames and reads typed commands from standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using UGUIMiniMap;

static class Program
{
    const string Usage = "commands: click NAME, key NAME, tap X Y, steer H V, wait SECONDS";

    static void Main()
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Engine.AddScene("MainMenu", MainMenu);
        Engine.AddScene("GamePlay", GamePlay);
        Engine.AddScene("LevelSelection", OldLevelSelection);
        Engine.Load(0);
        Engine.Frame();
        Show();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) continue;
            Console.WriteLine("> " + line);
            try
            {
                switch (w[0])
                {
                    case "click": Engine.Click(w[1]); break;
                    case "key": Engine.Key(Enum.Parse<KeyCode>(w[1])); break;
                    case "tap": Engine.Tap(float.Parse(w[1]), float.Parse(w[2])); break;
                    case "steer": Engine.Steer(float.Parse(w[1]), float.Parse(w[2])); break;
                    case "wait": Engine.Run(float.Parse(w[1])); break;
                    default: Console.WriteLine(Usage); break;
                }
            }
            catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
            {
                Console.WriteLine(Usage);
            }
            Show();
        }
    }

    static void Show()
    {
        foreach (var l in Engine.TakeLog()) Console.WriteLine(l);
        Console.Write(Engine.Render());
    }

    static GameObject Obj(string name, GameObject parent, Vector3 at, params Type[] components)
    {
        var g = new GameObject(name, components);
        if (parent != null) g.transform.parent = parent.transform;
        g.transform.localPosition = at;
        return g;
    }

    static GameObject Ui(string name, GameObject parent, params Type[] components)
    {
        var g = new GameObject(name, components.Prepend(typeof(RectTransform)).ToArray());
        if (parent != null) g.transform.parent = parent.transform;
        return g;
    }

    static GameObject Hidden(GameObject g) { g.SetActive(false); return g; }

    static Text Txt(string name, GameObject parent, string text = "")
    {
        var t = Ui(name, parent).AddComponent<Text>();
        t.text = text;
        return t;
    }

    static Button Btn(string name, GameObject parent, Action<Button> click)
    {
        var b = Ui(name, parent, typeof(Image)).AddComponent<Button>();
        b.onClick.AddListener(() => click(b));
        return b;
    }

    static Sprite Art(string name) { return new Sprite { name = name }; }

    static AudioSource Source(string name, GameObject parent, string clip = null)
    {
        var s = Obj(name, parent, Vector3.zero).AddComponent<AudioSource>();
        if (clip != null) s.clip = new AudioClip { name = clip };
        return s;
    }

    static void Sound()
    {
        var g = new GameObject("AudioManager");
        var audio = g.AddComponent<AudioHandler>();
        audio.ASBirdSound = Source("ASBirdSound", g, "birds");
        audio.ASMainMenu = Source("ASMainMenu", g);
        audio.ASBtnSound = Source("ASBtnSound", g);
        audio.AsFarmAnimalsSound = Source("AsFarmAnimalsSound", g, "farm animals");
        audio.ClipMainMenu = new AudioClip { name = "music" };
        audio.ClipBtnSound = new AudioClip { name = "click" };
    }

    // The level picker of the main menu and of the level's Next button.
    static GameObject LevelPicker(GameObject parent)
    {
        var panel = Hidden(Ui("pnl_LevelSelection", parent, typeof(Animator)));
        var levels = panel.AddComponent<LevelsHandler>();
        var scroll = Ui("Scroll", panel).AddComponent<CheckScrollStatus>();
        scroll.SHorizon = scroll.gameObject.AddComponent<Scrollbar>();
        scroll.txtcoins = Txt("txt_ScrollCoins", panel);
        levels.Levels = new GameObject[5];
        for (int i = 0; i < levels.Levels.Length; i++)
        {
            var level = Btn("Level" + (i + 1), scroll.gameObject, b => b.GetComponent<ButtonHandler>().FncOnButtonClick());
            Ui("Lock", level.gameObject, typeof(Image));
            var handler = level.gameObject.AddComponent<ButtonHandler>();
            handler.ButtonId = i;
            handler.LevelName = "GamePlay";
            levels.Levels[i] = level.gameObject;
        }
        levels._PlayGame = Ui("PlayPanel", panel);
        Btn("Btn_PlayLevel", levels._PlayGame, _ => levels.FncPlayGame());
        Btn("Btn_NextLevel", panel, _ => levels.FncIncrease());
        Btn("Btn_Home", panel, _ => levels.FncMenuScene());
        return panel;
    }

    static void MainMenu()
    {
        Sound();
        var canvas = Ui("Canvas", null);
        var menu = canvas.AddComponent<MenuHandler>();
        Action<Button> dispatch = b => menu.FncUiBtnHandler(b);
        var panels = menu.clsPanels = new _Panels();
        var main = panels.pnl_MainMenu = Ui("pnl_MainMenu", canvas, typeof(CanvasGroup), typeof(Animator));
        panels.pnl_LevelSelection = LevelPicker(canvas);
        var shop = panels.pnl_CarSelection = Hidden(Ui("pnl_CarSelection", canvas));
        panels.pnl_Loading = Hidden(Ui("pnl_Loading", canvas));
        panels.pnl_Quit = Hidden(Ui("pnl_Quit", canvas));
        panels.pnl_EarnMessage = Hidden(Ui("pnl_EarnMessage", canvas));

        var coins = Txt("txt_Coins", main);
        foreach (var name in new[] { "Btn_Play", "Btn_Exit", "Btn_RateUs", "Btn_MoreGames" }) Btn(name, main, dispatch);
        Btn("Btn_Garage", main, _ => { shop.SetActive(true); main.SetActive(false); });
        var sound = Btn("Btn_Sound", main, _ => menu.FncSoundHandler());
        menu.clsImages = new _Images { SoundBtnImage = sound.GetComponent<Image>(), SoundOn = Art("sound on"), SoundOff = Art("sound off") };
        Btn("Btn_BackLvls", panels.pnl_LevelSelection, dispatch);

        var cars = shop.AddComponent<VehicalSelection>();
        var shopCoins = Txt("txt_Coins", shop);
        menu.clsText = new _text { txt_Coins = new[] { coins, shopCoins } };
        string[] names = { "Tractor", "Truck", "Harvester" };
        float[] costs = { 0, 3000, 4000 };
        cars.Vehicals = new GameObject[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            cars.Vehicals[i] = Ui(names[i], shop, typeof(Image));
            var data = cars.Vehicals[i].AddComponent<VehicalData>();
            data.VehicalId = i;
            data.VehicalName = names[i];
            data.VechicalCost = costs[i];
        }
        cars.img_Lock = Ui("img_Lock", shop, typeof(Image));
        cars.pnl_CoinsMessage = Hidden(Ui("pnl_CoinsMessage", shop));
        cars.Btn_Previous = Btn("Btn_Previous", shop, _ => cars.Btn_PreviousVehical()).gameObject;
        cars.Btn_Next = Btn("Btn_Next", shop, _ => cars.Btn_NextVehical()).gameObject;
        cars.Btn_Equip = Btn("Btn_Equip", shop, _ => cars.FncBtnEquip()).gameObject;
        cars.Btn_CarNext = Btn("Btn_CarNext", shop, dispatch).gameObject;
        Btn("Btn_CarBack", shop, dispatch);

        foreach (var name in new[] { "Btn_No", "Btn_Yes" }) Btn(name, panels.pnl_Quit, dispatch);
        Ui("EarnBox", panels.pnl_EarnMessage, typeof(Animator));
        Txt("txt_Earn", panels.pnl_EarnMessage, "You earned 5000 coins");
        Btn("Btn_EarnOK", panels.pnl_EarnMessage, dispatch);
    }

    static BoxCollider Box(GameObject g, Vector3 size, Vector3 center, bool trigger = false)
    {
        var box = g.AddComponent<BoxCollider>();
        box.size = size;
        box.center = center;
        box.isTrigger = trigger;
        return box;
    }

    static void GamePlay()
    {
        Sound();
        var managers = new GameObject("Managers");
        Box(Obj("Ground", null, new Vector3(0, 0, 20)), new Vector3(60, 1, 60), new Vector3(0, -0.5f, 0));
        var mainCamera = Obj("Main Camera", null, new Vector3(0, 60, 20), typeof(Camera));
        mainCamera.tag = "MainCamera";
        mainCamera.transform.rotation = Quaternion.Euler(90, 0, 0);
        mainCamera.GetComponent<Camera>().orthographicSize = 30;

        var car = Obj("Player", null, Vector3.zero, typeof(Rigidbody), typeof(RCCCarControllerV2));
        car.tag = "Player";
        Box(car, new Vector3(2, 2, 4), new Vector3(0, 1, 0));
        var vehicles = new[] { Obj("Tractor", car, Vector3.zero), Obj("Truck", car, Vector3.zero), Obj("Harvester", car, Vector3.zero) };
        var trailer = Obj("Trailer", car, new Vector3(0, 0, -6), typeof(Rigidbody));
        var firstSpot = Obj("FirstCowSpot", trailer, new Vector3(0, 1, -1));
        var secondSpot = Obj("SecondCowSpot", trailer, new Vector3(0, 1, 1));
        var arrow = Obj("Arrow", car, new Vector3(0, 3, 0)).AddComponent<ArrowData>();

        var park = Obj("AnimalPark", null, new Vector3(0, 0, 20)).AddComponent<AnimalPark>();
        Box(park.gameObject, new Vector3(12, 4, 10), new Vector3(0, 2, 0), true);
        var cow1 = Hidden(Obj("Cow1", null, new Vector3(5, 0, 16), typeof(GUIFirstDirect), typeof(Animation)));
        var cow2 = Hidden(Obj("Cow2", null, new Vector3(-5, 0, 16), typeof(GUIFirstDirect)));
        for (int i = 1; i <= 2; i++)
        {
            var spot = Obj("Parking" + i, null, new Vector3(i == 1 ? 5 : -5, 0, 22), typeof(AnimalParking));
            spot.tag = "parking" + i;
            Box(spot, new Vector3(2, 0.2f, 2), Vector3.zero);
        }
        var cowCamera = Hidden(Obj("CowCamera", null, Vector3.zero, typeof(Camera)));
        cowCamera.tag = "cowcamera";
        cowCamera.AddComponent<CowCamera>().Cows = new[] { cow1, cow2 };
        var finish = Obj("Finish", null, new Vector3(0, 0, 45)).AddComponent<FinishPoint>();
        Box(finish.gameObject, new Vector3(12, 4, 4), new Vector3(0, 2, 0), true);
        arrow.TargetsToLook = new[] { park.gameObject, finish.gameObject };
        arrow.isLookAt = true;

        var horse = Obj("Horse", null, new Vector3(20, 0, 0)).AddComponent<AnimalMove>();
        horse.WayPoints = new[] { Obj("Waypoint1", null, new Vector3(20, 0, 0)), Obj("Waypoint2", null, new Vector3(20, 0, 10)), Obj("Waypoint3", null, new Vector3(25, 0, 5)) };
        horse.DisRange = 0.5f;
        horse._movSpeed = 2;
        horse.isMove = true;
        var turntable = Obj("Turntable", null, new Vector3(-20, 0, 40)).AddComponent<RotateMoveScript>();
        turntable.XSpeed = 2;
        turntable.CanCarMove = true;
        Obj("Bot", null, new Vector3(-20, 0, 0), typeof(NavMeshAgent), typeof(bl_RandomBot));
        var world = Ui("WorldSpace", null).AddComponent<bl_WorldSpace>();
        world.GetComponent<RectTransform>().sizeDelta = new Vector2(60, 60);
        world.transform.localPosition = new Vector3(0, 0, 20);
        new GameObject("MiniMapManager", typeof(bl_MMExampleManager), typeof(bl_CreateItemExample));

        var canvas = Ui("Canvas", null);
        canvas.tag = "Canvas";
        var ui = canvas.AddComponent<UIScript>();
        ui.rcc = car.GetComponent<RCCCarControllerV2>();
        ui.activeVehicle = vehicles;
        ui._Arrow = arrow.gameObject;
        ui.objective = Ui("Objective", canvas);
        Txt("txt_Objective", ui.objective, "Drive to the animal park, load the cows into the trailer and bring them to the finish");
        Btn("BtnOk", ui.objective, _ => ui.BtnOk());
        var hud = Hidden(Ui("HUD", canvas));
        ui.hideAll = new[] { hud };
        ui.timeText = Txt("timeText", hud);
        ui.mainTimeText = Txt("mainTimeText", hud);
        ui.ScoreText = Txt("ScoreText", hud);
        ui.citizenKillText = Txt("citizenKillText", hud);
        ui.ploughtext = Txt("ploughtext", hud).gameObject;
        ui.timebar = Ui("timebar", hud, typeof(Image));
        ui.btn_pause = Btn("Btn_Paused", hud, _ => ui.Btn_Paused()).gameObject;
        ui.minimap = Ui("MiniMap", canvas, typeof(Image));
        ui.minimap.GetComponent<RectTransform>().sizeDelta = new Vector2(120, 120);
        ui.minimap.AddComponent<bl_MiniMap>().WorldSpace = world;
        var hint = Ui("Hint", canvas).AddComponent<GameObjectStatus>();
        Txt("txt_Hint", hint.gameObject, "Steer to the animal park");
        Btn("Btn_Hint", hint.gameObject, _ => hint.FncStatus());

        ui.dia_pause = Hidden(Ui("Dia_Pause", canvas));
        ui.timeText2 = Txt("timeText2", ui.dia_pause);
        ui.dia_success = Hidden(Ui("Dia_Success", canvas));
        ui.dia_failed = Hidden(Ui("Dia_Failed", canvas));
        foreach (var dialog in new[] { ui.dia_pause, ui.dia_success, ui.dia_failed })
        {
            if (dialog != ui.dia_failed) Btn("Btn_Next", dialog, _ => ui.Btn_Next());
            Btn("Btn_Restart", dialog, _ => ui.Btn_Restart());
            Btn("Btn_MainMenu", dialog, _ => ui.Btn_MainMenu());
        }
        Btn("Btn_Resume", ui.dia_pause, _ => ui.Btn_Resume());
        Btn("BtnLevels", ui.dia_pause, _ => ui.BtnLevels());
        ui.pnl_LevelSelection = LevelPicker(canvas);
        ui.loading = Hidden(Ui("Loading", canvas));

        var controls = Ui("CarControls", null, typeof(Image));
        managers.AddComponent<Checkcontrol>().controls = new[] { controls };
        var cowControls = Ui("CowControls", null);
        var joystick1 = Hidden(Ui("Joystick1", cowControls, typeof(Image)));
        var joystick2 = Hidden(Ui("Joystick2", cowControls, typeof(Image)));
        var view = Hidden(Ui("LoadingView", cowControls));
        var skip = Btn("Btn_Skip", view, b => b.GetComponent<CameraSkip>().FncSkip()).gameObject.AddComponent<CameraSkip>();
        skip.DefaultSkipTime = 3;
        var cowInTrailer = Obj("CowInTrailer", Hidden(new GameObject("Prefabs")), Vector3.zero);

        park.Horse1 = cow1;
        park.Horse2 = cow2;
        park.camera1 = cowCamera;
        park.camera3 = mainCamera;
        park.back = new[] { view };
        park.joystik1 = joystick1;
        park.joystik2 = joystick2;
        park.backRigidBody = trailer.GetComponent<Rigidbody>();
        var ray1 = cow1.AddComponent<CowRay>();
        ray1.joystic1 = joystick1;
        ray1.joystic2 = joystick2;
        ray1.cow2 = cow2;
        ray1.IdleAnim = "idle";
        ray1.CowToIns = cowInTrailer;
        ray1.FirstCow = firstSpot;
        ray1.Trailer = trailer;
        var ray2 = finish.cowRay2 = cow2.AddComponent<CowRay2>();
        ray2.FirstCow = firstSpot;
        ray2.SecondCow = secondSpot;
        ray2.CowToIns = cowInTrailer;
        ray2.Car = car;
        ray2.Trailer = trailer;
        ray2.c = canvas;
        ray2.joystic1 = joystick1;
        ray2.joystic2 = joystick2;
        ray2.mainCamera = mainCamera;
        ray2.back = new[] { view };
    }

    // The older level-selection screen, build index 2.
    static void OldLevelSelection()
    {
        var canvas = Ui("Canvas", null);
        var levels = canvas.AddComponent<LevelSelection>();
        var menu = Ui("Menu", canvas).AddComponent<MainMenuScript>();
        var buttons = Ui("Buttons", canvas);
        Btn("ButtonPlay", buttons, _ => menu.ButtonPlay());
        Btn("ButtonExit", buttons, _ => menu.ButtonExit());
        Btn("ButtonMore", buttons, _ => menu.ButtonMore());
        var grid = Ui("Levels", canvas);
        levels.newImage = Art("open");
        levels.clicked = new AudioClip { name = "click" };
        levels.totalLevels = 5;
        levels.levelButton = new Button[levels.totalLevels];
        for (int i = 0; i < levels.totalLevels; i++)
        {
            levels.levelButton[i] = Btn("Level" + (i + 1), grid, _ => levels.OpenLevel(1));
            levels.levelButton[i].interactable = false;
            Ui("Icon", levels.levelButton[i].gameObject).AddComponent<Image>().sprite = Art("locked");
        }
        levels.loading = Hidden(Ui("Loading", canvas));
        menu.hideAll = new[] { buttons, grid };
        menu.exitDia = Hidden(Ui("ExitDialog", canvas));
        Btn("ButtonYes", menu.exitDia, _ => menu.ButtonYes());
        Btn("ButtonNo", menu.exitDia, _ => menu.ButtonNo());
    }
}
