/*
 * Each test plays one job of the game the way a player would. It waits out the 2 s splash or calls
 * StartRun, then taps, flies the bird, clicks named buttons and advances time through the Scene.
 * It then checks what is shown, the saved PlayerPrefs values, fields of the Controller and
 * Spawner, and the lines the game printed. Some tests replace the scene with a numbered one before
 * starting, so that the same spawns come up on every run.
 */
using System.Linq;
using Paffbird;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test for each job of the game, reached as a player reaches it.
public class JobTests : Play
{
    /// <summary>
    /// The splash ends between 1.9 s and 2 s, which is why StartRun and the other tests wait 2 s
    /// before clicking anything on the start screen.
    /// </summary>
    [Fact]
    public void Splash()
    {
        scene.Wait(1.9f);
        Assert.True(Shown("braroTor"));
        Assert.False(Shown("StartCanvas"));
        scene.Wait(0.1f);
        Assert.False(Shown("braroTor"));
        Assert.True(Shown("StartButton"));
    }

    [Fact]
    public void StartAGame()
    {
        // Coins are saved before the run starts, and the CoinsG text is expected to show that
        // saved count, here 25.
        PlayerPrefs.SetInt("Coins", 25);
        StartRun();
        Assert.False(Shown("StartButton") || Shown("StartBild") || Shown("ShareButton") || Shown("AnfangP"));
        Assert.True(Shown("Score") && Shown("CoinsG") && Shown("CoinZeichen") && Shown("Pause") && Shown("Musik"));
        Assert.False(Bird.Tod);
        Assert.Equal("25", Text("CoinsG"));
    }

    [Fact]
    public void FlyTheBird()
    {
        StartRun();
        // A tap one unit below the bird turns it 90° about z and sends it away from the tap,
        // upward, while ClickPos marks the tap point.
        scene.Tap(0f, -1f);
        Assert.Equal(Quaternion.AngleAxis(90f, Vector3.forward), scene["Charakter"].transform.rotation);
        Assert.Equal(new Vector3(0f, -1f, 0f), At("ClickPos"));
        scene.Wait(0.5f);
        Assert.True(Shown("Klick4"));
        Assert.False(Shown("Klick5"));
        // After 0.5 s the bird has climbed past y 1.9, and since the move was purely vertical it
        // has stayed at x 0.
        Assert.True(At("Charakter").y > 1.9f);
        Assert.Equal(0f, At("Charakter").x);
    }

    [Fact]
    public void CollectASphere()
    {
        StartRun();
        // Two moves to the right from the start reach the first sphere, which Retry expects at (2,
        // 0, 0).
        Fly(1f, 0f);
        Fly(1f, 0f);
        Assert.False(Shown("Klick5"));
        // The sphere is collected within these 0.4 s. The score becomes 1 and the speed 4.02,
        // which is the 4 + 0.02 + burst of LevelStepByScore with no burst.
        scene.Wait(0.4f);
        Assert.Equal("1", Text("Score"));
        Assert.True(Shown("Klick5"));
        Assert.Equal(4.02f, Bird.speed);
        // The new sphere spawns at least 2.5 units from where the old one stood, and only one
        // sphere exists at a time.
        Assert.True(Vector3.Distance(At("Sphere(Clone)"), new Vector3(2f, 0f, 0f)) >= 2.5f);
        Assert.Single(PlayerLoop.Objects, gameObject => gameObject.name == "Sphere(Clone)");
        Assert.NotNull(GameObject.Find("Einsammel(Clone)"));
        // AudioSource.PlayOneShot prints the clip name unless muted, so this line shows the
        // collect sound played.
        Assert.Contains("sound: PointSound", Printed);
    }

    [Fact]
    public void CollectACoin()
    {
        // The scene is rebuilt from seed 1 so that the spawns come up the same way on every run.
        scene = new Scene(1);
        PlayerPrefs.SetInt("Coins", 7);
        StartRun();
        // Spheres are collected until the coin object appears. Each FlyInto gives up after 300
        // frames, so the loop depends on the seeded spawns bringing a coin.
        while (GameObject.Find("Sphere 1(Clone)") == null)
        {
            FlyInto("Sphere(Clone)");
        }
        Assert.False(Spawner.SuperCoinArt);
        FlyInto("Sphere 1(Clone)");
        // The coin adds one to the saved 7, giving 8 in both PlayerPrefs and the text. Klicks is
        // expected back at 5 afterwards.
        Assert.Equal(8, PlayerPrefs.GetInt("Coins"));
        Assert.Equal("8", Text("CoinsG"));
        Assert.Equal(5f, Bird.Klicks);
        Assert.NotNull(GameObject.Find("EinSammelCoin(Clone)"));
    }

