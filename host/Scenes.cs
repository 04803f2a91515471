// The scenes the game's code loads by name, built as the scene files would have held them: the objects
// that the scripts find by name or tag, with the components the scripts expect on them. Engine references
// left unset get blank placeholders from the engine stand-in; references between the game's own
// components are set here.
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

    /// <summary>The garage and menu, the first scene.</summary>
    static void LoadMenu()
    {
        Make("ManagerGarage", null, typeof(ManagerGarage));
        Make("Canvas", null, typeof(Canvas), typeof(CanvasSize));
    }

    /// <summary>A race on the named map.</summary>
    static void Race(string map)
    {
        Make("ManagerRaceScene", null, typeof(ManagerRaceScene));
    }

    static void Bowling()
    {
        Make("ManagerRaceScene", null, typeof(ManagerRaceScene));
    }
}
