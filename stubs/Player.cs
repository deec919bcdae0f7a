// Stand-in for what the Unity player gives the scripts besides the scene: PlayerPrefs (kept in a file, so that
// a save outlives the program), Application, Handheld, audio, lights, render settings and the inspector attributes.
// Sounds, addresses, vibration and quitting are reported to the host, which shows them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        public static string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config", "unity3d", "YouSurvived", "prefs");
        static Dictionary<string, object> prefs;
        static string loadedFrom;

        static Dictionary<string, object> Prefs()
        {
            if (loadedFrom != file)
            {
                loadedFrom = file;
                prefs = new Dictionary<string, object>();
                foreach (string[] line in File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('\t')) : new string[0][])
                {
                    prefs[line[0]] = line[1] == "int" ? (object)int.Parse(line[2]) : float.Parse(line[2], CultureInfo.InvariantCulture);
                }
            }
            return prefs;
        }

        static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            File.WriteAllLines(file, prefs.Select(p => p.Key + "\t" + (p.Value is int ? "int" : "float") + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
        }

        public static bool HasKey(string key)
        {
            return Prefs().ContainsKey(key);
        }

        // 0 when unset
        public static int GetInt(string key)
        {
            return Prefs().TryGetValue(key, out object value) && value is int i ? i : 0;
        }

        public static float GetFloat(string key)
        {
            return Prefs().TryGetValue(key, out object value) && value is float f ? f : 0f;
        }

        public static void SetInt(string key, int value)
        {
            Prefs()[key] = value;
            // Each set writes the whole file at once, whereas Unity keeps changes in memory until
            // PlayerPrefs.Save is called or the application quits.
            Save();
        }

        public static void SetFloat(string key, float value)
        {
            Prefs()[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Prefs().Clear();
            Save();
        }
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Engine.Report("open " + url);
        }

        public static void Quit()
        {
            Engine.Report("quit");
            Engine.quit = true;
        }
    }

    public static class Handheld
    {
        public static void Vibrate()
        {
            Engine.Report("vibrate");
        }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1f;
        public bool mute;

        /// <summary>
        /// The clip is reported on every call, whether the source is muted or disabled, where Unity
        /// would play nothing audible.
        /// </summary>
        public void Play()
        {
            Engine.Report("sound " + clip.name);
        }
    }

    public class Light : Behaviour
    {
        public float intensity = 1f;
    }

    public static class RenderSettings
    {
        public static float ambientIntensity;
        public static Color ambientLight;
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }

    public class HideInInspectorAttribute : Attribute { }
}
