// The host: does what the Unity player does for You Survived and no more. It adds the scenes that the scripts
// load by name, runs the frames from SplashScreen, carries out the commands read from standard input, one a line,
// and after each prints the screen as text: the scene, the buttons, the texts and what the engine reported.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    public static void Main()
    {
        Start();
        Console.Write(Show());
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            if (line.Trim() != "") { Console.Write("> " + line.Trim() + "\n" + Execute(line)); }
        }
    }

    public static void Start()
    {
        Engine.AddScene("SplashScreen", Scenes.SplashScreen);
        Engine.AddScene("MainMenu", Scenes.MainMenu);
        Engine.AddScene("Settings", Scenes.Settings);
        Engine.AddScene("Island", Island.Build);
        Engine.reported.Clear();
        Engine.quit = false;
        Engine.LoadScene("SplashScreen");
        Engine.Frame();
    }

    // click LABEL, press NAME, wait SECONDS, go NAME
    public static string Execute(string command)
    {
        string[] words = command.Trim().Split(' ', 2);
        string argument = words.Length > 1 ? words[1].Trim() : "";
        if (words[0] == "click")
        {
            string label = Engine.buttons.FirstOrDefault(b => Regex.Replace(b, "<.*?>", "").StartsWith(argument, StringComparison.OrdinalIgnoreCase));
            if (label == null) { return "no button " + argument + "\n"; }
            Engine.Click(label);
            Engine.Frame();
        }
        else if (words[0] == "press")
        {
            Button button = Engine.Active<Button>().FirstOrDefault(b => b.gameObject.name == argument && Shown(b));
            if (button == null) { return "no button " + argument + "\n"; }
            button.onClick.Invoke();
        }
        else if (words[0] == "wait" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        {
            Engine.Run(seconds);
            return Show();
        }
        else if (words[0] == "go" && GameObject.FindWithTag("Player") != null && GameObject.Find(argument) != null)
        {
            Go(GameObject.Find(argument));
        }
        else
        {
            return "commands: click LABEL, press NAME, wait SECONDS, go NAME\n";
        }
        Engine.Frame();
        return Show();
    }

    // the player steps up to the object and faces it: the host's stand-in for the joysticks and the camera
    static void Go(GameObject target)
    {
        Transform player = GameObject.FindWithTag("Player").transform;
        SphereCollider body = target.GetComponentInChildren<SphereCollider>();
        Vector3 aim = body != null ? body.transform.position + body.transform.rotation * body.center : target.transform.position;
        Vector3 away = player.position - target.transform.position;
        away.y = 0f;
        if (away.magnitude < 0.1f) { away = -player.TransformDirection(Vector3.forward); }
        player.position = target.transform.position + away.normalized * 1.5f;
        player.rotation = Quaternion.LookRotation(-away);
        player.GetChild(0).LookAt(aim);
    }

    // not while its image is hidden
    static bool Shown(Button button)
    {
        Image image = button.GetComponent<Image>();
        return image == null || image.enabled;
    }

    public static string Show()
    {
        StringBuilder screen = new StringBuilder();
        screen.AppendLine("scene: " + Engine.scene);
        screen.AppendLine("buttons: " + string.Join(" ", Engine.buttons.Select(b => "[" + b + "]")));
        screen.AppendLine("press: " + string.Join(", ", Engine.Active<Button>().Where(Shown).Select(b => b.gameObject.name)));
        foreach (Text text in Engine.Active<Text>().Where(t => t.text != "")) { screen.AppendLine("text: " + text.text); }
        foreach (string what in Engine.reported) { screen.AppendLine("reported: " + what); }
        Engine.reported.Clear();
        return screen.ToString();
    }
}
