// The game's scenes, built in code in place of Unity's scene files: the objects, names, components and
// inspector wiring that the scripts need. Art is a blank placeholder texture with a name. Screen rects
// are in pixels from the bottom left of the 1280 x 720 screen.
using System;
using UnityEngine;

/// <summary>
/// Builds each scene from scratch into GameObject.sceneObjects, which Host has emptied; scripts,
/// Application.LoadLevel and the host's commands find objects by the names given here.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// An unknown name throws before any object is made, so a bad LoadLevel leaves an empty scene,
    /// and the host prints the error.
    /// </summary>
    public static void Build(string scene)
    {
        switch (scene)
        {
            case "giris": Giris(); break;
            case "mainmenu": MainMenu(); break;
            case "levelmenu": LevelMenu(); break;
            case "free": Free(); break;
            default: throw new ArgumentException("no scene " + scene);
        }
    }

    /// <summary>
    /// Each call makes a new texture, so two calls with one name give two distinct objects; only
    /// the name tells them apart in show's output.
    /// </summary>
    static Texture2D Art(string name) => new Texture2D { name = name };

    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    /// <summary>
    /// pixelInset is what HitTest and the host's Point use; x and y are the bottom-left corner, so
    /// Place(e, 540, 300, 200, 80) covers 540 to 740 across and 300 to 380 up.
    /// </summary>
    static T Place<T>(T element, float x, float y, float width, float height) where T : GUIElement
    {
        element.pixelInset = new Rect(x, y, width, height);
        return element;
    }

    /// <summary>
    /// The art defaults to the element's own name; SOUND passes soundon because its name and image
    /// differ.
    /// </summary>
    static GUITexture Button(string name, float x, float y, float width, float height, string art = null)
    {
        var button = Place(Add<GUITexture>(name), x, y, width, height);
        button.texture = Art(art ?? name);
        return button;
    }

    /// <summary>
    /// The Renderer is what scripts can reach through renderer to hide, show or recolour the
    /// object.
    /// </summary>
    static GameObject Shown(string name)
    {
        var go = new GameObject(name);
        go.AddComponent<Renderer>();
        return go;
    }

    // The intro: the blinking Play, the store link and Exit.
    static void Giris()
    {
        // Each GUIText shares its object with the script that reads it, and the script gets the
        // element through its field rather than by lookup.
        var play = Place(Add<GUIText>("Play"), 540, 300, 200, 80);
        play.gameObject.AddComponent<giris>().Play = play;
        var more = Place(Add<GUIText>("more"), 540, 180, 200, 80);
        more.gameObject.AddComponent<url>().more = more;
        var exitText = Place(Add<GUIText>("Exit"), 540, 60, 200, 80);
        exitText.gameObject.AddComponent<E>().Exit = exitText;
    }

    // The main menu: PLAY, RATE and EXIT with their pressed images, menu with its loading image, the
    // blinking Playmain, the car picker by tap and its paint button.
    static void MainMenu()
    {
        // PLAY carries play for the action and opakplay for its images; EXIT follows the same
        // pattern, and RATE has only its image script.
        var play = Button("PLAY", 540, 400, 200, 80);
        play.gameObject.AddComponent<play>();
        var opakplay = play.gameObject.AddComponent<opakplay>();
        opakplay.play = Art("play");
        opakplay.playopak = Art("playopak");
        var opakrate = Button("RATE", 540, 300, 200, 80).gameObject.AddComponent<opakrate>();
        opakrate.rate = Art("rate");
        opakrate.rateopak = Art("rateopak");
        var exitButton = Button("EXIT", 540, 200, 200, 80);
        exitButton.gameObject.AddComponent<exit>();
        var opakexit = exitButton.gameObject.AddComponent<opakexit>();
        opakexit.exit = Art("exit");
        opakexit.exitopak = Art("exitopak");
        var menu = Button("menu", 20, 620, 200, 80);
        var men = menu.gameObject.AddComponent<menü>();
        men.menu = menu;
        // The loading image covers the whole 1280 x 720 screen, so any touch position hits it.
        men.loading = Button("loading", 0, 0, 1280, 720);
        var playmain = Place(Add<GUIText>("Playmain"), 540, 520, 200, 60);
        playmain.gameObject.AddComponent<playmain>().Playmain = playmain;
        // exitmain has no GUI element of its own.
        new GameObject("exitmain").AddComponent<exitmain>();
        var picker = new GameObject("arabamenu").AddComponent<arabamenu>();
        // The cars need only a Renderer; the five 90-pixel buttons below them sit 100 pixels
        // apart, the last ending at 1270.
        picker.car1 = Shown("araba1");
        picker.car2 = Shown("araba2");
        picker.car3 = Shown("araba3");
        picker.car4 = Shown("araba4");
        picker.car5 = Shown("araba5");
        picker.car1gecis = Button("car1gecis", 780, 20, 90, 90);
        picker.car2gecis = Button("car2gecis", 880, 20, 90, 90);
        picker.car3gecis = Button("car3gecis", 980, 20, 90, 90);
        picker.car4gecis = Button("car4gecis", 1080, 20, 90, 90);
        picker.car5gecis = Button("car5gecis", 1180, 20, 90, 90);
        // aterila is handed the picker's first car, so both scripts hold the same araba1 object.
        var paint = new GameObject("aterila").AddComponent<aterila>();
        paint.car1 = picker.car1;
        paint.red = Button("red", 640, 20, 90, 90);
    }

    // The level menu: the car picker with arrows, the level locks, the steering wheel option, free,
    // home and Escape.
    static void LevelMenu()
    {
        // Seven cars but only two arrow buttons: ok on the right and solok on the left.
        var picker = new GameObject("sayac").AddComponent<sayac>();
        picker.car1 = Shown("car1");
        picker.car2 = Shown("car2");
        picker.car3 = Shown("car3");
        picker.car4 = Shown("car4");
        picker.car5 = Shown("car5");
        picker.car6 = Shown("car6");
        picker.car7 = Shown("car7");
        picker.ok = Button("ok", 1100, 300, 100, 100);
        picker.solok = Button("solok", 80, 300, 100, 100);
        // Each lock script gets a play and a lock object with nothing but a Transform; deneme's
        // pair is numbered 3.
        var level10 = new GameObject("level10").AddComponent<level10>();
        (level10.play, level10.on) = (new GameObject("play10"), new GameObject("lock10"));
        var level20 = new GameObject("level20").AddComponent<level20>();
        (level20.play, level20.on) = (new GameObject("play20"), new GameObject("lock20"));
        var level30 = new GameObject("level30").AddComponent<level30>();
        (level30.play, level30.on) = (new GameObject("play30"), new GameObject("lock30"));
        var level40 = new GameObject("level40").AddComponent<level40>();
        (level40.play, level40.on) = (new GameObject("play40"), new GameObject("lock40"));
        var level3 = new GameObject("deneme").AddComponent<deneme>();
        (level3.play, level3.on) = (new GameObject("play3"), new GameObject("lock3"));
        var option = new GameObject("direkiyonac").AddComponent<direkiyonac>();
        option.direksiyonon = Button("direksiyonon", 1000, 620, 90, 90);
        option.direksiyonoff = Button("direksiyonoff", 1110, 620, 90, 90);
        // No field holds free or home; they act only through their own scripts.
        Button("free", 540, 40, 200, 80).gameObject.AddComponent<free>();
        Button("home", 10, 620, 90, 90).gameObject.AddComponent<home2>();
        new GameObject("esc").AddComponent<esc>();
    }

    // The game: pedals, gear button and steering wheels, then the seven cars (1 to 4 with CarControl,
    // 5 to 7 with CarControldrift), which start while the steering wheel is still shown; then the car
    // and steering wheel switches, brake lights, cameras, camera rig, door, sound, home and menu.
    static void Free()
    {
        var gas = Button("GasPedal", 1150, 20, 120, 200);
        // blow and its AudioSource share the gas pedal object, and GasButton is that pedal's own
        // GUITexture.
        var blow = gas.gameObject.AddComponent<blow>();
        blow.dg = gas.gameObject.AddComponent<AudioSource>();
        blow.GasButton = gas;
        var brake = Button("BrakePedal", 1020, 20, 120, 200).gameObject.AddComponent<renkbrake>();
        brake.BrakePedal = Art("BrakePedal");
        brake.BrakePedalopak = Art("BrakePedalopak");
        // One gear button is shared by all seven cars through control.vites.
        var gear = Button("vites", 900, 20, 100, 100);
        var vites = gear.gameObject.AddComponent<vites>();
        vites.ilerivites = Art("ilerivites");
        vites.gerivites = Art("gerivites");
        var wheel = new GameObject("Direksiyon");
        wheel.AddComponent<DireksiyonAndroid>().direksiyonTexture = Art("direksiyon");
        // Both steering wheel scripts sit on one object, each with its own texture instance.
        wheel.AddComponent<Direksiyon>().direksiyonTexture = Art("direksiyon");
        // A plain object shared by cars 1 to 4; the drift cars do not get it.
        var finished = new GameObject("Finished");
        var slip = new GameObject("SlipEffect");
        // Removed right away, so no message reaches it and neither GameObject.Find nor the host's
        // lookups see it; only copies made by Object.Instantiate join the scene.
        GameObject.sceneObjects.Remove(slip); // a prefab, not in the scene
        var cars = new GameObject[7];
        // Cars are built in order, car k in cars[k - 1], so staticaraba's car1 is Tractor.
        for (int k = 1; k <= 7; k++) cars[k - 1] = Car(k, gear, finished, slip);
        var shown = new GameObject("staticaraba").AddComponent<staticaraba>();
        (shown.car1, shown.car2, shown.car3, shown.car4, shown.car5, shown.car6, shown.car7) = (cars[0], cars[1], cars[2], cars[3], cars[4], cars[5], cars[6]);
        new GameObject("staticdirekson").AddComponent<staticdirekson>().Direksiyon = wheel;
        var lights = new GameObject("Brakelight").AddComponent<Brakelight>();
        lights.Lbrakelight = Shown("Lbrakelight");
        lights.RBrakelight = Shown("RBrakelight");
        var cameras = new GameObject("kameracontrol").AddComponent<kameracontrol>();
        // All three cameras are active, so Camera.main is arka, the first one made, until a script
        // deactivates it.
        cameras.arka = Add<Camera>("arka").gameObject;
        cameras.on = Add<Camera>("on").gameObject;
        cameras.top = Add<Camera>("top").gameObject;
        // The top camera follows car 1 only.
        cameras.top.AddComponent<lookat>().target = cars[0].transform;
        // kamera is only a button with art; no script is added to it here.
        Button("kamera", 1180, 620, 90, 90);
        var rig = new GameObject("KameraRig");
        var stick = rig.AddComponent<Joystick>();
        stick.joystickTexture = Art("joystick");
        (stick.solBoslukPixel, stick.asagiBoslukPixel) = (1100, 400);
        rig.AddComponent<KameraHareket>();
        var door = new GameObject("kapicollider");
        door.AddComponent<Collider>();
        var kapianim = door.AddComponent<kapianim>();
        // The door script's kapicollider is its own object, while the animation sits on a separate
        // kapi object.
        kapianim.kapicollider = door;
        kapianim.kapi = Add<Animation>("kapi");
        var sound = Button("SOUND", 1080, 620, 90, 90, "soundon").gameObject.AddComponent<sound>();
        sound.soundon = Art("soundon");
        sound.soundoff = Art("soundoff");
        sound.Engine = Add<AudioSource>("Engine");
        Button("home", 10, 620, 90, 90).gameObject.AddComponent<Home>();
        var menu = Button("menu", 110, 620, 90, 90);
        // This menu sits at 110, beside home at 10, unlike the main menu's menu at 20.
        menu.gameObject.AddComponent<NewBehaviourScript>().menu = menu;
    }

    // Car k, named Tractor for car 1 and cark for the others; its parts carry k after their names
    // from car 2 on.
    static GameObject Car(int k, GUITexture gear, GameObject finished, GameObject slip)
    {
        // n is the suffix for part names: car 1 gets none and car 3 gets 3, so car 3's parts are
        // COM3, Skid3, Wheel_FL3 and so on.
        string n = k == 1 ? "" : k.ToString();
        // Cars 5, 6 and 7 are the drift cars.
        bool drift = k > 4;
        var car = new GameObject(k == 1 ? "Tractor" : "car" + k);
        // Every car starts at the same point, 0, 0.5, 0.
        car.transform.position = new Vector3(0, 0.5f, 0);
        car.AddComponent<Rigidbody>();
        car.AddComponent<AudioSource>();
        // The assignments below use the same member names on CarControl and CarControldrift, so
        // dynamic binds each at run time; a member missing on either class throws when the scene
        // is built.
        dynamic control = drift ? car.AddComponent<CarControldrift>() : car.AddComponent<CarControl>();
        // The centre of mass is a separate object, since there is no parenting; it sits 0.2 below
        // the car's start height.
        var com = new GameObject("COM" + n).transform;
        com.position = new Vector3(0, 0.3f, 0);
        control.COM = com;
        control.GearRatio = new[] { 4f, 2.5f, 1.5f, 1f };
        control.vites = gear;
        control.skidAudio = Add<AudioSource>("Skid" + n);
        // Drift cars get a Blow source; the others get the shared Finished object.
        if (drift) control.blow = Add<AudioSource>("Blow" + n);
        else control.Finished = finished;
        // x is -0.8 on the left and 0.8 on the right; z is 1.3 at the front and -1.3 at the rear.
        WheelCollider Wheel(string side, float x, float z, bool front)
        {
            var collider = Add<WheelCollider>("Wheel_" + side + n);
            collider.transform.position = new Vector3(x, 0.5f, z);
            (collider.radius, collider.suspensionDistance) = (0.35f, 0.3f);
            // The mesh is a separate object placed at the collider's start position and linked to
            // it through CorrespondingCollider.
            var mesh = new GameObject("WheelMesh_" + side + n);
            mesh.transform.position = collider.transform.position;
            var align = mesh.AddComponent<WheelAlignment>();
            (align.CorrespondingCollider, align.SlipPrefab) = (collider, slip);
            // Drift cars use yanlama on all four wheels; the others use separate front and rear
            // scripts.
            if (drift) mesh.AddComponent<yanlama>().CorrespondingCollider = collider;
            else if (front) mesh.AddComponent<yanlamaön>().CorrespondingCollider = collider;
            else mesh.AddComponent<yanlamaarka>().CorrespondingCollider = collider;
            // Front wheels get no skid marks.
            if (front) return collider;
            // The skid mark object has a Renderer and, unlike the slip prefab, stays in the scene.
            var mark = Shown("SkidMark_" + side + n);
            if (drift)
            {
                var smoke = mesh.AddComponent<duman>();
                (smoke.CorrespondingCollider, smoke.skidMarkPrefab, smoke.skidSmoke) = (collider, mark, Shown("Smoke_" + side + n));
            }
            else
            {
                var marks = mesh.AddComponent<SkidMarks2>();
                (marks.CorrespondingCollider, marks.skidMarkPrefab) = (collider, mark);
            }
            return collider;
        }
        // Evaluated left to right, so the wheel objects join the scene as FL, FR, RL, RR.
        var (fl, fr, rl, rr) = (Wheel("FL", -0.8f, 1.3f, true), Wheel("FR", 0.8f, 1.3f, true), Wheel("RL", -0.8f, -1.3f, false), Wheel("RR", 0.8f, -1.3f, false));
        (control.Wheel_FL, control.Wheel_FR, control.Wheel_RL, control.Wheel_RR) = (fl, fr, rl, rr);
        // The car carries two AntiRollBar components, the front pair first, so
        // GetComponent(typeof(AntiRollBar)) returns the front one.
        var front = car.AddComponent<AntiRollBar>();
        (front.WheelL, front.WheelR) = (fl, fr);
        var rear = car.AddComponent<AntiRollBar>();
        (rear.WheelL, rear.WheelR) = (rl, rr);
        return car;
    }
}
