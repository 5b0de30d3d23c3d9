/*
 * Builds each of the game's scenes in code as plain objects. Build runs the one builder whose name
 * matches. Each builder makes GameObjects that join Host's scene list as they are constructed,
 * most of them carrying one script added through Add. Player.Load calls Build right after
 * Host.Unload and then calls Wire, so fields set here are kept and only the fields still null are
 * filled from the objects made here. Templates made through Prefab are taken back out of the
 * scene, so they never run and only serve as originals for Instantiate.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes, built in code as their scene files would build them; Player.Wire fills the
/// fields that are left. The order is the build order: loadedLevel 0, 1, 2.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Player.LoadRequested turns an index request into a name through this array, so
    /// Application.LoadLevel(1) builds MainScene, and reordering it changes what each index loads.
    /// </summary>
    public static readonly string[] names = { "Start", "MainScene", "bankFactory" };

    public static void Build(string name)
    {
        // A name that matches none of the three builds nothing, but Player.Load only passes names
        // taken from this array.
        if (name == "Start") Start();
        if (name == "MainScene") MainScene();
        if (name == "bankFactory") bankFactory();
    }

    static void Start()
    {
        Add<startMenu>("startMenu");
        Add<sunMoving>("sun");
        Add<adsManagerMy>("adsManagerMy");
    }

    static void MainScene()
    {
        Add<Camera>("camForscript").gameObject.AddComponent<BE.MobileRTSCam>();
        Add<GameManager>("GameManager");
        Add<ShopManager>("ShopManager");
        Add<floorBuilder>("floorBuilder");
        earningManager earning = Add<earningManager>("earningManager");
        // This is set here because Wire would fill a null GameObject field with a live hidden
        // object in the scene, not a template kept out of it.
        earning.flyTextFab = Prefab("flyTextFab", typeof(TextMesh), typeof(flyDollarTExt));
        earning.flyMinusTextFab = Prefab("flyMinusTextFab", typeof(TextMesh), typeof(flyDollMinusTxt));
        Add<buyPlaceClick>("buyPlaceClick");
        Add<iapDoneMy>("iapDoneMy");
        Add<energyBar>("energyBar");
        Add<adsMyReward>("adsMyReward");
        Add<adsMyRewProcent>("adsMyRewProcent");
        // One template is shared by all three buses.
        GameObject busTextFab = Prefab("busTextFab", typeof(TextMesh), typeof(busText));
        busMove bus = Add<busMove>("bus");
        bus.busTextFab = busTextFab;
        bus.transform.position = new Vector3(28, 1.4f, -400);
        bus2Move bus2 = Add<bus2Move>("bus2");
        bus2.busTextFab = busTextFab;
        bus2.transform.position = new Vector3(-800, 2.3f, -21);
        bus2.transform.rotation = Quaternion.Euler(0, 90, 0);
        bus3Move bus3 = Add<bus3Move>("bus3");
        bus3.busTextFab = busTextFab;
        bus3.transform.position = new Vector3(1000, 2.3f, 40);
        bus3.transform.rotation = Quaternion.Euler(0, -90, 0);
        Add<sceneLoaderr>("sceneLoaderr");
        Add<arrowText>("redArrow");
        // An inactive object stays in Host.objects, so Named and Wire still find it, but its
        // scripts get no Start or Update until something activates it.
        Add<Image>("redButton").gameObject.AddComponent<blinkerRed>().gameObject.SetActive(false);
        Add<menuCloser>("needMore").gameObject.SetActive(false);
        Add<infoClose>("infoMenu1").gameObject.SetActive(false);
        Add<infoOpn>("infoOpn");
        Add<PlaceMenuManager>("PlaceMenuManager");
        Add<expControl>("expControl");
    }

    static void bankFactory()
    {
        Add<Camera>("Main Camera");
        Add<counter>("counter");
        Add<inputer>("inputer");
        Add<InputField>("_nameField");
        Add<InputField>("_incomeField");
        Add<inputFieldScript>("inputFieldScript");
        Add<lineMaker>("lineMaker");
        Add<facBaseMove>("facBase").transform.position = new Vector3(-12, -0.5f, 0);
        // Business2 is hidden through its own flag while Canvas stays active; GameObject.Find only
        // needs the path's first object to be active, so "Canvas/Business2" still finds it.
        Transform canvas = new GameObject("Canvas").transform;
        new GameObject("Business1").transform.parent = canvas;
        GameObject business2 = new GameObject("Business2");
        business2.transform.parent = canvas;
        business2.SetActive(false);
        // These objects have no script and exist only so that a name lookup finds them.
        new GameObject("corpSign1");
        new GameObject("corpSign2");
        Add<frogFaber>("frogFaber");
        moneyCreator money = Add<moneyCreator>("moneyCreator");
        money.dollar1Fab = Prefab("dollar1Fab", typeof(dollarRotator));
        money.dollar10Fab = Prefab("dollar10Fab", typeof(dollarRotator));
        money.dollar100Fab = Prefab("dollar100Fab", typeof(dollarRotator));
        money.dollar1000Fab = Prefab("dollar1000Fab", typeof(dollarRotator));
        money.dollar10kFab = Prefab("dollar10kFab", typeof(dollarRotator));
        money.dollar100kFab = Prefab("dollar100kFab", typeof(dollarRotator));
        money.dollar1Mfab = Prefab("dollar1Mfab", typeof(dollarRotator));
        money.cashSound = new AudioClip { name = "cashSound" };
        Add<MoneyCube>("MoneyCube");
    }

    static T Add<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    static GameObject Prefab(string name, params Type[] components)
    {
        GameObject prefab = new GameObject(name);
        foreach (Type type in components) prefab.AddComponent(type);
        return Host.Prefab(prefab);
    }
}
