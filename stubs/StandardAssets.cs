// Stand-in for the two Standard Assets classes the scripts call: CrossPlatformInputManager, which keeps the state
// of each virtual button and axis, and FirstPersonController, which plays its eating clip on the player's AudioSource.
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static readonly Dictionary<string, bool> buttons = new Dictionary<string, bool>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static void SetButtonDown(string name) { buttons[name] = true; }
        public static void SetButtonUp(string name) { buttons[name] = false; }
        public static void SetAxisPositive(string name) { axes[name] = 1f; }
        public static void SetAxisZero(string name) { axes[name] = 0f; }
        public static void SetAxisNegative(string name) { axes[name] = -1f; }

        public static bool GetButton(string name) { return buttons.TryGetValue(name, out bool down) && down; }
        public static float GetAxis(string name) { return axes.TryGetValue(name, out float value) ? value : 0f; }
    }
}

namespace UnityStandardAssets.Characters.FirstPerson
{
    public class FirstPersonController : MonoBehaviour
    {
        public AudioClip eatingSound;

        public void PlayEatingSound()
        {
            AudioSource audioSource = GetComponent<AudioSource>();
            audioSource.clip = eatingSound;
            audioSource.Play();
        }
    }
}
