/*
 * xUnit tests that play the example scenes through Program.Run and check scene names, active
 * children and the scripts' static counters. The game keeps its state in static fields, so the
 * Game constructor resets them before each test and the assembly attribute turns off parallel
 * runs; otherwise tests would share lives, levels and won words. The helpers wrap common moves:
 * loading a numbered level, draining fuel by hits, and flying a picture's level through to its
 * puzzle. Each test class covers one kind of scene, and ValidatorTests calls the two input
 * validators directly.
 */
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The scripts keep the game in static fields.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a new game in the example's scenes and plays it with its commands.</summary>
public abstract class Game
{
    /// <summary>
    /// xUnit creates a new instance for every test, so this reset runs before each one.
    /// </summary>
    protected Game()
    {
        Scenes.Register();
        // Restores a fresh game: level 0, 3 lives, no syllables, the first picture, no won words,
        // and time scale 1. The time scale matters because a test that pauses would otherwise
        // leave it at 0 for the next test.
        LevelContoller.level = 0;
        LifeCount.lives = 3;
        SyllablesCatched.syllablesCatchedCount = 0;
        ImageIndexCount.imageIndex = 0;
        Array.Clear(WordChallenge.wordsCompleted);
        Time.timeScale = 1;
    }

    protected static string Scene => SceneManager.GetActiveScene().name;

    protected static void Load(int level)
    {
        // The level number is set before loading so the scene being built sees it; Program.Load
        // settles, so Scene already reports the new name.
        LevelContoller.level = level;
        Program.Load("level" + level);
    }

    protected static void Run(string line) => Program.Run(line);

    protected static GameObject Find(string path) => GameObject.Find(path);

    protected static string[] Children(string path)
    {
        Transform parent = Find(path).transform;
        // Only active children are listed, in order, so hidden UI and destroyed pieces count as
        // absent.
        return Enumerable.Range(0, parent.childCount).Select(parent.GetChild).Where(c => c.gameObject.activeSelf).Select(c => c.name).ToArray();
    }

    /// <summary>
    /// Only root objects with the exact name are counted; clones under a parent are not.
    /// </summary>
    protected static int Count(string name) => SceneManager.GetActiveScene().GetRootGameObjects().Count(o => o.name == name);

    /// <summary>
    /// The clone is named prefab + "(Clone)", which is the path the hit commands below look up.
    /// </summary>
    protected static void Spawn(string prefab) => UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Prefabs/" + prefab));

    /// <summary>Hits the player with the prefab's clones until the fuel is gone.</summary>
    protected static void EmptyFuel(string prefab)
    {
        // The prefab must lower the fuel, or this loop never ends; a new clone is spawned each
        // pass.
        while (CountPoints.points > 0)
        {
            Spawn(prefab);
            Run($"hit {prefab}(Clone) Player");
        }
    }

    /// <summary>Flies the picture's level, catches the syllables and opens the puzzle.</summary>
    protected static void Puzzle(int picture, params string[] syllables)
    {
        ImageIndexCount.imageIndex = picture;
        // Pictures 1 to 5 fly level 1, 6 to 10 level 4, and 11 to 15 level 7. For picture 8: (8 -
        // 1) / 5 = 1, and 1 * 3 + 1 = 4.
        Load((picture - 1) / 5 * 3 + 1);
        foreach (string syllable in syllables)
        {
            // Catches are sent straight to the container, with no clouds involved.
            Find("SyllableContainer").SendMessage("SyllableCatch", syllable);
        }
        // After five catches the panel clone sits under the canvas, and its NextLevel method opens
        // the puzzle.
        Run("click Canvas/Panel(Clone) NextLevel");
    }
}

public class MenuTests : Game
{
    [Fact]
    public void AlbumShowsExactlyTheWordsWon()
    {
        // Index 2 is the word "casa", so only that album image should be active.
        WordChallenge.wordsCompleted[2] = true;
        Load(9);
        Run("click Menu LoadAlbum");
        Assert.Equal(new[] { "casa" }, Children("Canvas/Album"));
    }

