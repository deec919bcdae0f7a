// The scenes that the scripts load by name, built in code as the objects those scripts expect, their inspector
// fields wired; blank placeholders stand in for the art.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scenes
{
    public static GameObject Make(string name, GameObject parent)
    {
        GameObject made = new GameObject(name);
        // A parentless object is a scene root. A parent sets only the transform's parent, not the
        // position.
        if (parent != null) { made.transform.parent = parent.transform; }
        return made;
    }

    public static GameObject Placeholder(string name, GameObject parent)
    {
        GameObject placeholder = Make(name, parent);
        // Host.Shown checks this Image, so disabling it drops the button from the press list.
        placeholder.AddComponent<Image>();
        return placeholder;
    }

    public static GameObject Label(string name, GameObject parent, string text)
    {
        GameObject label = Make(name, parent);
        label.AddComponent<Text>().text = text;
        return label;
    }

    public static GameObject UIButton(string name, GameObject parent, string label, UnityAction onClick)
    {
        GameObject button = Placeholder(name, parent);
        // Host's press finds the Button by its object's name. The label goes on a child named
        // Text, which Host's Show prints as a text line.
        button.AddComponent<Button>().onClick.AddListener(onClick);
        Label("Text", button, label);
        return button;
    }

    public static void SplashScreen()
    {
        // global:: is needed because inside Scenes the name SplashScreen means this method, which
        // hides the script class of that name. The same holds for MainMenu and Settings.
        Make("SplashScreen", null).AddComponent<global::SplashScreen>();
    }

    public static void MainMenu()
    {
        GameObject canvas = Make("Canvas", null);
        global::MainMenu mainMenu = Make("MainMenu", null).AddComponent<global::MainMenu>();
        mainMenu.menuSkin = new GUISkin();
        mainMenu.logo = Placeholder("Logo", canvas);
        mainMenu.version = Label("Version", canvas, "1.0");
        // mainMenu.forum becomes the listener bound to this MainMenu instance.
        mainMenu.forumButton = UIButton("ForumButton", canvas, "FORUM", mainMenu.forum);
        mainMenu.loading = Label("Loading", canvas, "LOADING...");
    }

    public static void Settings()
    {
        GameObject canvas = Make("Canvas", null);
        global::Settings settings = Make("Settings", null).AddComponent<global::Settings>();
        settings.menuSkin = new GUISkin();
        UIButton("ForumButton", canvas, "FORUM", settings.forum);
    }
}
