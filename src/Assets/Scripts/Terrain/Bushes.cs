using UnityEngine;
public class Bushes : MonoBehaviour 
{
    public int bushHP = 3; // zasób, zmniejsza się kiedy będziesz ciął krzak
    public GameObject bush;
    private GameObject player;
    private Inventory playerI; // odwołuje się do skryptu Inventory, żeby byd w stanie dodawac gałązki
    private int twigs;

    public int lang;
    private string[,] names = new string [2,1] {
        {"twigs"},
        {"gałązki"}
    };
    void Start() 
    {
        bush = gameObject;
        player = GameObject.Find("_Player");
        playerI = player.GetComponent<Inventory>();
        //lang
        if (PlayerPrefs.GetInt("Lang") != 0) { lang = PlayerPrefs.GetInt("Lang");}
    }
    void Update()
    {
        if(bushHP <= 0){BushDestroy();} // przekaż dalej (do void BushDestroy) zadanie ścięcia krzaka
    }
    private void BushDestroy() 
    {
        Destroy(bush);
        twigs = Random.Range(1, 4); // losuj w przedziale <1,4)
        playerI.twigs += twigs;
        player.GetComponent<PlayerInfo>().updateInfo(string.Format( "<b>+{0}</b> {1}",twigs,names[lang,0]),3.0f);
    }
}
