// The Island scene: the objects that the scripts find, walk and wire, the least that lets every job run, blank
// placeholders only. Places to go to: the trees, rocks, bushes and flint, TheEyeOfTheIsland, Grass (grass ground)
// and DeepWater (water deep enough to swim in).
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.CrossPlatformInput;

public static class Island
{
    /// <summary>
    /// A clip with only its name set. The tool, forest, eating and thunder sounds below are made
    /// this way.
    /// </summary>
    static AudioClip Clip(string name)
    {
        return new AudioClip { name = name };
    }

    // what the raycasts hit: its collider a sphere a metre above the ground
    static GameObject Solid(string name, GameObject parent, string tag, Vector3 position)
    {
        GameObject solid = Scenes.Make(name, parent);
        solid.tag = tag;
        solid.transform.position = position;
        // The one-metre centre lifts the sphere off the object's origin, which sits on the ground.
        // Host.Go aims at position plus rotation times this centre, so an unrotated solid at
        // (-20,0,10) is aimed at (-20,1,10).
        solid.AddComponent<SphereCollider>().center = new Vector3(0f, 1f, 0f);
        return solid;
    }

    static GameObject Tree(string name, GameObject parent, Vector3 position)
    {
        GameObject tree = Solid(name, parent, "Tree", position);
        tree.AddComponent<Rigidbody>();
        // The Rigidbody, the Trees script and the Tree-tagged collider share one GameObject.
        tree.AddComponent<Trees>();
        return tree;
    }

    static GameObject Rock(string name, GameObject parent, Vector3 position)
    {
        GameObject rock = Solid(name, parent, "Rock", position);
        rock.AddComponent<Rigidbody>();
        rock.AddComponent<Rocks>();
        return rock;
    }

    // a fire's light, which the player is in within its reach
    static GameObject Glow(GameObject parent)
    {
        GameObject glow = Scenes.Make("Light", parent);
        glow.tag = "Light";
        SphereCollider reach = glow.AddComponent<SphereCollider>();
        reach.isTrigger = true;
        // The reach is measured from the Light object, which sits at its parent's origin because
        // Make sets no position.
        reach.radius = 5f;
        return glow;
    }

    // a UI button with its ButtonHandler, pressed down and up
    static GameObject Handler(string name, GameObject parent, string handlerName, string label, GUISkin skin)
    {
        ButtonHandler handler = null;
        // The lambda reads handler when it runs, not when it is made, so it can be passed to
        // UIButton before the ButtonHandler exists. Every invocation sets the down state and then
        // the up state, a whole press in one call.
        GameObject button = Scenes.UIButton(name, parent, label, () => { handler.SetDownState(); handler.SetUpState(); });
        handler = button.AddComponent<ButtonHandler>();
        handler.Name = handlerName;
        handler.menuSkin = skin;
        return button;
    }

    static GameObject Tool(string name, GameObject parent, string sound)
    {
        GameObject tool = Scenes.Make(name, parent);
        // The clip goes on the tool's own AudioSource, separate from the one on _Player.
        tool.AddComponent<AudioSource>().clip = Clip(sound);
        return tool;
    }