    [Fact]
    public void PlayLoadsTheCurrentLevel()
    {
        Load(9);
        // The level is changed after the menu has loaded, which shows that LoadLevel reads it at
        // click time.
        LevelContoller.level = 4;
        Run("click Menu LoadLevel");
        Assert.Equal("level4", Scene);
    }

    [Fact]
    public void SalirQuits()
    {
        bool quit = false;
        Action quitting = () => quit = true;
        Application.quitting += quitting;
        Load(9);
        Run("click Menu Salir");
        // The handler is removed before the assert so it cannot outlive a failing test.
        Application.quitting -= quitting;
        Assert.True(quit);
    }
}

public class PictureTests : Game
{
    [Fact]
    public void PictureCyclesWithinItsBandAndWraps()
    {
        // Level 3 is the second picture pick, so its pictures are 6 to 10.
        Load(3);
        Run("wait 0.1");
        string[] seen = new string[6];
        for (int i = 0; i < 6; i++)
        {
            seen[i] = Find("Canvas/ChallengeImage").GetComponent<Image>().sprite.name;
            Run("wait 0.24");
        }
        // Samples taken 0.24 s apart each see the next picture, and after 10 the sequence wraps
        // back to 6.
        Assert.Equal(new[] { "6", "7", "8", "9", "10", "6" }, seen);
    }

    [Fact]
    public void StopFreezesThePictureAndNextFliesWithNoSyllables()
    {
        Load(0);
        Run("wait 0.6");
        Run("click Picture Stop");
        int picture = ImageIndexCount.imageIndex;
        Run("wait 1");
        Assert.Equal(3, picture);
        Assert.Equal(picture, ImageIndexCount.imageIndex);
        // Stop hides Text1 and shows Next and Text2 in its place.
        Assert.Equal(new[] { "ChallengeImage", "Next", "Text2" }, Children("Canvas"));

        // The count is made nonzero so the test can show that moving on to the flight clears it.
        SyllablesCatched.syllablesCatchedCount = 2;
        Run("click Picture NextLevel");
        Assert.Equal("level1", Scene);
        Assert.Equal(0, SyllablesCatched.syllablesCatchedCount);
        Assert.Equal("3", Find("Canvas/ChallengeImage").GetComponent<Image>().sprite.name);
    }
}

public class FlightTests : Game
{
    [Fact]
    public void ArrowsMoveThePlayerAndPPausesAndResumes()
    {
        Load(1);
        Transform player = Find("Player").transform;
        Run("hold LeftArrow 1");
        // One second of LeftArrow moves the player from x 0 to -2. While paused, RightArrow has no
        // effect; after resuming, 0.5 s of it returns the player to -1.
        Assert.Equal(-2, player.position.x, 3);
        Run("press p");
        Run("hold RightArrow 1");
        Assert.Equal(-2, player.position.x, 3);
        Run("press p");
        Run("hold RightArrow 0.5");
        Assert.Equal(-1, player.position.x, 3);
    }

    [Fact]
    public void CloudsComeEveryTwoSecondsAfterThirtyTwoFallAndGoAfterFifty()
    {
        Load(1);
        Func<GameObject[]> clouds = () => SceneManager.GetActiveScene().GetRootGameObjects().Where(o => o.name.EndsWith("Cloud(Clone)")).ToArray();
        // No cloud exists through 31.9 s; by 32.1 s there is one near its spawn height of 6.
        Run("wait 31.9");
        Assert.Empty(clouds());
        Run("wait 0.2");
        GameObject first = Assert.Single(clouds());
        Assert.InRange(first.transform.position.y, 5.8f, 6);
        Run("wait 4");
        // One cloud arrives every 2 s, and the first has fallen about 4 units in 4 s.
        Assert.Equal(3, clouds().Length);
        Assert.InRange(first.transform.position.y, 1.8f, 2);
        Run("wait 45.8");
        // At just under 50 s old the first cloud still exists, and by just over 50 s it is
        // destroyed; Unity's bool conversion gives false once it is destroyed.
        Assert.True(first);
        Run("wait 0.4");
        Assert.False(first);
    }

