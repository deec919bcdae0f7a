/*
 * Places the structure chosen by type 2 m in front of the player: 1 a sapling, 2 a campfire, 3 a
 * standing torch. Each is cloned from its prefab under the matching child of islandStructures, one
 * is taken from that Inventory count, and its build flag is cleared.
 */
using UnityEngine;

// stawia wybrana budowle przed graczem
public class Building : MonoBehaviour
{
    public bool      buildSapling;        // zmienne otrzymujace swoj stan od przyciskow w ekwipunku
    public bool      buildCampfire;
    public bool      buildStandingTorch;
    public float     distance = 2f;       // odleglosc od gracza

    public GameObject sapling;
    public GameObject campfire;
    public GameObject standingTorch;
    public GameObject islandStructures;   // 0-ogniska, 1-sadzonki, 2-pochodnie

    public void createObject(int type)    // 1-sadzonka, 2-ognisko, 3-pochodnia
    {
        // Climbs from this object, the camera, to its parent _Player, the first object up the
        // hierarchy that has an Inventory.
        Transform player = GetComponentInParent<Inventory>().transform;
        // With distance 2 and a player at (-10,0,0) facing +z, the position is (-10,0,2).
        Vector3 position = player.position + player.TransformDirection(Vector3.forward) * distance;
        Inventory playerI = player.GetComponent<Inventory>();
        if (type == 1)
        {
            Instantiate(sapling, position, Quaternion.identity).transform.parent = islandStructures.transform.GetChild(1);
            playerI.sapling--;
            buildSapling = false;
        }
        if (type == 2)
        {
            Instantiate(campfire, position, Quaternion.identity).transform.parent = islandStructures.transform.GetChild(0);
            playerI.campfire--;
            buildCampfire = false;
        }
        if (type == 3)
        {
            Instantiate(standingTorch, position, Quaternion.identity).transform.parent = islandStructures.transform.GetChild(2);
            playerI.standingTorch--;
            buildStandingTorch = false;
        }
    }
}