    /// <summary>
    /// Builds in order the island, the prefabs, the player, the canvas, the world and the eye. Each
    /// group needs the earlier ones: the player's Building and LoadGame take the prefabs, the
    /// canvas fills PlayerStats and PlayerInfo fields, and TimeOfDay takes canvas placeholders and
    /// the sleep button.
    /// </summary>
    public static void Build()
    {
        // _Island: 0 terrain, 1 nature, 2 structures (0 campfires, 1 saplings, 2 standing torches)
        GameObject island = Scenes.Make("_Island", null);
        GameObject terrain = Scenes.Make("Terrain", island);
        terrain.transform.position = new Vector3(-500f, 0f, -500f);
        // Placed at -500 with a 1000 m size, the terrain spans x and z from -500 to 500, centred
        // on the origin. The two splat prototypes follow the alphamap's layer order, 0 sand and 1
        // grass. Grass stands at x 50 in the grass half, and the player starts at x -10 on sand.
        terrain.AddComponent<Terrain>().terrainData = new TerrainData
        {
            size = new Vector3(1000f, 100f, 1000f),
            alphamaps = new float[,,] { { { 1f, 0f }, { 0f, 1f } } }, // the west sand, the east grass
            splatPrototypes = new[]
            {
                new SplatPrototype { texture = new Texture2D { name = "SandAlbedo" } },
                new SplatPrototype { texture = new Texture2D { name = "GrassHillAlbedo" } }
            }
        };
        GameObject nature = Scenes.Make("Nature", island);
        Tree("Tree", nature, new Vector3(-20f, 0f, 10f));
        Tree("Tree (1)", nature, new Vector3(-25f, 0f, 15f));
        // The trees continue the line of the first two, 5 m apart in x and z. With i=2 the loop
        // gives Tree (2) at (-30,0,20), and with i=7 it gives Tree (7) at (-55,0,45), eight trees
        // in all.
        for (int i = 2; i < 8; i++) { Tree("Tree (" + i + ")", nature, new Vector3(-20f - 5f * i, 0f, 10f + 5f * i)); }
        Rock("Rock", nature, new Vector3(-20f, 0f, -10f));
        Rock("Rock (1)", nature, new Vector3(-25f, 0f, -15f));
        // Bushes finds _Player by name and adds twigs to its Inventory, which the player group
        // below provides.
        Solid("Bush", nature, "Bush", new Vector3(-15f, 0f, 20f)).AddComponent<Bushes>();
        Solid("Bush (1)", nature, "Bush", new Vector3(-15f, 0f, 30f)).AddComponent<Bushes>();
        Solid("BushBerries", nature, "BushBerries", new Vector3(-5f, 0f, 20f)).AddComponent<BushesBerries>();
        Solid("Flint", nature, "Flint", new Vector3(-5f, 0f, -20f));
        // The same pattern runs from Flint at (-5,0,-20): i=1 gives (-10,0,-25), i=6 gives Flint
        // (6) at (-35,0,-50), seven flints in all.
        for (int i = 1; i < 7; i++) { Solid("Flint (" + i + ")", nature, "Flint", new Vector3(-5f - 5f * i, 0f, -20f - 5f * i)); }
        GameObject structures = Scenes.Make("Structures", island);
        // The child order must stay Campfires, Saplings, StandingTorches, because
        // Building.createObject parents new structures under GetChild(0), GetChild(1) and
        // GetChild(2).
        Scenes.Make("Campfires", structures);
        Scenes.Make("Saplings", structures);
        Scenes.Make("StandingTorches", structures);
        Scenes.Make("Water", null).transform.position = new Vector3(0f, -1f, 0f);
        Scenes.Make("Grass", null).transform.position = new Vector3(50f, 0f, 0f);
        // Water lies 1 m below ground and DeepWater 3 m, 2 m under the water. DeepWater at x -100
        // and Grass at x 50 lie on opposite sides of the player's start.
        Scenes.Make("DeepWater", null).transform.position = new Vector3(-100f, -3f, 0f);
        Scenes.Make("Forest_Audio", null).AddComponent<AudioSource>().clip = Clip("forest");

        // prefabs
        GameObject campfire = Scenes.Make("Campfire", null);
        // The Campfire tag and the collider are on the Fire child, while the prefab root keeps the
        // default Untagged.
        Solid("Fire", campfire, "Campfire", Vector3.zero);
        Glow(campfire);
        GameObject sapling = Scenes.Make("Sapling", null);
        Sapling growing = sapling.AddComponent<Sapling>();
        // The grown trees are full Tree objects without a parent, and they are also registered as
        // prefabs below. A cloned Sapling keeps these same references because Instantiate copies
        // components member by member.
        growing.tree01 = Tree("Tree01", null, Vector3.zero);
        growing.tree02 = Tree("Tree02", null, Vector3.zero);
        growing.tree03 = Tree("Tree03", null, Vector3.zero);
        GameObject standingTorch = Solid("StandingTorch", null, "StandingTorch", Vector3.zero);
        // The standing torch is itself a Solid, and its light hangs on a Fire child.
        standingTorch.AddComponent<StandingTorch>();
        Glow(Scenes.Make("Fire", standingTorch));
        GameObject rabbit = Scenes.Make("Rabbit", null);
        rabbit.tag = "Rabbit_Clone";
        rabbit.AddComponent<Rabbits>();
        // The root, tagged Rabbit_Clone, holds the Rabbits script, while the Body child, tagged
        // Rabbit, holds the collider.
        Solid("Body", rabbit, "Rabbit", Vector3.zero);
        // Children such as the campfire's Fire and Light go along when Instantiate copies a prefab
        // root.
        foreach (GameObject prefab in new[] { campfire, sapling, growing.tree01, growing.tree02, growing.tree03, standingTorch, rabbit }) { Engine.Prefab(prefab); }

        // _Player, its camera and the tools in hand
        GameObject player = Scenes.Make("_Player", null);
        // Host's go command looks up the Player tag, and Bushes finds the _Player name.
        player.tag = "Player";
        player.transform.position = new Vector3(-10f, 0f, 0f);
        player.AddComponent<Inventory>();
        PlayerStats stats = player.AddComponent<PlayerStats>();
        PlayerInfo info = player.AddComponent<PlayerInfo>();
        player.AddComponent<SaveGame>();
        LoadGame load = player.AddComponent<LoadGame>();
        Equipment equipment = player.AddComponent<Equipment>();
        player.AddComponent<Swimming>();
        player.AddComponent<AudioSource>();
        player.AddComponent<FirstPersonController>().eatingSound = Clip("eating");
        GameObject camera = Scenes.Make("FirstPersonCharacter", player);
        // At 1.6 m above the player's origin, this is the point from which Go's LookAt aims at the
        // colliders' one-metre centres.
        camera.transform.localPosition = new Vector3(0f, 1.6f, 0f);
        camera.AddComponent<TerrainRaycasts>();
        camera.AddComponent<StructuresRaycasts>();
        Building building = camera.AddComponent<Building>();
        equipment.axe = Tool("Axe", camera, "axe");
        equipment.pickaxe = Tool("Pickaxe", camera, "pickaxe");
        equipment.hammer = Tool("Hammer", camera, "hammer");
        // The chained assignments give LoadGame and Building the same prefab objects and the same
        // Structures parent.
        load.campfire = building.campfire = campfire;
        load.sapling = building.sapling = sapling;
        load.standingTorch = building.standingTorch = standingTorch;
        load.islandStructures = building.islandStructures = structures;

        // the canvas: the HUD (as PlayerStats names it), the death panel, the overlays and the stats
        GUISkin skin = new GUISkin();
        GameObject canvas = Scenes.Make("Canvas", null);
        foreach (string name in new[] { "Sun", "Wood", "Torch", "ActionBar" }) { Scenes.Placeholder(name, canvas); }
        GameObject buttons2 = Scenes.Make("Buttons2", canvas);
        foreach (string name in new[] { "CloseInventoryButton", "FirstAidKitButton", "EquipmentButton", "Equipment" }) { Scenes.Placeholder(name, canvas); }
        GameObject buttons = Scenes.Make("Buttons", canvas);
        // Each handler button is a Placeholder with an Image, so Host lists it under press only
        // while that Image is enabled.
        Handler("CraftButton", canvas, "Crafting", "CRAFT", skin);
        Scenes.Placeholder("CraftWindow", canvas);
        Scenes.Placeholder("Inventory", canvas);
        Handler("InventoryButton", canvas, "Inventory", "INVENTORY", skin);
        Scenes.Placeholder("InventoryItemButton", canvas);
        info.infoText = Scenes.Label("PlayerInfo", canvas, "");
        Scenes.Placeholder("FirstAidKit", canvas);
        stats.death = Scenes.Make("Death", canvas);
        Scenes.Label("DeathText", stats.death, "");
        Scenes.Label("DaysText", stats.death, "");
        // stats.mainMenu becomes the listener bound to this PlayerStats, so pressing
        // MainMenuButton calls it on the player's stats.
        Scenes.UIButton("MainMenuButton", stats.death, "MAIN MENU", stats.mainMenu);
        stats.hurt01 = Scenes.Placeholder("Hurt01", canvas);
        stats.hurt02 = Scenes.Placeholder("Hurt02", canvas);
        stats.sanityImage = Scenes.Placeholder("Sanity", canvas);
        stats.statsText = Scenes.Label("StatsText", canvas, "");
        Handler("ActionButton", buttons, "Action", "ACTION", skin);
        // Kept so that TimeOfDay is given this same sleep button below.
        GameObject sleepButton = Handler("SleepButton", buttons, "Sleep", "SLEEP", skin);
        Handler("PauseButton", buttons2, "Exit", "PAUSE", skin);
        Scenes.Placeholder("MobileJoystick", buttons2);
        Scenes.Placeholder("MobileJoystick_Look", buttons2);

        // _World: its child 0 the sun
        GameObject world = Scenes.Make("_World", null);
        // World gets the rabbit prefab, and PlayerStats gets the world object.
        world.AddComponent<World>().rabbit = rabbit;
        stats.world = world;
        // Made first under _World, so Sun is its child 0. Stars, added last, becomes the sun's
        // child 0.
        GameObject sun = Scenes.Make("Sun", world);
        TimeOfDay time = sun.AddComponent<TimeOfDay>();
        time.sun = sun.AddComponent<Light>();
        time.darkness01 = Scenes.Placeholder("Darkness01", canvas);
        time.darkness02 = Scenes.Placeholder("Darkness02", canvas);
        time.darkness03 = Scenes.Placeholder("Darkness03", canvas);
        time.sleepButton = sleepButton;
        Scenes.Make("Stars", sun);

        GameObject eye = Scenes.Make("TheEyeOfTheIsland", null);
        eye.tag = "Eye";
        // 100 m north of the player's start at (-10,0,0), on the same x.
        eye.transform.position = new Vector3(-10f, 0f, 100f);
        eye.AddComponent<Rigidbody>();
        eye.AddComponent<TheEyeOfTheIslandAI>().thunder = Clip("thunder");
    }
}
