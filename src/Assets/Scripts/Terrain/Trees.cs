using UnityEngine;
public class Trees : MonoBehaviour 
{
    public int treeHP = 6; // zasób, zmniejsza się kiedy będziesz rąbał drzewo
    public GameObject tree;
    private GameObject player;
    private Inventory playerI; // odwołuje się do skryptu Inventory, żeby byd w stanie dodawac materiały (patyki, liście itp.)
    private int sapling;
    private int leaves;
    private int log;

    public int lang;
    private string[,] names = new string [2,3] {
        {"sapling","leaves","log"},
        {"sadzonka", "liści", "kłoda"}
    };
    void Start() 
    {
        tree = gameObject;
        tree.GetComponent<Rigidbody>().isKinematic = true;
        player = GameObject.Find("_Player");
        playerI = player.GetComponent<Inventory>(); // aby móc zacząć używać skryptu trzeba wskazać skądś tę wiedzę
        //lang
        if (PlayerPrefs.GetInt("Lang") != 0) { lang = PlayerPrefs.GetInt("Lang");}
    }
    void Update()
    {
        if(treeHP <= 0){tree.GetComponent<Rigidbody>().isKinematic = false;TreeDestroy();} // przekaż dalej (do void TreeDestroy) zadanie ścięcia drzewa
    }
    private void TreeDestroy() 
    {
        Destroy(tree);
        sapling = Random.Range(-7, 2); // losuj w przedziale <-7,2)
        leaves = Random.Range(1, 6); // losuj w przedziale <1,6)
        log = Random.Range(1, 4); // losuj w przedziale <1,4)
        if (sapling > 0) { playerI.sapling += sapling;} else {sapling = 0;} // dodaj do ekwipunku gracza wylosowana wartość
        playerI.leaves += leaves;
        playerI.log  += log;
        player.GetComponent<PlayerInfo>().updateInfo(string.Format( "<b>+{0}</b> {1}, <b>+{2}</b> {3}, <b>+{4}</b> {5}",sapling,names[lang,0],leaves,names[lang,1],log,names[lang,2]),3.0f);
    }
}