    [Fact]
    public void Hazards()
    {
        scene = new Scene(1);
        StartRun();
        // The 20 s wait equals the NewRabeTime that RetryResetsTheRun expects at level one. At
        // this point SpeedRabe is still between 2.77 and 4.39 and Wand is not set.
        scene.Wait(20f);
        Assert.InRange(At("SpeedRabe").x, 2.77f, 4.39f);
        Assert.False(Bird.Wand);
        scene.Wait(2f);
        // Two seconds later SpeedRabe has moved left of 2.77, "Rabe" has been printed and the run
        // has ended.
        Assert.True(At("SpeedRabe").x < 2.77f);
        Assert.Contains("Rabe", Printed);
        Assert.True(Bird.Tod);
        Assert.True(Shown("GameOver"));
    }

    [Fact]
    public void GameOver()
    {
        // A saved best of 3 is beaten by a score of 5, so 5 becomes the saved best and both texts
        // show it.
        PlayerPrefs.SetInt("Highscore", 3);
        StartRun();
        Bird.Counter = 5;
        Crash();
        Assert.False(Shown("Musik"));
        Assert.Equal(new Vector3(0f, 0f, 0f), At("GameOver"));
        Assert.True(Shown("RetryButton") && Shown("HomeButton") && Shown("CharButton") && Shown("ReviveButton"));
        Assert.Equal("5", Text("TotScoreText"));
        Assert.Equal("5", Text("TotBestGO"));
        Assert.Equal(5, PlayerPrefs.GetInt("Highscore"));
        Assert.True(Shown("HighScore") && Shown("HighscorePartikel"));
        // A score of 5 falls in the Bronze band, which runs up to 40 (see MedalByScore). The medal
        // arrives as a trigger on the Animator of the object named Bronze.
        Assert.True(Shown("Bronze"));
        Assert.Contains("Bronze", scene.Get<Animator>("Bronze").triggers);
    }

    [Fact]
    public void Levels()
    {
        StartRun();
        // 89 plus one sphere reaches 90. That gives speed 4.52 (4 + 0.02 + 0.5), compared to four
        // decimals, a ProgressClickDistance of 10 and a NewRabeTime of 14.
        Bird.Counter = 89;
        FlyInto("Sphere(Clone)");
        Assert.Equal(4.52f, Bird.speed, 4);
        Assert.Equal(10, Bird.ProgressClickDistance);
        Assert.Equal(14f, Bird.NewRabeTime);
        Fly(-1f, 0f);
        Assert.True(Shown("Laubsystem"));
        Assert.False(Shown("W1"));
        // GameBG is expected left of 15.86, its x at level one (see LevelerWrapsFromFiveToOne).
        Assert.True(At("GameBG").x < 15.86f);
    }

    [Fact]
    public void UnlockCharacters()
    {
        StartRun();
        // 99 plus one sphere reaches 100, which saves C2Bought and sets the UnlockFrog trigger.
        // The checks come one frame after the sphere.
        Bird.Counter = 99;
        FlyInto("Sphere(Clone)");
        scene.Wait(Scene.FrameSeconds);
        Assert.Equal(1, PlayerPrefs.GetInt("C2Bought"));
        Assert.True(Shown("Unlocking"));
        Assert.Contains("UnlockFrog", scene.Get<Animator>("Unlocking").triggers);
        FlyInto("Sphere(Clone)");
        scene.Wait(6f);
        Assert.False(Shown("Unlocking"));
        Crash();
        // After a retry, 169 plus one sphere reaches 170, the next unlock score (C5Bought in
        // UnlockByScore).
        scene.Click("RetryButton");
        scene.Wait(Scene.FrameSeconds);
        Bird.Counter = 169;
        FlyInto("Sphere(Clone)");
        scene.Wait(Scene.FrameSeconds);
        Assert.True(Shown("Unlocking"));
    }