    [Fact]
    public void ACaughtSyllableCloudPutsItsSyllableInTheColumn()
    {
        Load(1);
        Spawn("SyllableCloud");
        // The cloud's first child is the syllable it carries.
        string syllable = Find("SyllableCloud(Clone)").transform.GetChild(0).name;
        Run("hit SyllableCloud(Clone) Player");
        Assert.Equal(0, Count("SyllableCloud(Clone)"));
        Assert.Equal(new[] { syllable }, Children("SyllableContainer"));
        // The static slot keeps the syllable's name without "(Clone)".
        Assert.Equal(syllable, SyllablesCatched.syllableCatch1 + "(Clone)");
    }

    [Fact]
    public void TheFifthSyllableOpensThePanelAndFreezesTime()
    {
        Load(1);
        for (int i = 0; i < 5; i++)
        {
            Assert.False(Find("Canvas/Panel(Clone)"));
            Spawn("SyllableCloud");
            Run("hit SyllableCloud(Clone) Player");
        }
        Assert.Equal(5, Children("SyllableContainer").Length);
        // The fifth catch leaves time frozen at 0; ReloadLevel restores it to 1 and empties the
        // column.
        Assert.Equal(0, Time.timeScale);

        Run("click Canvas/Panel(Clone) ReloadLevel");
        Assert.Equal("level1", Scene);
        Assert.Equal(1, Time.timeScale);
        Assert.Empty(Children("SyllableContainer"));
    }

    [Fact]
    public void BoltsComeEverySecondGoAfterTwoAndAHalfAndCostTwentyFuel()
    {
        Load(1);
        // The first bolt exists at 1.1 s, is still there at 2.4 s and is gone by 3.6 s.
        Run("wait 1.1");
        GameObject first = Find("Ray(Clone)");
        Run("wait 1.3");
        Assert.True(first);
        Run("wait 1.2");
        Assert.False(first);
        Run("wait 5");
        int bolts = Count("Ray(Clone)");
        Assert.InRange(bolts, 2, 3);
        Run("hit Ray(Clone) Player");
        // A hit takes fuel from 100 to 80 and removes that bolt.
        Assert.Equal(80, CountPoints.points);
        Assert.Equal(bolts - 1, Count("Ray(Clone)"));
    }

    [Fact]
    public void CloudsChangeTheFuelWithinZeroToHundredOnTextAndSlider()
    {
        Load(1);
        Spawn("GasCloud");
        Run("hit GasCloud(Clone) Player");
        // A gas cloud at full fuel leaves it at 100, since the fuel never rises above that.
        Assert.Equal(100, CountPoints.points);
        Spawn("ElectricCloud");
        Run("hit ElectricCloud(Clone) Player");
        Spawn("GasCloud");
        Run("hit GasCloud(Clone) Player");
        Assert.Equal("80%", Find("Canvas/Fuel").GetComponent<Text>().text);
        Assert.Equal(80, Find("Canvas/FuelBar").GetComponent<Slider>().value);
    }

