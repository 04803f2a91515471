// The scenes the game's code loads by name, built as the scene files would have held them: the objects
// that the scripts find by name or tag, with the components the scripts expect on them. Engine references
// left unset get blank placeholders from the engine stand-in; references between the game's own
// components are set here. Each part of the game adds its objects in its own Scenes.*.cs file.
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    public static void Register()
    {
        EngineHost.RegisterScene("LoadMenu", LoadMenu);
        EngineHost.RegisterScene("LoadCity", () => Race("City"));
        EngineHost.RegisterScene("LoadCityReverce", () => Race("CityReverce"));
        EngineHost.RegisterScene("LoadBridge", () => Race("Bridge"));
        EngineHost.RegisterScene("loadWarehouse", () => Race("Warehouse"));
        EngineHost.RegisterScene("loadBowling", Bowling);
    }

    /// <summary>A new object at the root of the scene, or under parent, with these components.</summary>
    static GameObject Make(string name, Transform parent, params System.Type[] components)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
            go.transform.SetParent(parent);
        foreach (System.Type t in components)
            go.AddComponent(t);
        return go;
    }

    /// <summary>A new object under parent that starts hidden.</summary>
    static GameObject Hidden(string name, Transform parent)
    {
        GameObject go = Make(name, parent);
        go.SetActive(false);
        return go;
    }

    /// <summary>The scene's root object of that name, made if no part has made it yet.</summary>
    static GameObject Obj(string name)
    {
        return EngineHost.SceneObjects().FirstOrDefault(go => go.name == name && go.transform.parent == null) ?? Make(name, null);
    }

    /// <summary>The garage and menu, the first scene.</summary>
    static void LoadMenu()
    {
        Make("ManagerGarage", null, typeof(ManagerGarage));
        Obj("Canvas").AddComponent<Canvas>();
        Obj("Canvas").AddComponent<CanvasSize>();
        GarageCore();
        ServerJobs();
        Car();
        Vinyl();
        Shop();
        Races();
        Settings();
    }

    /// <summary>A race on the named map.</summary>
    static void Race(string map)
    {
        Make("ManagerRaceScene", null, typeof(ManagerRaceScene));
        RaceScene(map);
    }

    static void Bowling()
    {
        Make("ManagerRaceScene", null, typeof(ManagerRaceScene));
        BowlingScene();
    }

    static partial void GarageCore();
    static partial void ServerJobs();
    static partial void Car();
    static partial void Vinyl();
    static partial void Shop();
    static partial void Races();
    static partial void Settings();
    static partial void RaceScene(string map);
    static partial void BowlingScene();
}