    [Fact]
    public void Retry()
    {
        StartRun();
        FlyInto("Sphere(Clone)");
        scene.Wait(1f);
        // The click on RetryButton succeeds one second after the sphere, so the run has ended by
        // then.
        Assert.True(scene.Click("RetryButton"));
        scene.Wait(Scene.FrameSeconds);
        Assert.Equal("0", Text("Score"));
        Assert.False(Bird.Tod);
        Assert.False(Shown("GameOver") || Shown("RetryButton") || Shown("SkullS"));
        // Retry sets the score back to 0 and puts the first sphere back at its start point.
        Assert.Equal(new Vector3(2f, 0f, 0f), At("Sphere(Clone)"));
    }

    [Fact]
    public void Revive()
    {
        StartRun();
        FlyInto("Sphere(Clone)");
        scene.Wait(1f);
        Assert.True(scene.Click("ReviveButton"));
        // Advertisement.Show prints the placement and then reports Finished, unless a test set
        // another result for that ad.
        Assert.Contains("ad: rewardedVideo", Printed);
        Assert.False(Bird.Tod || Bird.Wand);
        Assert.False(Shown("GameOver") || Shown("ReviveButton"));
        Assert.True(Shown("Musik"));
        // A revive continues the same run, so the score of 1 is kept and the music shows again.
        Assert.Equal("1", Text("Score"));
    }