    [Fact]
    public void ALostLifeReloadsTheLevelKeepingLivesAndSyllablesUntilTheLast()
    {
        Load(4);
        // A syllable caught before the life is lost must survive the reload.
        Find("SyllableContainer").SendMessage("SyllableCatch", "ca");
        EmptyFuel("ElectricCloud");
        Assert.Equal("0%", Find("Canvas/Fuel").GetComponent<Text>().text);
        Assert.Equal(2, LifeCount.lives);
        Assert.Equal(new[] { "Life1", "Life2" }, Children("Canvas/Lives"));
        // The player disappears at once; 2.1 s later the level reloads with two lives, the
        // syllable kept and fuel back to 100.
        Assert.False(Find("Player"));
        Run("wait 2.1");
        Assert.Equal("level4", Scene);
        Assert.Equal(new[] { "Life1", "Life2" }, Children("Canvas/Lives"));
        Assert.Equal(new[] { "ca(Clone)" }, Children("SyllableContainer"));
        Assert.Equal(100, CountPoints.points);

        // Entering the dead zone also costs a life, with no fuel involved.
        Run("hit DeadZone Player");
        Assert.Equal(new[] { "Life1" }, Children("Canvas/Lives"));
        Run("wait 2.1");
        Assert.True(Find("Player"));
        Run("hit DeadZone Player");
        Assert.Equal(0, LifeCount.lives);
        Assert.Empty(Children("Canvas/Lives"));
        Assert.True(Find("Canvas/GameOver"));
        Assert.False(Find("Player"));

        // The dead zone removes any other object that enters it too.
        Spawn("GasCloud");
        Run("hit DeadZone GasCloud(Clone)");
        Assert.Equal(0, Count("GasCloud(Clone)"));
    }

    [Theory]
    [InlineData("ElectricCloud")]
    [InlineData("Ray")]
    public void OnTheLastLifeAnElectricCloudOrABoltShowsGameOver(string prefab)
    {
        // lives is set before Load, so the flight begins on its last life.
        LifeCount.lives = 1;
        Load(1);
        EmptyFuel(prefab);
        Assert.True(Find("Canvas/GameOver"));
        Assert.Empty(Children("Canvas/Lives"));
        Assert.False(Find("Player"));
    }

    [Fact]
    public void GameOverRestartsAtLevelZeroOrGoesToTheMenu()
    {
        LifeCount.lives = 1;
        Load(4);
        Run("hit DeadZone Player");
        // NextLevel1 restarts at level 0 with 3 lives, while Salir goes back to the menu, level9.
        Run("click Canvas/GameOver NextLevel1");
        Assert.Equal("level0", Scene);
        Assert.Equal(3, LifeCount.lives);

        LifeCount.lives = 1;
        Load(4);
        Run("hit DeadZone Player");
        Run("click Canvas/GameOver Salir");
        Assert.Equal("level9", Scene);
    }
}

public class PuzzleTests : Game
{
    [Theory]
    [InlineData(3, new[] { "Slot1", "Slot2" })]
    [InlineData(8, new[] { "Slot1", "Slot2", "Slot3" })]
    [InlineData(12, new[] { "Slot1", "Slot2", "Slot3", "Slot4" })]
    public void PiecesShowTheCaughtSyllablesAndTheSlotsFitThePicture(int picture, string[] slots)
    {
        // Pictures 3, 8 and 12 need words of 2, 3 and 4 syllables, and that is how many slots stay
        // active.
        Puzzle(picture, "ca", "sa", "ar", "bol", "bu");
        Assert.Equal(new[] { "ca", "sa", "ar", "bol", "bu" }, Children("Canvas/Pieces"));
        Assert.Equal("ca", Find("Canvas/Pieces/ca").GetComponent<Image>().sprite.name);
        Assert.Equal(slots, Children("Canvas").Where(name => name.StartsWith("Slot")));
        for (int i = 0; i < slots.Length; i++)
        {
            Assert.False(Find("Canvas/Check"));
            // The first remaining piece is dragged each time because placed pieces leave Pieces;
            // Check must stay hidden until every slot is filled.
            Run($"drag Canvas/Pieces/{Children("Canvas/Pieces")[0]} Canvas/{slots[i]}");
        }
        Assert.True(Find("Canvas/Check"));
    }

