/*
 * Turns presses on on-screen buttons into game actions and draws the immediate-mode inventory,
 * crafting and exit menus. Each instance reacts according to its Name. SetDownState runs a tool
 * action, a sleep attempt or opens a menu, and forwards most presses to CrossPlatformInputManager.
 * Start must run first, because SetDownState and OnGUI both use the object and component
 * references it caches. Update rebuilds every menu rectangle from the current screen size each
 * frame, and OnGUI reads them. The two fields gPressed and gIdPressed hold the open menu page, and
 * OnGUI moves between pages by rewriting gIdPressed when a button is clicked.
 */
using System;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput {
    /// <summary>
    /// One component serves every button. The string in Name picks the branch taken in SetDownState
    /// and SetUpState, and the virtual button or axis name passed to CrossPlatformInputManager.
    /// </summary>
    public class ButtonHandler : MonoBehaviour {
        /// <summary>
        /// Compared with "Action", "Sleep", "Inventory", "Crafting" and "Exit" in SetDownState. Any
        /// other value is only forwarded to CrossPlatformInputManager as a button or axis name.
        /// </summary>
        public string Name;
        /// <summary>
        /// Row index into names. Only 0 and 1 exist, so any other value, whether set on the field
        /// or read from PlayerPrefs in Start, makes every names[lang, n] lookup throw
        /// IndexOutOfRangeException.
        /// </summary>
        public int lang = 0;
        /// <summary>
        /// True while a menu overlay is open. OnGUI draws nothing when it is false, and every close
        /// path sets it back to false together with gIdPressed = 0.
        /// </summary>
        bool gPressed = false;
        /// <summary>
        /// Page code read by OnGUI: 1 exit menu; 2 inventory root; 10 and 11 consumables; 20
        /// equipment; 30 and 31 materials; 40 structures; 50 weapons; 100 crafting root; 110 to 150
        /// crafting categories. A code with no matching block draws an empty overlay.
        /// </summary>
        int gIdPressed = 0;
        /// <summary>
        /// Assigned to GUI.skin at the start of every page block in OnGUI, so the menu style is
        /// applied again on each pass.
        /// </summary>
        public GUISkin menuSkin;
        /// <summary>
        /// The five category rectangles plus backButton and normalizedMenuArea lay out the
        /// single-column root menus, codes 2, 100 and 1. Their coordinates are relative to the
        /// group started with normalizedMenuArea.
        /// </summary>
        Rect consumablesButton;
        Rect equipmentButton;
        Rect materialsButton;
        Rect structuresButton;
        Rect weaponsButton;
        Rect backButton;
        Rect normalizedMenuArea;
        /// <summary>
        /// Ten item slots in two columns of five. Slots 01 to 05 fill the left column and 06 to 10
        /// the right one, inside the wider normalizedMenuAreaEq group used by every item page.
        /// </summary>
        Rect eqSlot01;
        Rect eqSlot02;
        Rect eqSlot03;
        Rect eqSlot04;
        Rect eqSlot05;
        Rect eqSlot06;
        Rect eqSlot07;
        Rect eqSlot08;
        Rect eqSlot09;
        Rect eqSlot10;
        /// <summary>
        /// eqNext opens the second page of a category. It sits at the bottom of the right column,
        /// beside eqBack.
        /// </summary>
        Rect eqNext;
        /// <summary>
        /// eqBack is the half-width bottom-left back button, used only on pages that also show
        /// eqNext. eqBack2 below spans both columns and is used on pages with a single bottom
        /// button.
        /// </summary>
        Rect eqBack;
        Rect eqBack2;
        Rect normalizedMenuAreaEq;
        /// <summary>
        /// HUD controls hidden while a menu is open and shown again when it closes. The lookups in
        /// Start must find them, or the first menu open throws NullReferenceException.
        /// </summary>
        GameObject actionButton;
        GameObject craftButton;
        GameObject inventoryButton;
        GameObject pauseButton;
        GameObject mobileJoystick;
        GameObject mobileJoystick_Look;

        /// <summary>
        /// Player references are public but are all overwritten in Start from the object tagged
        /// "Player" and its components. A value set on the field before Start is discarded.
        /// </summary>
        public GameObject player;
        public TerrainRaycasts playerTR;
        public Building playerB;
        public Equipment playerE;
        public Inventory playerI;
        public PlayerInfo playerPI;
        public Swimming playerS;
        public StructuresRaycasts playerSR;
        public GameObject world;

        /// <summary>
        /// Localised labels in a 2 x 54 table: row 0 is English and row 1 is Polish. Entries are
        /// looked up by fixed column index, so both rows must keep the same order. Columns 0–5 are
        /// harvest results and the save notice, 6–13 menu captions, 14–25 foods, 26–31 clothing,
        /// 32–42 materials, 43–45 placeable structures, 46–51 tools, and 52–53 cooked potato and
        /// toasted seeds.
        /// </summary>
        string[,] names = {
            {
                "Carrot", "Potato", "Cut Grass", "Seeds", "Raw Fish", "Saving...", 

                "CONSUMABLES", "EQUIPMENT", "MATERIALS", "STRUCTURES", "WEAPONS", "BACK", "SAVE & QUIT", "RESUME", 

                "Seeds", "Toasted Seeds", "Berries", "Roasted Berries", "Roasted Carrot", "Cooked Fish", "Raw Rabbit", "Cooked Rabbit", 
                    "Raw Meat", "Cooked Meat", "Monster Meat", "Cooked Monster Meat", 
                
                "Straw Hat", "Miner Hat", "Helmet Knight", "Grass Suit", "Log Suit", "Breastplate", 
                
                "Leaves", "Cut Grass", "Twigs", "Flint", "Rocks", "Gold Nugget", "Log", "Stick", "Cloth", "Rope", "Boards", 
                "Sapling", "Campfire", "Standing Torch", 
                
                "Axe", "Machete", "Pickaxe", "Hammer", "Spear", "Torch",

                "Cooked Potato", "Toasted Seeds"
            },
            {
                "Marchewka", "Ziemniak", "Ścięta trawa", "Nasiona", "Surowa ryba", "Zapisywanie...",

                "KONSUMPCYJNE", "EKWIPUNEK", "MATERIALY", "STRUKTURY", "BRON", "POWROT", "ZAPISZ I WYJDZ", "WZNOW",

                "Nasiona", "Pieczone nasiona", "Jagody", "Pieczone jagody", "Pieczona marchewa", "Ugotowana ryba", "Surowy krolik", "Ugotowany krolik", 
                    "Surowe mieso", "Ugotowane mieso", "Mieso potwora", "Ugotowane mieso potwora",
                
                "Slomiany kapelusz", "Kapelusz gorniczy", "Helm", "Trawiasta zbroja", "Drewniana zbroja", "Napiersnik",

                "Liscie", "Scieta trawa", "Galazki", "Krzemien", "Kamienie", "Samorodek zlota", "Drewno", "Patyk", "Ubranie", "Lina", "Deski",
                "Sadzonka", "Ognisko", "Pochodnia",

                "Siekiera", "Maczeta", "Kilof", "Mlot", "Dzida", "Pochodnia",

                "Ugotowany ziemniak", "Smażone nasiona"
            }
        };

        /// <summary>
        /// Unity lifecycle callback with an empty body; it changes nothing on enable.
        /// </summary>
        void OnEnable() {

        }

        /// <summary>
        /// Caches scene and player references once. All later methods dereference these fields
        /// without null checks, so a missing object or component shows up as an exception on first
        /// use rather than here.
        /// </summary>
        void Start() {
            // PlayerPrefs.GetInt returns 0 for a missing key, so a stored 0 and an absent key both
            // leave lang at its current value. Only a non-zero stored value replaces it.
            if (PlayerPrefs.GetInt("Lang") != 0) {
                lang = PlayerPrefs.GetInt("Lang");
            }

            // GameObject.Find matches active objects by name and returns null when none is found.
            // Each HUD control must exist and be active when Start runs.
            actionButton = GameObject.Find("ActionButton");
            craftButton = GameObject.Find("CraftButton");
            inventoryButton = GameObject.Find("InventoryButton");
            pauseButton = GameObject.Find("PauseButton");
            mobileJoystick = GameObject.Find("MobileJoystick");
            mobileJoystick_Look = GameObject.Find("MobileJoystick_Look");

            // FindGameObjectWithTag returns null when no object has the tag, and the GetComponent
            // calls below would then throw. The player must already exist when Start runs.
            player = GameObject.FindGameObjectWithTag("Player");
            // TerrainRaycasts, Building and StructuresRaycasts are searched on the player and its
            // children. Equipment, Inventory, PlayerInfo and Swimming must be on the player object
            // itself.
            playerTR = player.GetComponentInChildren<TerrainRaycasts>();
            playerB = player.GetComponentInChildren<Building>();
            playerE = player.GetComponent<Equipment>();
            playerI = player.GetComponent<Inventory>();
            playerPI = player.GetComponent<PlayerInfo>();
            playerS = player.GetComponent<Swimming>();
            playerSR = player.GetComponentInChildren<StructuresRaycasts>();
            world = GameObject.Find("_World");
        }

        /// <summary>
        /// Entry point for a button press. The Name checks are independent ifs, but only one can
        /// match a given Name. Every Name except "Exit", including the menu and action names, also
        /// reaches SetButtonDown through the else branch at the end.
        /// </summary>
        public void SetDownState() {
            // The Action branch tests several independent conditions in order, so one press can
            // set playerTR.action more than once and lower more than one durability counter. The
            // conditions cover the build flags, the target type in playerTR.whatCan and the held
            // tool in playerE.hand.
            if (Name == "Action") {
                // lookAt runs before any whatCan test, so every check below reads whatCan as it
                // stands after that call.
                playerTR.lookAt();
                //building
                if (playerB.buildSapling == true) {
                    playerB.createObject(1);
                }
                if (playerB.buildCampfire == true) {
                    playerB.createObject(2);
                }
                if (playerB.buildStandingTorch == true) {
                    playerB.createObject(3);
                }
                //universal
                if (playerTR.whatCan == 3 || playerTR.whatCan == 4) {//structures (others)
                    playerTR.action = true;
                }
                //axe
                if (playerE.hand == 1) {
                    if (playerTR.whatCan == 1) {//trees 
                        playerTR.action = true;

                        playerE.axe.GetComponent<AudioSource>().Play();
                        // Durability is lowered in steps of 4 with no lower bound checked here.
                        // From 100, twenty-five chops on whatCan 1 reach 0.
                        playerI.axeHP -= 4;
                    }
                    if (playerTR.whatCan == 5) {//structures (workbench)
                        playerTR.action = true;
                    }
                }
                //machete
                if (playerE.hand == 2) {
                    // Grass harvesting depends only on the terrain texture at the player's
                    // position, not on whatCan. It can run in the same press as the structure
                    // checks further down.
                    if (TerrainValue.TextureName(player.transform.position) == "GrassHillAlbedo") {
                        // Random.Range with int bounds excludes the maximum, so each roll is at
                        // most 1 and is positive only when it lands exactly on 1. On day 0 cut
                        // spans -4..1, a 1 in 6 chance. On day 3 it spans -7..1, a 1 in 9 chance.
                        // seed spans -9-day..1, a 1 in 11 chance on day 0. Both rolls get rarer as
                        // World.day grows.
                        int cut = UnityEngine.Random.Range(-4 - world.GetComponent<World>().day, 2);
                        int seed = UnityEngine.Random.Range(-9 - world.GetComponent<World>().day, 2);
                        // carrot and potato use fixed ranges: -32..1 gives a 1 in 34 chance and
                        // -49..1 a 1 in 51 chance, independent of the day.
                        int carrot = UnityEngine.Random.Range(-32, 2);
                        int potato = UnityEngine.Random.Range(-49, 2);
                        // A carrot or potato hit takes priority. When either is positive, this
                        // branch runs and the cut and seed rolls from the same press are
                        // discarded, not added.
                        if (carrot > 0 || potato > 0) {
                            if (carrot > 0) {
                                // A positive roll is always 1, so the inventory gains one item and
                                // the message reads "+1".
                                playerI.carrot += carrot;
                                playerPI.updateInfo(string.Format("<b>+{0}</b> {1}", carrot, names[lang, 0]), 10f);
                            } else {
                                carrot = 0;
                            }
                            if (potato > 0) {
                                playerI.potato += potato;
                                playerPI.updateInfo(string.Format("<b>+{0}</b> {1}", potato, names[lang, 1]), 10f);
                            } else {
                                potato = 0;
                            }

                            if (carrot <= 0 && potato <= 0) {
                                playerPI.updateInfo(string.Format("<b>+{0}</b> {1}, <b>+{2}</b> {3}", (carrot), names[lang, 0], (potato), names[lang, 1]), 10f);
                            }
                        } else if (cut > 0 && seed > 0) {
                            playerI.cutGrass += cut;
                            playerI.seeds += seed;
                            playerPI.updateInfo(string.Format("<b>+{0}</b> {1}, <b>+{2}</b> {3}", (cut), names[lang, 2], (seed), names[lang, 3]), 10f);
                        } else {
                            if (cut > 0) {
                                playerI.cutGrass += cut;
                                playerPI.updateInfo(string.Format("<b>+{0}</b> {1}", cut, names[lang, 2]), 10f);
                            } else {
                                cut = 0;
                            }
                            if (seed > 0) {
                                playerI.seeds += seed;
                                playerPI.updateInfo(string.Format("<b>+{0}</b> {1}", seed, names[lang, 3]), 10f);
                            } else {
                                seed = 0;
                            }

                            if (cut <= 0 && seed <= 0) {
                                playerPI.updateInfo(string.Format("<b>+{0}</b> {1}, <b>+{2}</b> {3}", (cut), names[lang, 2], (seed), names[lang, 3]), 10f);
                            }
                        }
                        // Each grass harvest attempt costs one machete durability point, whether
                        // or not anything was found.
                        playerI.macheteHP--;
                    }
                    // With the machete on whatCan 3 or 4, the action flag was already set by the
                    // check above. This branch adds a cost of 3 durability.
                    if (playerTR.whatCan == 3 || playerTR.whatCan == 4) {//structures (others)
                        playerTR.action = true;
                        playerI.macheteHP -= 3;
                    }
                    if (playerTR.whatCan == 5) {//structures (workbench)
                        playerTR.action = true;
                    }
                }
                //pickaxe
                if (playerE.hand == 3) {
                    if (playerTR.whatCan == 2) {//rocks
                        playerTR.action = true;
                        playerE.pickaxe.GetComponent<AudioSource>().Play();
                        playerI.pickaxeHP -= 4;
                    }
                    if (playerTR.whatCan == 5) {//structures (workbench)
                        playerTR.action = true;
                    }
                }
                //hammer
                if (playerE.hand == 4) {
                    playerE.hammer.GetComponent<AudioSource>().Play();
                    if (playerTR.whatCan == 5) {//structures (workbench)
                        playerTR.action = true;
                    }
                    if (playerTR.whatCan == 7) {//generic structures
                        playerTR.action = true;
                    }
                    if (playerTR.whatCan == 8) {//static structures
                        playerTR.action = true;
                    }

                    playerI.hammerHP -= 25;
                }
                //spear
                if (playerE.hand == 5) {
                    // Fishing needs the player swimming and whatCan equal to 0.
                    if (playerS.isSwimming && playerTR.whatCan == 0) {
                        // Range(-7, 2) yields -7..1, so a fish is caught with a 1 in 9 chance, and
                        // at most one fish per press.
                        int fish = UnityEngine.Random.Range(-7, 2);
                        if (fish > 0) {
                            playerI.rawFish += fish;
                            playerPI.updateInfo(string.Format("<b>+{0}</b> {1}", fish, names[lang, 4]), 10f);
                        } else {
                            fish = 0;
                            // A miss is shown as "+0" raw fish for 1 second, against 10 seconds
                            // for a catch.
                            playerPI.updateInfo(string.Format("<b>+{0}</b> {1}", fish, names[lang, 4]), 1f);
                        }
                        // With the 3 taken below, a fishing press costs 5 spear durability in
                        // total.
                        playerI.spearHP -= 2;
                    }
                    if (playerTR.whatCan == 5) {//structures (workbench)
                        playerTR.action = true;
                    }
                    if (playerTR.whatCan == 6) {//regular structures
                        playerTR.action = true;
                    }
                    playerI.spearHP -= 3;
                }
                //universal workbench
                if (playerTR.whatCan == 5) {//structures (workbench)
                    playerTR.action = true;
                }
            }
            // Sleep goes ahead only when all four nested conditions hold: World.partOfDay equals
            // 2, PlayerStats.inLight is true, the hand is not 6 (torch) and the head is not 2
            // (miner hat). Otherwise the press has no effect in this branch.
            if (Name == "Sleep") {
                // _World is looked up by name again here rather than through the cached world
                // field, so it must still be findable at press time.
                if (GameObject.Find("_World").GetComponent<World>().partOfDay == 2) {
                    if (player.GetComponent<PlayerStats>().inLight) {
                        if (playerE.hand != 6) {
                            if (playerE.head != 2) {
                                // Sets the local rotation of the first child of _World directly to
                                // z = 10 degrees; any earlier angle is discarded.
                                GameObject.Find("_World").transform.GetChild(0).transform.localEulerAngles = new Vector3(0f, 0f, 10f);
                                player.GetComponent<PlayerStats>().hunger -= 60;
                                // Sleeping costs 60 hunger, plus 20 sanity unless head is 1 (straw
                                // hat).
                                if (playerE.head != 1) {
                                    player.GetComponent<PlayerStats>().sanity -= 20;
                                }
                                // The day counter increases by one. Later machete rolls in the
                                // Action branch use this counter as their lower-bound offset, so
                                // each sleep makes grass and seeds harder to find.
                                GameObject.Find("_World").GetComponent<World>().day++;
                                playerPI.updateInfo(string.Format("{0}", names[lang, 5]), 2f);
                                // The save runs after the day and stats change, so the saved state
                                // includes the effects of sleeping.
                                player.GetComponent<SaveGame>().Saving();
                                // GameObject.Find returns only the first active object with that
                                // name, so a single campfire instance is destroyed per sleep.
                                Destroy(GameObject.Find("Campfire(Clone)"));
                            }
                        }
                    }
                }
            }
            // Opening the inventory sets page 2 and hides the HUD buttons' images and labels and
            // both joystick images. Every close path in OnGUI turns the same set back on.
            if (Name == "Inventory") {
                gPressed = true;
                gIdPressed = 2;//inventory
                actionButton.GetComponent<UnityEngine.UI.Image>().enabled = false;
                actionButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = false;
                craftButton.GetComponent<UnityEngine.UI.Image>().enabled = false;
                craftButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = false;
                inventoryButton.GetComponent<UnityEngine.UI.Image>().enabled = false;
                inventoryButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = false;
                pauseButton.GetComponent<UnityEngine.UI.Image>().enabled = false;
                pauseButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = false;
                mobileJoystick.GetComponent<UnityEngine.UI.Image>().enabled = false;
                mobileJoystick_Look.GetComponent<UnityEngine.UI.Image>().enabled = false;
            }
            // Same as Inventory, but opens the crafting root page, code 100.
            if (Name == "Crafting") {
                gPressed = true;
                gIdPressed = 100;//crafting
                actionButton.GetComponent<UnityEngine.UI.Image>().enabled = false;
                actionButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = false;
                craftButton.GetComponent<UnityEngine.UI.Image>().enabled = false;
                craftButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = false;
                inventoryButton.GetComponent<UnityEngine.UI.Image>().enabled = false;
                inventoryButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = false;
                pauseButton.GetComponent<UnityEngine.UI.Image>().enabled = false;
                pauseButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = false;
                mobileJoystick.GetComponent<UnityEngine.UI.Image>().enabled = false;
                mobileJoystick_Look.GetComponent<UnityEngine.UI.Image>().enabled = false;
            }
            // The else below belongs only to this if, so every Name other than "Exit" is also
            // forwarded as a virtual button press.
            if (Name == "Exit") {
                gPressed = true;
                gIdPressed = 1;//parent (exit)
                actionButton.GetComponent<UnityEngine.UI.Image>().enabled = false;
                actionButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = false;
                craftButton.GetComponent<UnityEngine.UI.Image>().enabled = false;
                craftButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = false;
                inventoryButton.GetComponent<UnityEngine.UI.Image>().enabled = false;
                inventoryButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = false;
                pauseButton.GetComponent<UnityEngine.UI.Image>().enabled = false;
                pauseButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = false;
                mobileJoystick.GetComponent<UnityEngine.UI.Image>().enabled = false;
                mobileJoystick_Look.GetComponent<UnityEngine.UI.Image>().enabled = false;
            } else {
                CrossPlatformInputManager.SetButtonDown(Name);
            }
        }


        /// <summary>
        /// Pairs with SetDownState. Exit is skipped here because its press was never forwarded as a
        /// button down, and every other name gets a matching button up.
        /// </summary>
        public void SetUpState () {
            if (Name == "Exit") {
            } else {
                CrossPlatformInputManager.SetButtonUp (Name);
            }
        }


        /// <summary>
        /// Forward Name as a virtual axis. SetAxisPositive, SetAxisZero and SetAxisNegative set the
        /// axis towards +1, 0 or -1.
        /// </summary>
        public void SetAxisPositiveState() {
            CrossPlatformInputManager.SetAxisPositive(Name);
        }


        public void SetAxisNeutralState() {
            CrossPlatformInputManager.SetAxisZero(Name);
        }


        public void SetAxisNegativeState() {
            CrossPlatformInputManager.SetAxisNegative(Name);
        }

        /// <summary>
        /// Recomputes every menu rectangle each frame, so the menus follow resolution or
        /// orientation changes. Screen.width and Screen.height are ints, so all divisions truncate.
        /// Before the first Update the rectangles are all zero, but OnGUI draws nothing then
        /// because gPressed starts false.
        /// </summary>
        public void Update () {
            // The root menu is one third of the screen wide and six rows of height/9 plus 50
            // pixels of gaps tall, centred. At 1920x1080: row height 120, width 640, x = 960 - 320
            // = 640, height 720 + 50 = 770, y = 540 - 385 = 155.
            normalizedMenuArea = new Rect(
                Screen.width / 2 - (Screen.width / 3) / 2, 
                Screen.height / 2 - ((6 * (Screen.height / 9)) + 50) / 2, 
                Screen.width / 3, 
                (6 * (Screen.height / 9)) + 50
            );
            // Rows are stacked at k * (height/9) + 10k. At 1080 px high the five category rows
            // start at y = 0, 130, 260, 390, 520, each 120 tall with 10 px gaps.
            consumablesButton = new Rect(
                0, 
                0, 
                Screen.width / 3, 
                (Screen.height / 9)
            );
            equipmentButton = new Rect(
                0, 
                (Screen.height / 9) + 10, 
                Screen.width / 3, 
                (Screen.height / 9)
            );
            materialsButton = new Rect(
                0, 
                (2 * (Screen.height / 9)) + 20, 
                Screen.width / 3, 
                (Screen.height / 9)
            );
            structuresButton = new Rect(
                0, 
                (3 * (Screen.height / 9)) + 30, 
                Screen.width / 3, 
                (Screen.height / 9)
            );
            weaponsButton = new Rect(
                0, 
                (4 * (Screen.height / 9)) + 40, 
                Screen.width / 3, 
                (Screen.height / 9)
            );
            // The back button is half the column width and indented by a quarter of it, so it sits
            // centred. At 1920 wide: x = 160, width = 640 - 320 = 320. Its y of 5 rows + 50 puts
            // it at 650, so its bottom edge at 770 matches the group height.
            backButton = new Rect(
                (Screen.width / 3) / 4, 
                (5 * (Screen.height / 9)) + 50, 
                (Screen.width / 3) - ((Screen.width / 3) / 2), 
                (Screen.height / 9)
            );

            // The left item column uses the same row positions as the category buttons, so slots
            // 01 to 05 line up with the root menu rows.
            eqSlot01 = new Rect(
                0, 
                0, 
                Screen.width / 3, 
                (Screen.height / 9)
            );
            eqSlot02 = new Rect(
                0, 
                (Screen.height / 9) + 10, 
                Screen.width / 3, 
                (Screen.height / 9)
            );
            eqSlot03 = new Rect(
                0,
                 (2 * (Screen.height / 9)) + 20, 
                Screen.width / 3, 
                (Screen.height / 9)
            );
            eqSlot04 = new Rect(
                0, 
                (3 * (Screen.height / 9)) + 30, 
                Screen.width / 3, 
                (Screen.height / 9)
            );
            eqSlot05 = new Rect(
                0, 
                (4 * (Screen.height / 9)) + 40, 
                Screen.width / 3, 
                (Screen.height / 9)
            );
            // The right column starts one column width plus 20 px to the right. At 1920 wide that
            // is x = 660, and the two columns together span 640 + 20 + 640 = 1300.
            eqSlot06 = new Rect(
                (Screen.width / 3) + 20, 
                0, 
                Screen.width / 3, 
                (Screen.height / 9)
            );
            eqSlot07 = new Rect(
                (Screen.width / 3) + 20, 
                (Screen.height / 9) + 10, 
                Screen.width / 3, 
                (Screen.height / 9)
            );
            eqSlot08 = new Rect(
                (Screen.width / 3) + 20, 
                (2 * (Screen.height / 9)) + 20, 
                Screen.width / 3, 
                (Screen.height / 9)
            );
            eqSlot09 = new Rect(
                (Screen.width / 3) + 20, 
                (3 * (Screen.height / 9)) + 30, 
                Screen.width / 3, 
                (Screen.height / 9)
            );
            eqSlot10 = new Rect(
                (Screen.width / 3) + 20, 
                (4 * (Screen.height / 9)) + 40, 
                Screen.width / 3, 
                (Screen.height / 9)
            );
            // eqBack, eqBack2 and eqNext share the sixth row, at y = 650 for a 1080 px screen.
            // eqBack2 is as wide as both columns and the gap, so it must not be drawn on the same
            // page as eqBack or eqNext.
            eqBack = new Rect(
                0, 
                (5 * (Screen.height / 9)) + 50, 
                Screen.width / 3, 
                (Screen.height / 9)
            );
            eqBack2 = new Rect(
                0, 
                (5 * (Screen.height / 9)) + 50, 
                (2 * (Screen.width / 3)) + 20, 
                (Screen.height / 9)
            );
            eqNext = new Rect(
                (Screen.width / 3) + 20, 
                (5 * (Screen.height / 9)) + 50, 
                Screen.width / 3, 
                (Screen.height / 9)
            );
            // The item-page group is two columns plus the 20 px gap wide, centred by subtracting
            // one column plus 10. At 1920x1080: x = 960 - 650 = 310 and width 1300, leaving 310 px
            // on each side. y and height match the root menu.
            normalizedMenuAreaEq = new Rect(
                Screen.width / 2 - ((Screen.width / 3) + 10), 
                Screen.height / 2 - ((6 * (Screen.height / 9)) + 50) / 2,
                (2 * (Screen.width / 3)) + 20, 
                (6 * (Screen.height / 9)) + 50
            );
        }

        /// <summary>
        /// Draws the page selected by gIdPressed while gPressed is set. The page blocks are
        /// independent ifs checked in ascending page order, except that exit (1) follows inventory
        /// (2). A click that moves to a higher-numbered page therefore draws that page later in the
        /// same pass, while a move to an earlier block shows up on the next OnGUI call.
        /// </summary>
        void OnGUI() {
            if (gPressed == true) {
                // Inventory root: each category button only changes gIdPressed. Back closes the
                // overlay and restores the HUD elements hidden by SetDownState.
                if (gIdPressed == 2) {//inventory
                    GUI.skin = menuSkin;
                    GUI.BeginGroup (normalizedMenuArea);
                    // new Rect(consumablesButton) copies the rectangle computed in Update.
                    // Coordinates are relative to the group begun above, so every BeginGroup needs
                    // the EndGroup at the end of its block.
                    if (GUI.Button (new Rect (consumablesButton), string.Format("{0}", names[lang, 6]))) {
                        gIdPressed = 10;
                    }
                    if (GUI.Button (new Rect (equipmentButton), string.Format("{0}", names[lang, 7]))) {
                        gIdPressed = 20;
                    }
                    if (GUI.Button (new Rect (materialsButton), string.Format("{0}", names[lang, 8]))) {
                        gIdPressed = 30;
                    }
                    if (GUI.Button (new Rect (structuresButton), string.Format("{0}", names[lang, 9]))) {
                        gIdPressed = 40;
                    }
                    if (GUI.Button (new Rect (weaponsButton), string.Format("{0}", names[lang, 10]))) {
                        gIdPressed = 50;
                    }
                    if (GUI.Button (new Rect (backButton), string.Format("{0}", names[lang, 11]))) {
                        gPressed = false;
                        gIdPressed = 0;
                        actionButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
                        actionButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = true;
                        craftButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
                        craftButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = true;
                        inventoryButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
                        inventoryButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = true;
                        pauseButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
                        pauseButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = true;
                        mobileJoystick.GetComponent<UnityEngine.UI.Image>().enabled = true;
                        mobileJoystick_Look.GetComponent<UnityEngine.UI.Image>().enabled = true;
                    }
                    GUI.EndGroup();
                }
                // Exit menu: it reuses the third and fourth category rows for its two buttons and
                // leaves the other rows empty.
                if (gIdPressed == 1) {
                    GUI.skin = menuSkin;
                    GUI.BeginGroup (normalizedMenuArea);
                    // Saves through SaveGame before loading the MainMenu scene, so the save
                    // reflects the current state. A scene named "MainMenu" must be in the build.
                    if (GUI.Button (new Rect (materialsButton), string.Format("{0}", names[lang, 12]))) {
                        player.GetComponent<SaveGame>().Saving();
                        UnityEngine.SceneManagement.SceneManager.LoadScene("MainMenu");
                    }
                    // Resume closes the overlay and restores the HUD without saving.
                    if (GUI.Button (new Rect (structuresButton), string.Format("{0}", names[lang, 13]))) {
                        gPressed = false;
                        gIdPressed = 0;
                        actionButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
                        actionButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = true;
                        craftButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
                        craftButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = true;
                        inventoryButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
                        inventoryButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = true;
                        pauseButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
                        pauseButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = true;
                        mobileJoystick.GetComponent<UnityEngine.UI.Image>().enabled = true;
                        mobileJoystick_Look.GetComponent<UnityEngine.UI.Image>().enabled = true;
                    }
                    GUI.EndGroup();
                }
                // Consumables page 1. Each slot shows count and the item's HP percentage when the
                // count is positive, and eating removes one item and changes PlayerStats. With a
                // zero or negative count the slot shows a red label and clicking does nothing.
                if (gIdPressed == 10) {
                    GUI.skin = menuSkin;
                    GUI.BeginGroup (normalizedMenuAreaEq);
                    //consumables slot 1
                    if (playerI.seeds > 0) {
                        if (GUI.Button (new Rect (eqSlot01), string.Format("{0} ({1}) [{2}%]", names[lang, 14], (playerI.seeds), playerI.seedsHP))) {
                            playerI.seeds -= 1;
                            player.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().PlayEatingSound();
                            player.GetComponent<PlayerStats>().hunger += 3;
                        }
                    } else {
                        // The empty body makes this a label only. The button still takes the
                        // click, but no state changes.
                        if (GUI.Button (new Rect (eqSlot01), string.Format("<color=red>{0}</color>", names[lang, 14]))) {}
                    }
                    //consumables slot 2
                    if (playerI.toastedSeeds > 0) {
                        if (GUI.Button (new Rect (eqSlot02), string.Format("{0} ({1}) [{2}%]", names[lang, 15], (playerI.toastedSeeds), playerI.toastedSeedsHP))) {
                            playerI.toastedSeeds -= 1;
                            player.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().PlayEatingSound();
                            player.GetComponent<PlayerStats>().health += 1;
                            player.GetComponent<PlayerStats>().hunger += 6;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot02), string.Format("<color=red>{0}</color>", names[lang, 15]))) {}
                    }
                    //consumables slot 3
                    if (playerI.berries > 0) {
                        if (GUI.Button (new Rect (eqSlot03), string.Format("{0} ({1}) [{2}%]", names[lang, 16], (playerI.berries), playerI.berriesHP))) {
                            playerI.berries -= 1;
                            player.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().PlayEatingSound();
                            player.GetComponent<PlayerStats>().hunger += 5;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot03), string.Format("<color=red>{0}</color>", names[lang, 16]))) {}
                    }
                    //consumables slot 4
                    if (playerI.roastedBerries > 0) {
                        if (GUI.Button (new Rect (eqSlot04), string.Format("{0} ({1}) [{2}%]", names[lang, 17], (playerI.roastedBerries), playerI.roastedBerriesHP))) {
                            playerI.roastedBerries -= 1;
                            player.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().PlayEatingSound();
                            player.GetComponent<PlayerStats>().health += 2;
                            player.GetComponent<PlayerStats>().hunger += 9;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot04), string.Format("<color=red>{0}</color>", names[lang, 17]))) {}
                    }
                    //consumables slot 5
                    if (playerI.carrot > 0) {
                        if (GUI.Button (new Rect (eqSlot05), string.Format("{0} ({1}) [{2}%]", names[lang, 0], (playerI.carrot), playerI.carrotHP))) {
                            playerI.carrot -= 1;
                            player.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().PlayEatingSound();
                            player.GetComponent<PlayerStats>().hunger += 8;
                            player.GetComponent<PlayerStats>().sanity += 6;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot05), string.Format("<color=red>{0}</color>", names[lang, 0]))) {}
                    }
                    //consumables slot 6
                    if (playerI.roastedCarrot > 0) {
                        if (GUI.Button (new Rect (eqSlot06), string.Format("{0} ({1}) [{2}%]", names[lang, 18], (playerI.roastedCarrot), playerI.roastedCarrotHP))) {
                            playerI.roastedCarrot -= 1;
                            player.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().PlayEatingSound();
                            player.GetComponent<PlayerStats>().hunger += 12;
                            player.GetComponent<PlayerStats>().health += 6;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot06), string.Format("<color=red>{0}</color>", names[lang, 18]))) {}
                    }
                    //consumables slot 7
                    if (playerI.potato > 0) {
                        if (GUI.Button (new Rect (eqSlot07), string.Format("{0} ({1}) [{2}%]", names[lang, 1], (playerI.potato), playerI.potatoHP))) {
                            playerI.potato -= 1;
                            player.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().PlayEatingSound();
                            player.GetComponent<PlayerStats>().hunger += 7;
                            player.GetComponent<PlayerStats>().sanity += 5;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot07), string.Format("<color=red>{0}</color>", names[lang, 1]))) {}
                    }
                    //consumables slot 8
                    if (playerI.cookedPotato > 0) {
                        if (GUI.Button (new Rect (eqSlot08), string.Format("{0} ({1}) [{2}%]", names[lang, 52], (playerI.cookedPotato), playerI.cookedPotatoHP))) {
                            playerI.cookedPotato -= 1;
                            player.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().PlayEatingSound();
                            player.GetComponent<PlayerStats>().health += 5;
                            player.GetComponent<PlayerStats>().hunger += 13;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot08), string.Format("<color=red>{0}</color>", names[lang, 52]))) {}
                    }
                    //consumables slot 9
                    if (playerI.rawFish > 0) {
                        if (GUI.Button (new Rect (eqSlot09), string.Format("{0} ({1}) [{2}%]", names[lang, 4], (playerI.rawFish), playerI.rawFishHP))) {
                            playerI.rawFish -= 1;
                            player.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().PlayEatingSound();
                            player.GetComponent<PlayerStats>().hunger += 16;
                            player.GetComponent<PlayerStats>().sanity += 9;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot09), string.Format("<color=red>{0}</color>", names[lang, 4]))) {}
                    }
                    //consumables slot 10
                    if (playerI.cookedFish > 0) {
                        if (GUI.Button (new Rect (eqSlot10), string.Format("{0} ({1}) [{2}%]", names[lang, 19], (playerI.cookedFish), playerI.cookedFishHP))) {
                            playerI.cookedFish -= 1;
                            player.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().PlayEatingSound();
                            player.GetComponent<PlayerStats>().health += 6;
                            player.GetComponent<PlayerStats>().hunger += 16;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot10), string.Format("<color=red>{0}</color>", names[lang, 19]))) {}
                    }
                    //slots back
                    if (GUI.Button (new Rect (eqBack), string.Format("{0}", names[lang, 11]))) {
                        gIdPressed = 2;
                    }
                    if (GUI.Button (new Rect (eqNext), ">>>")) {
                        gIdPressed = 11;
                    }
                    GUI.EndGroup();
                }
                // Consumables page 2, reached only from page 10. Its single full-width back button
                // returns to page 10, not to the inventory root.
                if (gIdPressed == 11) {
                    GUI.skin = menuSkin;
                    GUI.BeginGroup (normalizedMenuAreaEq);
                    //consumables slot 1
                    if (playerI.rawRabbit > 0) {
                        // Raw rabbit: +5 hunger. Cooked rabbit gives +1 health +14 hunger, raw
                        // meat +2 health +8 hunger, cooked meat +8 health +14 hunger.
                        if (GUI.Button (new Rect (eqSlot01), string.Format("{0} ({1}) [{2}%]", names[lang, 20], (playerI.rawRabbit), playerI.rawRabbitHP))) {
                            playerI.rawRabbit -= 1;
                            player.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().PlayEatingSound();
                            player.GetComponent<PlayerStats>().hunger += 5;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot01), string.Format("<color=red>{0}</color>", names[lang, 20]))) {}
                    }
                    //consumables slot 2
                    if (playerI.cookedRabbit > 0) {
                        if (GUI.Button (new Rect (eqSlot02), string.Format("{0} ({1}) [{2}%]", names[lang, 21], (playerI.cookedRabbit), playerI.cookedRabbitHP))) {
                            playerI.cookedRabbit -= 1;
                            player.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().PlayEatingSound();
                            player.GetComponent<PlayerStats>().health += 1;
                            player.GetComponent<PlayerStats>().hunger += 14;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot02), string.Format("<color=red>{0}</color>", names[lang, 21]))) {}
                    }
                    //consumables slot 3
                    if (playerI.rawMeat > 0) {
                        if (GUI.Button (new Rect (eqSlot03), string.Format("{0} ({1}) [{2}%]", names[lang, 22], (playerI.rawMeat), playerI.rawMeatHP))) {
                            playerI.rawMeat -= 1;
                            player.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().PlayEatingSound();
                            player.GetComponent<PlayerStats>().health += 2;
                            player.GetComponent<PlayerStats>().hunger += 8;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot03), string.Format("<color=red>{0}</color>", names[lang, 22]))) {}
                    }
                    //consumables slot 4
                    if (playerI.cookedMeat > 0) {
                        if (GUI.Button (new Rect (eqSlot04), string.Format("{0} ({1}) [{2}%]", names[lang, 23], (playerI.cookedMeat), playerI.cookedMeatHP))) {
                            playerI.cookedMeat -= 1;
                            player.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().PlayEatingSound();
                            player.GetComponent<PlayerStats>().health += 8;
                            player.GetComponent<PlayerStats>().hunger += 14;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot04), string.Format("<color=red>{0}</color>", names[lang, 23]))) {}
                    }
                    //consumables slot 5
                    if (playerI.monsterMeat > 0) {
                        if (GUI.Button (new Rect (eqSlot05), string.Format("{0} ({1}) [{2}%]", names[lang, 24], (playerI.monsterMeat), playerI.monsterMeatHP))) {
                            playerI.monsterMeat -= 1;
                            player.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().PlayEatingSound();
                            // Monster meat lowers health by 30 and sanity by 12 while giving 8
                            // hunger. No health check is made first, so this can take health below
                            // zero unless PlayerStats limits it.
                            player.GetComponent<PlayerStats>().health -= 30;
                            player.GetComponent<PlayerStats>().hunger += 8;
                            player.GetComponent<PlayerStats>().sanity -= 12;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot05), string.Format("<color=red>{0}</color>", names[lang, 24]))) {}
                    }
                    //consumables slot 6
                    if (playerI.cookedMonsterMeat > 0) {
                        if (GUI.Button (new Rect (eqSlot06), string.Format("{0} ({1}) [{2}%]", names[lang, 25], (playerI.cookedMonsterMeat), playerI.cookedMonsterMeatHP))) {
                            playerI.cookedMonsterMeat -= 1;
                            player.GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().PlayEatingSound();
                            // Cooked monster meat doubles the health and sanity losses of the raw
                            // version, to 60 and 24, but gives 80 hunger against 8.
                            player.GetComponent<PlayerStats>().health -= 60;
                            player.GetComponent<PlayerStats>().hunger += 80;
                            player.GetComponent<PlayerStats>().sanity -= 24;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot06), string.Format("<color=red>{0}</color>", names[lang, 25]))) {}
                    }
                    //slots back
                    if (GUI.Button (new Rect (eqBack2), "<<<")) {
                        gIdPressed = 10;
                    }
                    GUI.EndGroup();
                }
                // Equipment page. Each item counts as owned only when its counter is exactly 1. A
                // green label marks the item worn in its slot; clicking it sets the slot to 0, and
                // clicking an unworn owned item puts it on.
                if (gIdPressed == 20) {
                    GUI.skin = menuSkin;
                    GUI.BeginGroup (normalizedMenuAreaEq);
                    //equipment slot 1
                    if (playerI.strawHat == 1) {
                        if (playerE.head == 1) {
                            if (GUI.Button (new Rect (eqSlot01), string.Format("<color=green>{0} [{1}%]</color>", names[lang, 26], playerI.strawHatHP))) {
                                playerE.head = 0;
                            }
                        } else {
                            if (GUI.Button (new Rect (eqSlot01), string.Format("{0} [{1}%]", names[lang, 26], playerI.strawHatHP))) {
                                playerE.head = 1;
                            }
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot01), string.Format("<color=red>{0}</color>", names[lang, 26]))) {}
                    }
                    //equipment slot 2
                    if (playerI.minerHat == 1) {
                        if (playerE.head == 2) {
                            if (GUI.Button (new Rect (eqSlot02), string.Format("<color=green>{0} [{1}%]</color>", names[lang, 27], playerI.minerHatHP))) {
                                playerE.head = 0;
                            }
                        } else {
                            if (GUI.Button (new Rect (eqSlot02), string.Format("{0} [{1}%]", names[lang, 27], playerI.minerHatHP))) {
                                playerE.head = 2;
                            }
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot02), string.Format("<color=red>{0}</color>", names[lang, 27]))) {}
                    }
                    //equipment slot 3
                    if (playerI.helmetKnight == 1) {
                        if (playerE.head == 3) {
                            if (GUI.Button (new Rect (eqSlot03), string.Format("<color=green>{0} [{1}%]</color>", names[lang, 28], playerI.helmetKnightHP))) {
                                playerE.head = 0;
                            }
                        } else {
                            if (GUI.Button (new Rect (eqSlot03), string.Format("{0} [{1}%]", names[lang, 28], playerI.helmetKnightHP))) {
                                playerE.head = 3;
                            }
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot03), string.Format("<color=red>{0}</color>", names[lang, 28]))) {}
                    }
                    //equipment slot 4
                    if (playerI.grassSuit == 1) {
                        if (playerE.chest == 1) {
                            if (GUI.Button (new Rect (eqSlot04), string.Format("<color=green>{0} [{1}%]</color>", names[lang, 29], playerI.grassSuitHP))) {
                                playerE.chest = 0;
                            }
                        } else {
                            if (GUI.Button (new Rect (eqSlot04), string.Format("{0} [{1}%]", names[lang, 29], playerI.grassSuitHP))) {
                                playerE.chest = 1;
                            }
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot04), string.Format("<color=red>{0}</color>", names[lang, 29]))) {}
                    }
                    //equipment slot 5
                    if (playerI.logSuit == 1) {
                        if (playerE.chest == 2) {
                            if (GUI.Button (new Rect (eqSlot05), string.Format("<color=green>{0} [{1}%]</color>", names[lang, 30], playerI.logSuitHP))) {
                                playerE.chest = 0;
                            }
                        } else {
                            if (GUI.Button (new Rect (eqSlot05), string.Format("{0} [{1}%]", names[lang, 30], playerI.logSuitHP))) {
                                playerE.chest = 2;
                            }
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot05), string.Format("<color=red>{0}</color>", names[lang, 30]))) {}
                    }
                    //equipment slot 6
                    if (playerI.breastplate == 1) {
                        if (playerE.chest == 3) {
                            if (GUI.Button (new Rect (eqSlot06), string.Format("<color=green>{0} [{1}%]</color>", names[lang, 31], playerI.breastplateHP))) {
                                playerE.chest = 0;
                            }
                        } else {
                            if (GUI.Button (new Rect (eqSlot06), string.Format("{0} [{1}%]", names[lang, 31], playerI.breastplateHP))) {
                                playerE.chest = 3;
                            }
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot06), string.Format("<color=red>{0}</color>", names[lang, 31]))) {}
                    }
                    //slots back
                    if (GUI.Button (new Rect (eqBack2), string.Format("{0}", names[lang, 11]))) {
                        gIdPressed = 2;
                    }
                    GUI.EndGroup();
                }
                // Materials page 1. Flammable items act only while playerSR.whatCan is 1. A click
                // then sets playerSR.action, calls fuel with the item's amount and removes one
                // item. With any other whatCan value the click is ignored and nothing is used up.
                if (gIdPressed == 30) {
                    GUI.skin = menuSkin;
                    GUI.BeginGroup (normalizedMenuAreaEq);
                    //materials slot 1
                    if (playerI.leaves > 0) {
                        if (GUI.Button (new Rect (eqSlot01), string.Format("{0} ({1})", names[lang, 32], playerI.leaves))) {
                            if (playerSR.whatCan == 1) {
                                playerSR.action = true;
                                // Fuel per item: leaves 5, cut grass 6, twigs 6, log 10, stick 6,
                                // cloth 15, rope 8, and boards 15 on page 31.
                                playerSR.fuel(5);
                                playerI.leaves -= 1;
                            }
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot01), string.Format("<color=red>{0}</color>", names[lang, 32]))) {}
                    }
                    //materials slot 2
                    if (playerI.cutGrass > 0) {
                        if (GUI.Button (new Rect (eqSlot02), string.Format("{0} ({1})", names[lang, 33], playerI.cutGrass))) {
                            if (playerSR.whatCan == 1) {
                                playerSR.action = true;
                                playerSR.fuel(6);
                                playerI.cutGrass -= 1;
                            }
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot02), string.Format("<color=red>{0}</color>", names[lang, 33]))) {}
                    }
                    //materials slot 3
                    if (playerI.twigs > 0) {
                        if (GUI.Button (new Rect (eqSlot03), string.Format("{0} ({1})", names[lang, 34], playerI.twigs))) {
                            if (playerSR.whatCan == 1) {
                                playerSR.action = true;
                                playerSR.fuel(6);
                                playerI.twigs -= 1;
                            }
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot03), string.Format("<color=red>{0}</color>", names[lang, 34]))) {}
                    }
                    //materials slot 4
                    if (playerI.flint > 0) {
                        // Flint, rocks and gold nuggets are display-only here. Their buttons do
                        // nothing even when owned, and they are used up only by crafting recipes.
                        if (GUI.Button (new Rect (eqSlot04), string.Format("{0} ({1})", names[lang, 35], playerI.flint))) {}
                    } else {
                        if (GUI.Button (new Rect (eqSlot04), string.Format("<color=red>{0}</color>", names[lang, 35]))) {}
                    }
                    //materials slot 5
                    if (playerI.rocks > 0) {
                        if (GUI.Button (new Rect (eqSlot05), string.Format("{0} ({1})", names[lang, 36], playerI.rocks))) {}
                    } else {
                        if (GUI.Button (new Rect (eqSlot05), string.Format("<color=red>{0}</color>", names[lang, 36]))) {}
                    }
                    //materials slot 6
                    if (playerI.goldNugget > 0) {
                        if (GUI.Button (new Rect (eqSlot06), string.Format("{0} ({1})", names[lang, 37], playerI.goldNugget))) {}
                    } else {
                        if (GUI.Button (new Rect (eqSlot06), string.Format("<color=red>{0}</color>", names[lang, 37]))) {}
                    }
                    //materials slot 7
                    if (playerI.log > 0) {
                        if (GUI.Button (new Rect (eqSlot07), string.Format("{0} ({1})", names[lang, 38], playerI.log))) {
                            if (playerSR.whatCan == 1) {
                                playerSR.action = true;
                                playerSR.fuel(10);
                                playerI.log -= 1;
                            }
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot07), string.Format("<color=red>{0}</color>", names[lang, 38]))) {}
                    }
                    //materials slot 8
                    if (playerI.stick > 0) {
                        if (GUI.Button (new Rect (eqSlot08), string.Format("{0} ({1})", names[lang, 39], playerI.stick))) {
                            if (playerSR.whatCan == 1) {
                                playerSR.action = true;
                                playerSR.fuel(6);
                                playerI.stick -= 1;
                            }
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot08), string.Format("<color=red>{0}</color>", names[lang, 39]))) {}
                    }
                    //materials slot 9
                    if (playerI.cloth > 0) {
                        if (GUI.Button (new Rect (eqSlot09), string.Format("{0} ({1})", names[lang, 40], playerI.cloth))) {
                            if (playerSR.whatCan == 1) {
                                playerSR.action = true;
                                playerSR.fuel(15);
                                playerI.cloth -= 1;
                            }
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot09), string.Format("<color=red>{0}</color>", names[lang, 40]))) {}
                    }
                    //materials slot 10
                    if (playerI.rope > 0) {
                        if (GUI.Button (new Rect (eqSlot10), string.Format("{0} ({1})", names[lang, 41], playerI.rope))) {
                            if (playerSR.whatCan == 1) {
                                playerSR.action = true;
                                playerSR.fuel(8);
                                playerI.rope -= 1;
                            }
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot10), string.Format("<color=red>{0}</color>", names[lang, 41]))) {}
                    }
                    //slots back
                    if (GUI.Button (new Rect (eqBack), string.Format("{0}", names[lang, 11]))) {
                        gIdPressed = 2;
                    }
                    if (GUI.Button (new Rect (eqNext), ">>>")) {
                        gIdPressed = 31;
                    }
                    GUI.EndGroup();
                }
                // Materials page 2 holds only boards. Its full-width back button returns to page
                // 30.
                if (gIdPressed == 31) {
                    GUI.skin = menuSkin;
                    GUI.BeginGroup (normalizedMenuAreaEq);
                    //materials slot 1
                    if (playerI.boards > 0) {
                        if (GUI.Button (new Rect (eqSlot01), string.Format("{0} ({1})", names[lang, 42], playerI.boards))) {
                            if (playerSR.whatCan == 1) {
                                playerSR.action = true;
                                playerSR.fuel(15);
                                playerI.boards -= 1;
                            }
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot01), string.Format("<color=red>{0}</color>", names[lang, 42]))) {}
                    }
                    //slots back
                    if (GUI.Button (new Rect (eqBack2), "<<<")) {
                        gIdPressed = 30;
                    }
                    GUI.EndGroup();
                }
                // Structures page. Choosing an owned structure closes the overlay, restores the
                // HUD and toggles the matching build flag on playerB. The flag is read on the next
                // Action press in SetDownState. Nothing is taken from the inventory here.
                if (gIdPressed == 40) {
                    GUI.skin = menuSkin;
                    GUI.BeginGroup (normalizedMenuAreaEq);
                    //structures slot 1
                    if (playerI.sapling > 0) {
                        if (GUI.Button (new Rect (eqSlot01), string.Format("{0} ({1})", names[lang, 43], playerI.sapling))) {
                            gPressed = false;
                            gIdPressed = 0;
                            actionButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
                            actionButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = true;
                            craftButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
                            craftButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = true;
                            inventoryButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
                            inventoryButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = true;
                            pauseButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
                            pauseButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = true;
                            mobileJoystick.GetComponent<UnityEngine.UI.Image>().enabled = true;
                            mobileJoystick_Look.GetComponent<UnityEngine.UI.Image>().enabled = true;
                            // The flag toggles, so choosing the same structure twice before
                            // pressing Action cancels it. Choosing a different structure sets its
                            // own flag and leaves any other flag set.
                            if (playerB.buildSapling == false) {
                                playerB.buildSapling = true;
                            } else {
                                playerB.buildSapling = false;
                            }
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot01), string.Format("<color=red>{0}</color>", names[lang, 43]))) {}
                    }
                    //structures slot 2
                    if (playerI.campfire > 0) {
                        if (GUI.Button (new Rect (eqSlot02), string.Format("{0} ({1})", names[lang, 44], playerI.campfire))) {
                            gPressed = false;
                            gIdPressed = 0;
                            actionButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
                            actionButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = true;
                            craftButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
                            craftButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = true;
                            inventoryButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
                            inventoryButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = true;
                            pauseButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
                            pauseButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = true;
                            mobileJoystick.GetComponent<UnityEngine.UI.Image>().enabled = true;
                            mobileJoystick_Look.GetComponent<UnityEngine.UI.Image>().enabled = true;
                            if (playerB.buildCampfire == false) {
                                playerB.buildCampfire = true;
                            } else {
                                playerB.buildCampfire = false;
                            }
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot02), string.Format("<color=red>{0}</color>", names[lang, 44]))) {}
                    }
                    //structures slot 3
                    if (playerI.standingTorch > 0) {
                        if (GUI.Button (new Rect (eqSlot03), string.Format("{0} ({1})", names[lang, 45], playerI.standingTorch))) {
                            gPressed = false;
                            gIdPressed = 0;
                            actionButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
                            actionButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = true;
                            craftButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
                            craftButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = true;
                            inventoryButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
                            inventoryButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = true;
                            pauseButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
                            pauseButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = true;
                            mobileJoystick.GetComponent<UnityEngine.UI.Image>().enabled = true;
                            mobileJoystick_Look.GetComponent<UnityEngine.UI.Image>().enabled = true;
                            if (playerB.buildStandingTorch == false) {
                                playerB.buildStandingTorch = true;
                            } else {
                                playerB.buildStandingTorch = false;
                            }
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot03), string.Format("<color=red>{0}</color>", names[lang, 45]))) {}
                    }
                    //slots back
                    if (GUI.Button (new Rect (eqBack2), string.Format("{0}", names[lang, 11]))) {
                        gIdPressed = 2;
                    }
                    GUI.EndGroup();
                }
                // Weapons page. Ownership, green highlighting and the equip or unequip toggle work
                // as on the equipment page, but write playerE.hand using codes 1 to 6 in slot
                // order. These are the codes the Action branch tests.
                if (gIdPressed == 50) {
                    GUI.skin = menuSkin;
                    GUI.BeginGroup (normalizedMenuAreaEq);
                    //weapons slot 1
                    if (playerI.axe == 1) {
                        if (playerE.hand == 1) {
                            if (GUI.Button (new Rect (eqSlot01), string.Format("<color=green>{0} [{1}%]</color>", names[lang, 46], playerI.axeHP))) {
                                playerE.hand = 0;
                            }
                        } else {
                            if (GUI.Button (new Rect (eqSlot01), string.Format("{0} [{1}%]", names[lang, 46], playerI.axeHP))) {
                                playerE.hand = 1;
                                // The hint texts on this page are fixed strings, not entries in
                                // names, so they appear in the same words whatever lang is.
                                playerPI.updateInfo("The Axe can be used to chop down Trees.", 3f);
                            }
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot01), string.Format("<color=red>{0}</color>", names[lang, 46]))) {}
                    }
                    //weapons slot 2
                    if (playerI.machete == 1) {
                        if (playerE.hand == 2) {
                            if (GUI.Button (new Rect (eqSlot02), string.Format("<color=green>{0} [{1}%]</color>", names[lang, 47], playerI.macheteHP))) {
                                playerE.hand = 0;
                            }
                        } else {
                            if (GUI.Button (new Rect (eqSlot02), string.Format("{0} [{1}%]", names[lang, 47], playerI.macheteHP))) {
                                playerE.hand = 2;
                                // Range(0, 2) returns 0 or 1 with equal odds, so each of the two
                                // machete hints is shown half the time.
                                int r = UnityEngine.Random.Range(0,2);
                                if (r == 1) {
                                    playerPI.updateInfo("The Machete can be used to hack down Bushes.", 3f);
                                } else {
                                    playerPI.updateInfo("The Machete can be used on the ground.", 3f);
                                }
                            }
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot02), string.Format("<color=red>{0}</color>", names[lang, 47]))) {}
                    }
                    //weapons slot 3
                    if (playerI.pickaxe == 1) {
                        if (playerE.hand == 3) {
                            if (GUI.Button (new Rect (eqSlot03), string.Format("<color=green>{0} [{1}%]</color>", names[lang, 48], playerI.pickaxeHP))) {
                                playerE.hand = 0;
                            }
                        } else {
                            if (GUI.Button (new Rect (eqSlot03), string.Format("{0} [{1}%]", names[lang, 48], playerI.pickaxeHP))) {
                                playerE.hand = 3;
                                playerPI.updateInfo("The Pickaxe can be used to mine Rocks.", 3f);
                            }
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot03), string.Format("<color=red>{0}</color>", names[lang, 48]))) {}
                    }
                    //weapons slot 4
                    if (playerI.hammer == 1) {
                        if (playerE.hand == 4) {
                            if (GUI.Button (new Rect (eqSlot04), string.Format("<color=green>{0} [{1}%]</color>", names[lang, 49], playerI.hammerHP))) {
                                playerE.hand = 0;
                            }
                        } else {
                            if (GUI.Button (new Rect (eqSlot04), string.Format("{0} [{1}%]", names[lang, 49], playerI.hammerHP))) {
                                playerE.hand = 4;
                                playerPI.updateInfo("The Hammer can be used to demolish Structures.", 3f);
                            }
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot04), string.Format("<color=red>{0}</color>", names[lang, 49]))) {}
                    }
                    //weapons slot 5
                    if (playerI.spear == 1) {
                        if (playerE.hand == 5) {
                            if (GUI.Button (new Rect (eqSlot05), string.Format("<color=green>{0} [{1}%]</color>", names[lang, 50], playerI.spearHP))) {
                                playerE.hand = 0;
                            }
                        } else {
                            if (GUI.Button (new Rect (eqSlot05), string.Format("{0} [{1}%]", names[lang, 50], playerI.spearHP))) {
                                playerE.hand = 5;
                            }
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot05), string.Format("<color=red>{0}</color>", names[lang, 50]))) {}
                    }
                    //weapons slot 6
                    if (playerI.torch == 1) {
                        if (playerE.hand == 6) {
                            if (GUI.Button (new Rect (eqSlot06), string.Format("<color=green>{0} [{1}%]</color>", names[lang, 51], playerI.torchHP))) {
                                playerE.hand = 0;
                            }
                        } else {
                            if (GUI.Button (new Rect (eqSlot06), string.Format("{0} [{1}%]", names[lang, 51], playerI.torchHP))) {
                                playerE.hand = 6;
                            }
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot06), string.Format("<color=red>{0}</color>", names[lang, 51]))) {}
                    }
                    //slots back
                    if (GUI.Button (new Rect (eqBack2), string.Format("{0}", names[lang, 11]))) {
                        gIdPressed = 2;
                    }
                    GUI.EndGroup();
                }
            //crafting
                if (gIdPressed == 100) {
                    GUI.skin = menuSkin;
                    GUI.BeginGroup (normalizedMenuArea);
                    if (GUI.Button (new Rect (consumablesButton), string.Format("{0}", names[lang, 6]))) {
                        gIdPressed = 110;
                    }
                    if (GUI.Button (new Rect (equipmentButton), string.Format("{0}", names[lang, 7]))) {
                        gIdPressed = 120;
                    }
                    if (GUI.Button (new Rect (materialsButton), string.Format("{0}", names[lang, 8]))) {
                        gIdPressed = 130;
                    }
                    if (GUI.Button (new Rect (structuresButton), string.Format("{0}", names[lang, 9]))) {
                        gIdPressed = 140;
                    }
                    if (GUI.Button (new Rect (weaponsButton), string.Format("{0}", names[lang, 10]))) {
                        gIdPressed = 150;
                    }
                    if (GUI.Button (new Rect (backButton), string.Format("{0}", names[lang, 11]))) {
                        gPressed = false;
                        gIdPressed = 0;
                        actionButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
                        actionButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = true;
                        craftButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
                        craftButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = true;
                        inventoryButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
                        inventoryButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = true;
                        pauseButton.GetComponent<UnityEngine.UI.Image>().enabled = true;
                        pauseButton.GetComponentInChildren<UnityEngine.UI.Text>().enabled = true;
                        mobileJoystick.GetComponent<UnityEngine.UI.Image>().enabled = true;
                        mobileJoystick_Look.GetComponent<UnityEngine.UI.Image>().enabled = true;
                    }
                    GUI.EndGroup();
                }
                // Cooking page. Each recipe turns one raw item into one cooked item, and only
                // while PlayerStats.inLight is true. Every cooked item has a cap it must stay
                // under: toasted seeds 60, roasted berries 30, roasted carrot 20, cooked potato
                // 20, cooked fish 10, cooked rabbit 5, cooked meat 15, cooked monster meat 15.
                if (gIdPressed == 110) {
                    GUI.skin = menuSkin;
                    GUI.BeginGroup (normalizedMenuAreaEq);
                    //consumables slot 1
                    if (playerI.toastedSeeds < 60 && playerI.seeds >= 1 && player.GetComponent<PlayerStats>().inLight) {
                        if (GUI.Button (new Rect (eqSlot01), string.Format("{0} [1x {1}]", names[lang, 53], names[lang, 3]))) {
                            playerI.seeds -= 1;
                            // When the last raw item is used, its HP field is reset to 100. The
                            // percentage shown for the next stack picked up then starts from 100.
                            if (playerI.seeds == 0) {playerI.seedsHP = 100;}
                            playerI.toastedSeeds += 1;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot01), string.Format("<color=red>{0} [1x {1}]</color>", names[lang, 53], names[lang, 3]))) {}
                    }
                    //consumables slot 2
                    if (playerI.roastedBerries < 30 && playerI.berries >= 1 && player.GetComponent<PlayerStats>().inLight) {
                        if (GUI.Button (new Rect (eqSlot02), string.Format("{0} [1x {1}]", names[lang, 17], names[lang, 16]))) {
                            playerI.berries -= 1;
                            if (playerI.berries == 0) {playerI.berriesHP = 100;}
                            playerI.roastedBerries += 1;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot02), string.Format("<color=red>{0} [1x {1}]</color>", names[lang, 17], names[lang, 16]))) {}
                    }
                    //consumables slot 3
                    if (playerI.roastedCarrot < 20 && playerI.carrot >= 1 && player.GetComponent<PlayerStats>().inLight) {
                        if (GUI.Button (new Rect (eqSlot03), string.Format("{0} [1x {1}]", names[lang, 18], names[lang, 0]))) {
                            playerI.carrot -= 1;
                            if (playerI.carrot == 0) {playerI.carrotHP = 100;}
                            playerI.roastedCarrot += 1;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot03), string.Format("<color=red>{0} [1x {1}]</color>", names[lang, 18], names[lang, 0]))) {}
                    }
                    //consumables slot 4
                    if (playerI.cookedPotato < 20 && playerI.potato >= 1 && player.GetComponent<PlayerStats>().inLight) {
                        if (GUI.Button (new Rect (eqSlot04), string.Format("{0} [1x {1}]", names[lang, 52], names[lang, 1]))) {
                            playerI.potato -= 1;
                            if (playerI.potato == 0) {playerI.potatoHP = 100;}
                            playerI.cookedPotato += 1;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot04), string.Format("<color=red>{0} [1x {1}]</color>", names[lang, 52], names[lang, 1]))) {}
                    }
                    //consumables slot 5
                    if (playerI.cookedFish < 10 && playerI.rawFish >= 1 && player.GetComponent<PlayerStats>().inLight) {
                        if (GUI.Button (new Rect (eqSlot05), string.Format("{0} [1x {1}]", names[lang, 19], names[lang, 4]))) {
                            playerI.rawFish -= 1;
                            if (playerI.rawFish == 0) {playerI.rawFishHP = 100;}
                            playerI.cookedFish += 1;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot05), string.Format("<color=red>{0} [1x {1}]</color>", names[lang, 19], names[lang, 4]))) {}
                    }
                    //consumables slot 6
                    if (playerI.cookedRabbit < 5 && playerI.rawRabbit >= 1 && player.GetComponent<PlayerStats>().inLight) {
                        if (GUI.Button (new Rect (eqSlot06), string.Format("{0} [1x {1}]", names[lang, 21], names[lang, 20]))) {
                            playerI.rawRabbit -= 1;
                            if (playerI.rawRabbit == 0) {playerI.rawRabbitHP = 100;}
                            playerI.cookedRabbit += 1;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot06), string.Format("<color=red>{0} [1x {1}]</color>", names[lang, 21], names[lang, 20]))) {}
                    }
                    //consumables slot 7
                    if (playerI.cookedMeat < 15 && playerI.rawMeat >= 1 && player.GetComponent<PlayerStats>().inLight) {
                        if (GUI.Button (new Rect (eqSlot07), string.Format("{0} [1x {1}]", names[lang, 23], names[lang, 22]))) {
                            playerI.rawMeat -= 1;
                            if (playerI.rawMeat == 0) {playerI.rawMeatHP = 100;}
                            playerI.cookedMeat += 1;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot07), string.Format("<color=red>{0} [1x {1}]</color>", names[lang, 23], names[lang, 22]))) {}
                    }
                    //consumables slot 8
                    if (playerI.cookedMonsterMeat < 15 && playerI.monsterMeat >= 1 && player.GetComponent<PlayerStats>().inLight) {
                        if (GUI.Button (new Rect (eqSlot08), string.Format("{0} [1x {1}]", names[lang, 25], names[lang, 24]))) {
                            playerI.monsterMeat -= 1;
                            if (playerI.monsterMeat == 0) {playerI.monsterMeatHP = 100;}
                            playerI.cookedMonsterMeat += 1;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot08), string.Format("<color=red>{0} [1x {1}]</color>", names[lang, 25], names[lang, 24]))) {}
                    }
                    //slots back
                    if (GUI.Button (new Rect (eqBack2), string.Format("{0}", names[lang, 11]))) {
                        gIdPressed = 100;
                    }
                    GUI.EndGroup();
                }
                // Equipment crafting page. Every recipe needs the item not yet owned, with its
                // counter below 1, and takes its exact ingredient counts. Straw hat: 2 rope, 8 cut
                // grass, 14 leaves. Knight helmet: 4 rope, 6 cloth, 12 gold. Grass suit: 4 rope, 8
                // cut grass, 14 leaves. Log suit: 6 rope, 8 boards. Breastplate: 8 rope, 12 cloth,
                // 22 gold.
                if (gIdPressed == 120) {
                    GUI.skin = menuSkin;
                    GUI.BeginGroup (normalizedMenuAreaEq);
                    //equipment slot 1
                    if (playerI.strawHat < 1 && playerI.rope >= 2 && playerI.cutGrass >= 8 && playerI.leaves >= 14) {
                        if (GUI.Button (new Rect (eqSlot01), string.Format("{0} [2x {1}, 8x {2}, 14x {3}]", names[lang, 26], names[lang, 41], names[lang, 33], names[lang, 32]))) {
                            playerI.rope -= 2;
                            playerI.cutGrass -= 8;
                            playerI.leaves -= 14;
                            playerI.strawHat += 1;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot01), string.Format("<color=red>{0} [2x {1}, 8x {2}, 14x {3}]</color>", names[lang, 26], names[lang, 41], names[lang, 33], names[lang, 32]))) {}
                    }
                    //equipment slot 2
                    if (playerI.minerHat < 1 && playerI.strawHat >= 1 && playerI.rope >= 1 && playerI.torch >= 1 && playerI.goldNugget >= 2) {
                        if (GUI.Button (new Rect (eqSlot02), string.Format("{0} [1x {1}, 1x {2}, 1x {3}, 2x {4}]", names[lang, 27], names[lang, 26], names[lang, 41], names[lang, 51], names[lang, 37]))) {
                            playerI.strawHat -= 1;
                            // If the straw hat or torch being used up is worn or held, its slot is
                            // cleared first. The head and hand codes then never point at an item
                            // whose counter is now 0.
                            if (playerE.head == 1) {
                                playerE.head = 0;
                            }
                            playerI.rope -= 1;
                            playerI.torch -= 1;
                            if (playerE.hand == 6) {
                                playerE.hand = 0;
                            }
                            playerI.goldNugget -= 2;
                            playerI.minerHat += 1;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot02), string.Format("<color=red>{0} [1x {1}, 1x {2}, 1x {3}, 2x {4}]</color>", names[lang, 27], names[lang, 26], names[lang, 41], names[lang, 51], names[lang, 37]))) {}
                    }
                    //equipment slot 3
                    if (playerI.helmetKnight < 1 && playerI.rope >= 4 && playerI.cloth >= 6 && playerI.goldNugget >= 12) {
                        if (GUI.Button (new Rect (eqSlot03), string.Format("{0} [4x {1}, 6x {2}, 12x {3}]", names[lang, 28], names[lang, 41], names[lang, 40], names[lang, 37]))) {
                            playerI.rope -= 4;
                            playerI.cloth -= 6;
                            playerI.goldNugget -= 12;
                            playerI.helmetKnight += 1;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot03), string.Format("<color=red>{0} [4x {1}, 6x {2}, 12x {3}]</color>", names[lang, 28], names[lang, 41], names[lang, 40], names[lang, 37]))) {}
                    }
                    //equipment slot 4
                    if (playerI.grassSuit < 1 && playerI.rope >= 4 && playerI.cutGrass >= 8 && playerI.leaves >= 14) {
                        if (GUI.Button (new Rect (eqSlot04), string.Format("{0} [4x {1}, 8x {2}, 14x {3}]", names[lang, 29], names[lang, 41], names[lang, 33], names[lang, 32]))) {
                            playerI.rope -= 4;
                            playerI.cutGrass -= 8;
                            playerI.leaves -= 14;
                            playerI.grassSuit += 1;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot04), string.Format("<color=red>{0} [4x {1}, 8x {2}, 14x {3}]</color>", names[lang, 29], names[lang, 41], names[lang, 33], names[lang, 32]))) {}
                    }
                    //equipment slot 5
                    if (playerI.logSuit < 1 && playerI.rope >= 6 && playerI.boards >= 8) {
                        if (GUI.Button (new Rect (eqSlot05), string.Format("{0} [6x {1}, 8x {2}]", names[lang, 30], names[lang, 41], names[lang, 42]))) {
                            playerI.rope -= 6;
                            playerI.boards -= 8;
                            playerI.logSuit += 1;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot05), string.Format("<color=red>{0} [6x {1}, 8x {2}]</color>", names[lang, 30], names[lang, 41], names[lang, 42]))) {}
                    }
                    //equipment slot 6
                    if (playerI.breastplate < 1 && playerI.rope >= 8 && playerI.cloth >= 12 && playerI.goldNugget >= 22) {
                        if (GUI.Button (new Rect (eqSlot06), string.Format("{0} [8x {1}, 12x {2}, 22x {3}]", names[lang, 31], names[lang, 41], names[lang, 40], names[lang, 37]))) {
                            playerI.rope -= 8;
                            playerI.cloth -= 12;
                            playerI.goldNugget -= 22;
                            playerI.breastplate += 1;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot06), string.Format("<color=red>{0} [8x {1}, 12x {2}, 22x {3}]</color>", names[lang, 31], names[lang, 41], names[lang, 40], names[lang, 37]))) {}
                    }
                    //slots back
                    if (GUI.Button (new Rect (eqBack2), string.Format("{0}", names[lang, 11]))) {
                        gIdPressed = 100;
                    }
                    GUI.EndGroup();
                }
                // Material crafting page. Recipes: 1 twig to 1 stick, 1 log to 3 sticks, 6 cut
                // grass plus 12 leaves to 1 cloth, 6 cut grass to 1 rope, 4 logs to 1 board. The
                // caps are stick 30, cloth 20, rope 20, boards 15.
                if (gIdPressed == 130) {
                    GUI.skin = menuSkin;
                    GUI.BeginGroup (normalizedMenuAreaEq);
                    //materials slot 1
                    if (playerI.stick < 30 && playerI.twigs >= 1) {
                        if (GUI.Button (new Rect (eqSlot01), string.Format("{0} [1x {1}]", names[lang, 39], names[lang, 34]))) {
                            playerI.twigs -= 1;
                            playerI.stick += 1;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot01), string.Format("<color=red>{0} [1x {1}]</color>", names[lang, 39], names[lang, 34]))) {}
                    }
                    //materials slot 2
                    if (playerI.stick < 30 && playerI.log >= 1) {
                        if (GUI.Button (new Rect (eqSlot02), string.Format("3x {0} [1x {1}]", names[lang, 39], names[lang, 38]))) {
                            playerI.log -= 1;
                            playerI.stick += 3;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot02), string.Format("<color=red>3x {0} [1x {1}]</color>", names[lang, 39], names[lang, 38]))) {}
                    }
                    //materials slot 3
                    if (playerI.cloth < 20 && playerI.cutGrass >= 6 && playerI.leaves >= 12) {
                        if (GUI.Button (new Rect (eqSlot03), string.Format("{0} [6x {1}, 12x {2}]", names[lang, 40], names[lang, 33], names[lang, 32]))) {
                            playerI.cutGrass -= 6;
                            playerI.leaves -= 12;
                            playerI.cloth += 1;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot03), string.Format("<color=red>{0} [6x {1}, 12x {2}]</color>", names[lang, 40], names[lang, 33], names[lang, 32]))) {}
                    }
                    //materials slot 4
                    if (playerI.rope < 20 && playerI.cutGrass >= 6) {
                        if (GUI.Button (new Rect (eqSlot04), string.Format("{0} [6x {1}]", names[lang, 41], names[lang, 33]))) {
                            playerI.cutGrass -= 6;
                            playerI.rope += 1;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot04), string.Format("<color=red>{0} [6x {1}]</color>", names[lang, 41], names[lang, 33]))) {}
                    }
                    //materials slot 5
                    if (playerI.boards < 15 && playerI.log >= 4) {
                        if (GUI.Button (new Rect (eqSlot05), string.Format("{0} [4x {1}]", names[lang, 42], names[lang, 38]))) {
                            playerI.log -= 4;
                            playerI.boards += 1;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot05), string.Format("<color=red>{0} [4x {1}]</color>", names[lang, 42], names[lang, 38]))) {}
                    }
                    //slots back
                    if (GUI.Button (new Rect (eqBack2), string.Format("{0}", names[lang, 11]))) {
                        gIdPressed = 100;
                    }
                    GUI.EndGroup();
                }
                // Structure crafting page. A campfire needs none already owned, plus 3 logs and 8
                // cut grass. Up to five standing torches can be made, each from 1 torch, 2 cut
                // grass and 2 sticks.
                if (gIdPressed == 140) {
                    GUI.skin = menuSkin;
                    GUI.BeginGroup (normalizedMenuAreaEq);
                    //structures slot 1
                    if (playerI.campfire < 1 && playerI.log >= 3 && playerI.cutGrass >= 8) {
                        if (GUI.Button (new Rect (eqSlot01), string.Format("{0} [3x {1}, 8x {2}]", names[lang, 44], names[lang, 38], names[lang, 33]))) {
                            playerI.log -= 3;
                            playerI.cutGrass -= 8;
                            playerI.campfire += 1;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot01), string.Format("<color=red>{0} [3x {1}, 8x {2}]</color>", names[lang, 44], names[lang, 38], names[lang, 33]))) {}
                    }
                    //structures slot 2
                    if (playerI.standingTorch < 5 && playerI.torch >= 1 && playerI.cutGrass >= 2 && playerI.stick >= 2) {
                        if (GUI.Button (new Rect (eqSlot02), string.Format("{0} [1x {1}, 2x {2}, 2x {3}]", names[lang, 45], names[lang, 51], names[lang, 33], names[lang, 39]))) {
                            playerI.torch -= 1;
                            // The torch used up here is taken out of the hand if held. This
                            // matches the miner hat recipe, so hand code 6 never refers to a torch
                            // whose counter is 0.
                            if (playerE.hand == 6) {
                                playerE.hand = 0;
                            }
                            playerI.cutGrass -= 2;
                            playerI.stick -= 2;
                            playerI.standingTorch += 1;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot02), string.Format("<color=red>{0} [1x {1}, 2x {2}, 2x {3}]</color>", names[lang, 45], names[lang, 51], names[lang, 33], names[lang, 39]))) {}
                    }
                    //slots back
                    if (GUI.Button (new Rect (eqBack2), string.Format("{0}", names[lang, 11]))) {
                        gIdPressed = 100;
                    }
                    GUI.EndGroup();
                }
                // Tool crafting page. Each tool needs its counter below 1 and the listed
                // ingredients. Axe: 1 flint, 2 sticks. Machete: 1 stick, 4 flint. Pickaxe: 2
                // sticks, 2 flint. Hammer: 2 sticks, 2 rope, 6 rocks. Spear: 2 flint, 2 rope, 3
                // sticks. Torch: 2 sticks, 2 cut grass.
                if (gIdPressed == 150) {
                    GUI.skin = menuSkin;
                    GUI.BeginGroup (normalizedMenuAreaEq);
                    //weapons slot 1 
                    if (playerI.axe < 1 && playerI.flint >= 1 && playerI.stick >= 2) {
                        if (GUI.Button (new Rect (eqSlot01), string.Format("{0} [1x {1}, 2x {2}]", names[lang, 46], names[lang, 35], names[lang, 39]))) {
                            playerI.flint -= 1;
                            playerI.stick -= 2;
                            // The crafted tool's counter becomes 1, the value the weapons page
                            // checks before it lets the tool be equipped.
                            playerI.axe += 1;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot01), string.Format("<color=red>{0} [1x {1}, 2x {2}]</color>", names[lang, 46], names[lang, 35], names[lang, 39]))) {}
                    }
                    //weapons slot 2
                    if (playerI.machete < 1 && playerI.stick >= 1 && playerI.flint >= 4) {
                        if (GUI.Button (new Rect (eqSlot02), string.Format("{0} [1x {1}, 4x {2}]", names[lang, 47], names[lang, 39], names[lang, 35]))) {
                            playerI.stick -= 1;
                            playerI.flint -= 4;
                            playerI.machete += 1;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot02), string.Format("<color=red>{0} [1x {1}, 4x {2}]</color>", names[lang, 47], names[lang, 39], names[lang, 35]))) {}
                    }
                    //weapons slot 3
                    if (playerI.pickaxe < 1 && playerI.stick >= 2 && playerI.flint >= 2) {
                        if (GUI.Button (new Rect (eqSlot03), string.Format("{0} [2x {1}, 2x {2}]", names[lang, 48], names[lang, 39], names[lang, 35]))) {
                            playerI.stick -= 2;
                            playerI.flint -= 2;
                            playerI.pickaxe += 1;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot03), string.Format("<color=red>{0} [2x {1}, 2x {2}]</color>", names[lang, 48], names[lang, 39], names[lang, 35]))) {}
                    }
                    //weapons slot 4
                    if (playerI.hammer < 1 && playerI.stick >= 2 && playerI.rope >= 2 && playerI.rocks >= 6) {
                        if (GUI.Button (new Rect (eqSlot04), string.Format("{0} [2x {1}, 2x {2}, 6x {3}]", names[lang, 49], names[lang, 39], names[lang, 41], names[lang, 36]))) {
                            playerI.stick -= 2;
                            playerI.rope -= 2;
                            playerI.rocks -= 6;
                            playerI.hammer += 1;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot04), string.Format("<color=red>{0} [2x {1}, 2x {2}, 6x {3}]</color>", names[lang, 49], names[lang, 39], names[lang, 41], names[lang, 36]))) {}
                    }
                    //weapons slot 5
                    if (playerI.spear < 1 && playerI.flint >= 2 && playerI.rope >= 2 && playerI.stick >= 3) {
                        if (GUI.Button (new Rect (eqSlot05), string.Format("{0} [2x {1}, 2x {2}, 3x {3}]", names[lang, 50], names[lang, 35], names[lang, 41], names[lang, 39]))) {
                            playerI.flint -= 2;
                            playerI.rope -= 2;
                            playerI.stick -= 3;
                            playerI.spear += 1;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot05), string.Format("<color=red>{0} [2x {1}, 2x {2}, 3x {3}]</color>", names[lang, 50], names[lang, 35], names[lang, 41], names[lang, 39]))) {}
                    }
                    //weapons slot 6
                    if (playerI.torch < 1 && playerI.stick >= 2 && playerI.cutGrass >= 2) {
                        if (GUI.Button (new Rect (eqSlot06), string.Format("{0} [2x {1}, 2x {2}]", names[lang, 51], names[lang, 39], names[lang, 33]))) {
                            playerI.stick -= 2;
                            playerI.cutGrass -= 2;
                            playerI.torch += 1;
                        }
                    } else {
                        if (GUI.Button (new Rect (eqSlot06), string.Format("<color=red>{0} [2x {1}, 2x {2}]</color>", names[lang, 51], names[lang, 39], names[lang, 33]))) {}
                    }
                    //slots back
                    if (GUI.Button (new Rect (eqBack2), string.Format("{0}", names[lang, 11]))) {
                        gIdPressed = 100;
                    }
                    GUI.EndGroup();
                }
            }
        }
    }
}
