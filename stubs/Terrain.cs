// Stand-in for UnityEngine.Terrain and TerrainData: the splat map and its textures, which TerrainValue reads.
using System.Linq;

namespace UnityEngine
{
    public class Terrain : Behaviour
    {
        public TerrainData terrainData;

        public static Terrain activeTerrain { get { return Engine.Active<Terrain>().FirstOrDefault(); } }
    }

    public class TerrainData : Object
    {
        public Vector3 size;
        public SplatPrototype[] splatPrototypes;
        /// <summary>
        /// Unity's TerrainData exposes the splat weights only through GetAlphamaps and
        /// SetAlphamaps, whereas this stub keeps them in a public field.
        /// </summary>
        public float[,,] alphamaps; // [z, x, texture], set by the scene

        public int alphamapWidth { get { return alphamaps.GetLength(1); } }
        public int alphamapHeight { get { return alphamaps.GetLength(0); } }

        public float[,,] GetAlphamaps(int x, int y, int width, int height)
        {
            float[,,] map = new float[height, width, alphamaps.GetLength(2)];
            for (int i = 0; i < height; i++)
            {
                for (int j = 0; j < width; j++)
                {
                    for (int n = 0; n < map.GetLength(2); n++) { map[i, j, n] = alphamaps[y + i, x + j, n]; }
                }
            }
            return map;
        }
    }

    public class SplatPrototype
    {
        public Texture2D texture;
    }

    public class Texture2D : Object { }
}