    [Fact]
    public void APieceOnAFullSlotTakesItsPlaceAndOneDroppedElsewhereComesBack()
    {
        Puzzle(3, "ca", "sa", "ar", "bol", "bu");
        GameObject ar = Find("Canvas/Pieces/ar");
        Run("drag Canvas/Pieces/ar Canvas/Slot1");
        // Dropping ca onto Slot1, which already holds ar, destroys ar and leaves ca there.
        Run("drag Canvas/Pieces/ca Canvas/Slot1");
        Assert.False(ar);
        Assert.Equal(new[] { "ca" }, Children("Canvas/Slot1"));

        Transform bol = Find("Canvas/Pieces/bol").transform;
        Vector3 start = bol.position;
        // No slot takes the piece, so its parent is unchanged and OnEndDrag puts it back at its
        // start.
        Run("drag Canvas/Pieces/bol Canvas/Pieces");
        Assert.Equal("Pieces", bol.parent.name);
        Assert.Equal(start, bol.position);
    }

    [Fact]
    public void TheRightWordIsWonForTheAlbumAndAWrongOneFails()
    {
        Puzzle(3, "ca", "sa", "ar", "bol", "bu");
        // For "casa" the order sa, ca is wrong, so the failure children show, the word is not won,
        // and RetryLevel returns to level 0 with the syllables cleared.
        Run("drag Canvas/Pieces/sa Canvas/Slot1");
        Run("drag Canvas/Pieces/ca Canvas/Slot2");
        Run("click Puzzle ConcString");
        Assert.Equal(new[] { "Text2", "Botom2", "Image2" }, Children("Canvas/Result"));
        Assert.False(WordChallenge.wordsCompleted[2]);
        Run("click Puzzle RetryLevel");
        Assert.Equal("level0", Scene);
        Assert.Equal(0, SyllablesCatched.syllablesCatchedCount);

        Puzzle(3, "ca", "sa", "ar", "bol", "bu");
        Run("drag Canvas/Pieces/ca Canvas/Slot1");
        Run("drag Canvas/Pieces/sa Canvas/Slot2");
        Run("click Puzzle ConcString");
        Assert.Equal(new[] { "Text1", "Botom1", "Image1" }, Children("Canvas/Result"));
        Assert.True(WordChallenge.wordsCompleted[2]);
        Run("click Puzzle NextLevel");
        // Winning in level 2 moves on to level 3, the next picture pick.
        Assert.Equal("level3", Scene);
    }

    [Fact]
    public void AfterTheLastPuzzleTheGameStartsOver()
    {
        Puzzle(12, "ca", "mi", "se", "ta", "bu");
        LifeCount.lives = 2;
        Run("click Puzzle NextLevel");
        Assert.Equal("level0", Scene);
        // NextLevel after the last band wraps around to level 0 with 3 lives and no syllables.
        Assert.Equal(3, LifeCount.lives);
        Assert.Equal(0, SyllablesCatched.syllablesCatchedCount);
    }
}

public class ValidatorTests
{
    static string Type(TMP_InputValidator validator, string text, string chars)
    {
        // The caret starts at the end of the given text, as when typing after existing text.
        int caret = text.Length;
        foreach (char ch in chars)
        {
            validator.Validate(ref text, ref caret, ch);
        }
        return text;
    }

    [Fact]
    public void DigitFieldTakesDigitsOnly()
    {
        Assert.Equal("42", Type(new TMP_DigitValidator(), "", "4a2"));
        string text = "";
        int caret = 0;
        // A refused character returns '\0'.
        Assert.Equal('\0', new TMP_DigitValidator().Validate(ref text, ref caret, 'a'));
    }

    [Fact]
    public void PhoneFieldFormatsTenDigitsAndPutsBackALostSeparator()
    {
        TMP_PhoneNumberValidator phone = new TMP_PhoneNumberValidator();
        // Ten digits form "(555) 123-4567" and an eleventh is ignored. A letter is refused,
        // leaving "(55", and after "(123" the ") " separator is put back before the 4.
        Assert.Equal("(555) 123-4567", Type(phone, "", "5551234567"));
        Assert.Equal("(555) 123-4567", Type(phone, "(555) 123-4567", "8"));
        Assert.Equal("(55", Type(phone, "", "55x"));
        Assert.Equal("(123) 4", Type(phone, "(123", "4"));
    }
}
