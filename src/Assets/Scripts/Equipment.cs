using UnityEngine;

// co gracz ma na sobie i w rece (0 - nic)
public class Equipment : MonoBehaviour
{
    public int chest;   // 1-trawiasta zbroja, 2-drewniana zbroja, 3-napiersnik
    public int head;    // 1-slomiany kapelusz, 2-kapelusz gorniczy, 3-helm
    public int hand;    // 1-siekiera, 2-maczeta, 3-kilof, 4-mlot, 5-dzida, 6-pochodnia

    // narzedzia trzymane w rece, ich AudioSource gra przy uzyciu
    public GameObject axe;
    public GameObject pickaxe;
    public GameObject hammer;
}