    [Fact]
    public void FreeCoins()
    {
        PlayerPrefs.SetInt("Coins", 5);
        scene.Wait(2f);
        Assert.True(scene.Click("StartVid"));
        // 5 saved plus the 30 from a finished ad makes 35, and AdsViewed counts the one view.
        Assert.Equal(35, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(1, PlayerPrefs.GetInt("AdsViewed"));
    }

    [Fact]
    public void Pause()
    {
        StartRun();
        // The bird moves up before the pause. At timeScale 0 it keeps its position, and once
        // resumed it climbs.
        Fly(0f, 1f);
        Assert.True(scene.Click("Pause"));
        Vector3 before = At("Charakter");
        scene.Wait(1f);
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(before, At("Charakter"));
        Assert.True(scene.Click("Pause"));
        scene.Wait(0.1f);
        Assert.True(At("Charakter").y > before.y);
    }

    [Fact]
    public void Home()
    {
        StartRun();
        Crash();
        Assert.True(scene.Click("HomeButton"));
        Assert.True(Shown("StartButton") && Shown("StartBild") && Shown("SettingsBut") && Shown("AnfangP"));
        Assert.False(Shown("CoinZeichen") || Shown("GameOver"));
        // Going home also leaves Einstells false.
        Assert.False(scene.Get<Settings>("SettingsBut").Einstells);
    }

    [Fact]
    public void SettingsPanel()
    {
        scene.Wait(2f);
        Assert.True(scene.Click("SettingsBut"));
        Assert.True(Shown("Einstellungen") && Shown("MusikG") && Shown("SoundG"));
        Assert.True(scene.Click("SettingsBut"));
        Assert.False(Shown("Einstellungen") || Shown("MusikG") || Shown("SoundG"));
    }

    [Fact]
    public void MusicAndSound()
    {
        scene.Wait(2f);
        scene.Click("SettingsBut");
        // Each toggle saves 0 for off. After a second both the Musik and the Charakter sources are
        // expected muted.
        Assert.True(scene.Click("MusikG"));
        Assert.True(scene.Click("SoundG"));
        scene.Wait(1f);
        Assert.Equal(0, PlayerPrefs.GetInt("Musik"));
        Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
        Assert.True(scene.Get<AudioSource>("Musik").mute && scene.Get<AudioSource>("Charakter").mute);
        Assert.Equal("MusikOFF", scene.Get<Button>("MusikG").image.overrideSprite.name);
        Assert.Equal("SoundOFF", scene.Get<Button>("SoundG").image.overrideSprite.name);
        Assert.True(scene.Click("MusikG"));
        scene.Wait(1f);
        Assert.False(scene.Get<AudioSource>("Musik").mute);
        Assert.Equal("MusikON", scene.Get<Button>("MusikG").image.overrideSprite.name);
    }

    [Fact]
    public void CharacterShop()
    {
        PlayerPrefs.SetInt("Coins", 450);
        // C6 is owned in advance, so Locked6 is hidden and Char6 can be chosen without buying.
        PlayerPrefs.SetInt("C6Bought", 1);
        scene.Wait(2f);
        Assert.True(scene.Click("StartChar"));
        Assert.Equal("450", Text("CoinsShop"));
        Assert.True(Shown("Locked3") && Shown("Char9") && Shown("Kreuz"));
        Assert.False(Shown("Locked6") || Shown("AnfangP"));
        Assert.True(scene.Click("Char6"));
        Assert.Equal(1.96f, scene.Get<BoxCollider2D>("Charakter").size.x);
        Assert.Contains("Char6", scene.Get<Animator>("Charakter").triggers);
        Assert.Equal(new Vector3(220f, 81.2f, 0f), scene["Right1"].transform.localPosition);
        Assert.True(scene.Click("Char3"));
        Assert.True(Shown("Buy3"));
        Assert.False(Shown("Locked3"));
        Assert.True(scene.Click("Buy3"));
        Assert.Equal(1, PlayerPrefs.GetInt("C3Bought"));
        // 450 minus 400, the Char3 price from BuyingShortOfThePrice, leaves 50.
        Assert.Equal("50", Text("CoinsShop"));
        Assert.True(scene.Click("Kreuz"));
        Assert.False(Shown("CharFeld") || Shown("Char1") || Shown("Right1") || Shown("CoinsShop"));
        Assert.True(Shown("AnfangP"));
    }

    [Fact]
    public void LevelSwitcher()
    {
        StartRun();
        // Each click jumps to the next level's Counter and speed. Four clicks go from level one to
        // level five, where only Level5 is set.
        float[] speeds = { 4.05f, 4.65f, 5.65f, 6.85f };
        int[] counters = { 40, 90, 150, 200 };
        for (int step = 0; step < 4; step++)
        {
            Assert.True(scene.Click("LevelSwitcher"));
            Assert.Equal(speeds[step], Bird.speed);
            Assert.Equal(counters[step], Bird.Counter);
        }
        Assert.True(Bird.Level5);
        Assert.False(Bird.Level4);
    }

    [Fact]
    public void Tutorial()
    {
        scene.Wait(2f);
        Assert.True(scene.Click("HelpButton"));
        Assert.True(Shown("TutorialGO") && Shown("KreuzTutorial"));
        Assert.True(scene.Click("KreuzTutorial"));
        Assert.False(Shown("TutorialGO") || Shown("KreuzTutorial"));
    }

    [Fact]
    public void TipsTicker()
    {
        scene.Wait(12f);
        Assert.InRange(scene.Get<RectTransform>("FlowText").anchoredPosition.x, -110f, -90f);
        scene.Wait(15f);
        // At 27 s the first tip is showing and has scrolled past -590. By 103 s the next tip has
        // replaced it.
        Assert.Equal("Tip: Keep calm and use as less moves as possible", Text("FlowText"));
        Assert.True(scene.Get<RectTransform>("FlowText").anchoredPosition.x < -590f);
        scene.Wait(76f);
        Assert.Equal("Tip: Try to move mostly vertically", Text("FlowText"));
    }

    [Fact]
    public void Clouds()
    {
        scene.Wait(1f);
        // Precision 1 rounds both values to one decimal place; -8 + 0.08 is -7.92.
        Assert.Equal(-3.6f, At("W1").x, 1);
        scene.Wait(4.2f);
        Assert.Equal(-8f + 0.08f, At("W6").x, 1);
    }

    [Fact]
    public void Rate()
    {
        scene.Wait(2f);
        Assert.True(scene.Click("LikeButton"));
        // Application.OpenURL prints the address after "open: ", so Printed holds the page the
        // button opens.
        Assert.Contains("open: https://play.google.com/store/apps/details?id=com.MelleLin.Paffbird", Printed);
    }

    [Fact]
    public void Share()
    {
        scene.Wait(2f);
        Assert.True(scene.Click("ShareButton"));
        // Single fails unless exactly one startActivity line was printed. That line lists each
        // call made on the intent, with its arguments joined by " = ".
        string intent = Printed.Split('\n').Single(line => line.StartsWith("startActivity"));
        // GetStatic<string> returns the class name and the field name joined by a dot, so the
        // action and extras appear in that form.
        Assert.Contains("setAction android.content.Intent.ACTION_SEND", intent);
        Assert.Contains("setType text/plain", intent);
        Assert.Contains("putExtra android.content.Intent.EXTRA_SUBJECT = PAFFBIRD", intent);
        Assert.Contains("putExtra android.content.Intent.EXTRA_TEXT = https://play.google.com/store/apps/details?id=com.MelleLin.Paffbird", intent);
    }
}
