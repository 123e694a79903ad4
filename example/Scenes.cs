/*
 * Builds in code the scenes that the game's scripts expect. Register maps level9 to the menu and
 * levels 0 to 8 to a repeating cycle of picture pick, flight and puzzle. Each builder creates one
 * scene's objects, their hierarchy and the fields that link its scripts to one another. Prefabs
 * are loaded once into static fields and given their movement and collision scripts in the static
 * constructor, so every scene that spawns them uses the same configured prefab. Add is the shared
 * helper that creates, parents, places and activates each new object.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What the game's scene files hold: each scene's objects, the scripts on them and their Inspector
/// fields. Scenes are named "level" + LevelContoller.level; level9 is the menu.
/// </summary>
public static class Scenes
{
    /// <summary>The syllables of WordChallenge's fifteen words, one prefab each.</summary>
    static readonly string[] Syllables =
    {
        "ar", "bol", "bu", "ho", "ca", "sa", "da", "do", "hue", "vo", "a", "ni", "llo", "ba", "na", "no", "es", "tre",
        "lla", "he", "la", "i", "gle", "sia", "za", "mi", "se", "ta", "u", "cor", "nio", "xi", "lo", "fo", "ria",
    };

    /// <summary>
    /// These initializers run in textual order, after Syllables and before the static constructor
    /// body, which then fills SyllableCloud's creator.
    /// </summary>
    static readonly GameObject ElectricCloud = Cloud("ElectricCloud");
    static readonly GameObject SyllableCloud = Cloud("SyllableCloud");
    static readonly GameObject GasCloud = Cloud("GasCloud");
    static readonly GameObject Ray = Prefab("Ray");
    static readonly GameObject Panel = Prefab("Panel");

    /// <summary>
    /// A static constructor runs at most once, so the prefabs get their components once; later
    /// scene loads reuse them as they are.
    /// </summary>
    static Scenes()
    {
        SyllablesCreator creator = SyllableCloud.AddComponent<SyllablesCreator>();
        for (int i = 0; i < Syllables.Length; i++)
        {
            // Field "Syllable" + (i + 1) gets the prefab named Syllables[i], so Syllable1 gets
            // "ar" and Syllable35 gets "ria". This holds only if SyllablesCreator has a public
            // field for each of the 35 names, since GetField returns null otherwise and SetValue
            // then throws.
            typeof(SyllablesCreator).GetField("Syllable" + (i + 1)).SetValue(creator, Prefab(Syllables[i]));
        }
        // The bolt prefab moves at Speed 2, while the clouds move at Speed 1.
        Ray.AddComponent<RayMove>().Speed = 2;
        Ray.AddComponent<RayCollision>().timeUntilNextGame = 2;
        Panel.AddComponent<ResetLevel>();
    }

    public static void Register()
    {
        Host.AddScene("level9", Menu);
        // level steps by 3, so levels 0, 3 and 6 are picture picks, 1, 4 and 7 are flights, and 2,
        // 5 and 8 are puzzles; level 4 = 3 + 1 is a flight.
        for (int level = 0; level < 9; level += 3)
        {
            Host.AddScene("level" + level, PicturePick);
            Host.AddScene("level" + (level + 1), Flight);
            Host.AddScene("level" + (level + 2), Puzzle);
        }
    }

    /// <summary>
    /// Resources.Load returns null for a missing prefab, so Cloud or the static constructor would
    /// then fail when adding components.
    /// </summary>
    static GameObject Prefab(string name) => Resources.Load<GameObject>("Prefabs/" + name);

    static GameObject Cloud(string name)
    {
        GameObject cloud = Prefab(name);
        cloud.AddComponent<CloudMove>().Speed = 1;
        cloud.AddComponent<CloudCollision>().timeUntilNextGame = 2;
        return cloud;
    }

    /// <summary>
    /// By default the object is an active root at the origin. Parenting comes before localPosition,
    /// so x and y are relative to the parent, and deactivation happens last, after the object is
    /// placed.
    /// </summary>
    static GameObject Add(string name, Transform parent = null, bool active = true, float x = 0, float y = 0)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.SetParent(parent);
        gameObject.transform.localPosition = new Vector3(x, y, 0);
        gameObject.SetActive(active);
        return gameObject;
    }

    static void Menu()
    {
        // The album images start inactive; only those made active show up among Canvas/Album's
        // active children.
        Transform album = Add("Album", Add("Canvas").transform).transform;
        MainMenuScript menu = Add("Menu").AddComponent<MainMenuScript>();
        menu.images = new GameObject[15];
        for (int i = 0; i < 15; i++)
        {
            // Each image is named after its word and takes the sprite with the same number, 1 to
            // 15; index 2 is the "casa" image.
            menu.images[i] = Add(WordChallenge.WordAssignation(i + 1), album, false);
            menu.images[i].AddComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/ChallengeImages/" + (i + 1));
        }
    }

    static void PicturePick()
    {
        Transform canvas = Add("Canvas").transform;
        // The picture script sits on its own root "Picture", which click commands address. Next
        // and Text2 start hidden while Text1 shows.
        ChallengeImageScript picture = Add("Picture").AddComponent<ChallengeImageScript>();
        picture.challengeImage = Add("ChallengeImage", canvas).AddComponent<Image>();
        picture.botom = Add("Next", canvas, false);
        picture.text1 = Add("Text1", canvas);
        picture.text2 = Add("Text2", canvas, false);
    }

    static void Flight()
    {
        Transform canvas = Add("Canvas").transform;
        Add("ChallengeImage", canvas).AddComponent<Image>();
        // The life icons are children of Lives, so hiding one removes it from Lives' active
        // children.
        LifesControl lives = Add("Lives", canvas).AddComponent<LifesControl>();
        lives.life1 = Add("Life1", lives.transform);
        lives.life2 = Add("Life2", lives.transform);
        lives.life3 = Add("Life3", lives.transform);
        GameObject gameOver = Add("GameOver", canvas, false);
        // GameOver and its Botom button both start hidden.
        gameOver.AddComponent<NextLevel>().botom = Add("Botom", gameOver.transform, false);

        // The player starts at y -3 and is tagged "Player".
        GameObject player = Add("Player", y: -3);
        player.tag = "Player";
        player.AddComponent<Player>();
        Points points = player.AddComponent<Points>();
        // The fuel readouts are canvas children, so their paths are Canvas/Fuel and
        // Canvas/FuelBar.
        points.countPoints = Add("Fuel", canvas).AddComponent<Text>();
        points.gasPoints = Add("FuelBar", canvas).AddComponent<Slider>();

        // panel is the shared Panel prefab carrying ResetLevel, not an object in the scene.
        Add("SyllableContainer", x: 8).AddComponent<SylableContainer>().panel = Panel;
        // The cloud spawner sits at y 6 and the bolt spawner at (4, 5), each with its configured
        // prefabs; DeadZone sits at y -6 and holds the game-over screen.
        CloudCreator clouds = Add("CloudCreator", y: 6).AddComponent<CloudCreator>();
        clouds.Nube1 = ElectricCloud;
        clouds.Nube2 = SyllableCloud;
        clouds.Nube3 = GasCloud;
        Add("RayCreator", x: 4, y: 5).AddComponent<RayCreator>().Ray1 = Ray;
        Add("DeadZone", y: -6).AddComponent<DeadZoneScript>().gOver = gameOver;
        Add("Pause").AddComponent<Pause>();
    }

    static void Puzzle()
    {
        Transform canvas = Add("Canvas").transform;
        Add("ChallengeImage", canvas).AddComponent<Image>();
        GameObject game = Add("Puzzle");
        // Both scripts share the "Puzzle" root, so a click message sent to Puzzle reaches both.
        PuzzleScript puzzle = game.AddComponent<PuzzleScript>();
        CheckScript check = game.AddComponent<CheckScript>();

        // Five pieces lie in a row at x 0 to 4 under Pieces, and four slots lie at x 0 to 3, y 2,
        // directly under the canvas.
        Transform pieces = Add("Pieces", canvas, y: -2).transform;
        pieces.gameObject.AddComponent<drop>();
        GameObject[] piece = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            piece[i] = Add("Piece" + (i + 1), pieces, x: i);
            piece[i].AddComponent<Image>();
            piece[i].AddComponent<objectdrag>();
        }
        GameObject[] slot = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            slot[i] = Add("Slot" + (i + 1), canvas, x: i, y: 2);
            slot[i].AddComponent<slot>();
        }
        (puzzle.slot1, puzzle.slot2, puzzle.slot3, puzzle.slot4, puzzle.slot5) = (piece[0], piece[1], piece[2], piece[3], piece[4]);
        (puzzle.ubiSlot1, puzzle.ubiSlot2, puzzle.ubiSlot3, puzzle.ubiSlot4) = (slot[0], slot[1], slot[2], slot[3]);
        (check.ubiSlot1, check.ubiSlot2, check.ubiSlot3, check.ubiSlot4) = (slot[0], slot[1], slot[2], slot[3]);
        // The Check button starts hidden.
        puzzle.botom = Add("Check", canvas, false);

        // The result panel and all six of its children start hidden; CheckScript keeps references
        // to each of them.
        check.panel = Add("Result", canvas, false);
        Transform result = check.panel.transform;
        check.text1 = Add("Text1", result, false);
        check.text2 = Add("Text2", result, false);
        check.botom1 = Add("Botom1", result, false);
        check.botom2 = Add("Botom2", result, false);
        check.image1 = Add("Image1", result, false);
        check.image2 = Add("Image2", result, false);
    }
}
