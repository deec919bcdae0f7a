using UnityEngine;

public class TerrainValue : MonoBehaviour
{
    private static float[] MixTextures(Vector3 playerPos)
    {
        //Gets the current terrain and it's data as well as it's position
        Terrain     terrain = Terrain.activeTerrain;
        TerrainData terrainData = terrain.terrainData;
        Vector3     terrainPos = terrain.transform.position;
 
        //Calculate the position of the character on the terrain
        int xPos = (int)(((playerPos.x - terrainPos.x) / terrainData.size.x) * terrainData.alphamapWidth);
        int zPos = (int)(((playerPos.z - terrainPos.z) / terrainData.size.z) * terrainData.alphamapHeight);
 
        //Gets the alpha map (splatmap data) for the terrain
        float[, ,] aMap = terrainData.GetAlphamaps(xPos, zPos, 1, 1);
 
        //Converts the data into a single array
        float[] cellMix = new float[aMap.GetUpperBound(2) + 1];
        for (int n = 0; n < cellMix.Length; n++)
        {
            cellMix[n] = aMap[0, 0, n];
        }

        return cellMix;
    }
 
    public static string TextureName(Vector3 playerPos)
    {
        float[]     options = MixTextures(playerPos);
        float       maxMix = 0;
        int         maxIndex = 0;
 
        //Loops through the cell mix and finds out which texture is most prevalent
        for (int x = 0; x < options.Length; x++)
        {
            if (options[x] > maxMix)
            {
                maxIndex = x;
                maxMix = options[x];
            }
        }
 
        //Gets the splat textures of the active terrain (the ones displayed in the inspector)
        SplatPrototype[] activeTextures = Terrain.activeTerrain.terrainData.splatPrototypes;
        return activeTextures[maxIndex].texture.name;
    }
}
