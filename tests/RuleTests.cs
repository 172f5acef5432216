/*
 * These tests check the boundaries and branches the jobs depend on: medal, unlock, level and price
 * thresholds; tap reach and the five Klicks; ad results other than Finished; the free-coins
 * cooldown; one revive per run; the spike cycle; paused taps; and the level switcher wrapping
 * around. Each theory row sends one score, price or level through the same path. Bounce keeps the
 * bird alive between the top and bottom, and WarnAtTheNextSphere brings up a spike warning for the
 * spike tests.
 */
using Paffbird;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The rules and branches the jobs rest on, related cases together.
public class RuleTests : Play
{
    [Theory]
    [InlineData(40, "Bronze")]
    [InlineData(41, "Silber")]
    [InlineData(80, "Silber")]
    [InlineData(81, "Gold")]
    [InlineData(120, "Gold")]
    [InlineData(121, "Smaragt")]
    [InlineData(180, "Smaragt")]
    [InlineData(181, "Diamant")]
    [InlineData(220, "Diamant")]
    [InlineData(221, "Rubin")]
    public void MedalByScore(int score, string medal)
    {
        StartRun();
        Bird.Counter = score;
        Crash();
        // The band edges fall at 40/41, 80/81, 120/121, 180/181 and 220/221. Exactly one trigger,
        // the medal's, is expected on the Animator named Bronze.
        Assert.Equal(new[] { medal }, scene.Get<Animator>("Bronze").triggers);
    }

    [Fact]
    public void TapReachAndMoves()
    {
        scene.Wait(2f);
        // A tap before the run starts does not start a move.
        scene.Tap(-1f, 0f);
        Assert.False(Bird.SollBew);
        scene.Click("StartButton");
        // With the bird at its start, a tap 2.24 units to the left is out of reach and leaves
        // Klicks at 5, while a tap 2.2 units away starts a move.
        scene.Tap(-2.24f, 0f);
        Assert.False(Bird.SollBew);
        Assert.Equal(5f, Bird.Klicks);
        scene.Tap(-2.2f, 0f);
        Assert.True(Bird.SollBew);
        // That first move plus four more use up all five Klicks. A sixth move is refused, so
        // RichtungBew keeps the last upward heading.
        for (int move = 0; move < 4; move++)
        {
            Fly(0f, 1f);
        }
        Assert.Equal(0f, Bird.Klicks);
        Fly(1f, 0f);
        Assert.Equal(new Vector3(0f, 1f, 0f), Bird.RichtungBew);
    }

    [Fact]
    public void SphereCoinOrSuperCoin()
    {
        // With seed 21, the coin that appears after two spheres is a super coin.
        scene = new Scene(21);
        StartRun();
        FlyInto("Sphere(Clone)");
        FlyInto("Sphere(Clone)");
        Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
        Assert.True(Spawner.SuperCoinArt);
        Assert.Equal("SuperCoinS", GameObject.Find("Sphere 1(Clone)").GetComponent<SpriteRenderer>().sprite.name);
        // The super coin adds 10 coins and leaves Counter at the two spheres. It spawns SuperCoin
        // rather than EinSammelCoin and clears SuperCoinArt.
        FlyInto("Sphere 1(Clone)");
        Assert.Equal(10, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(2, Bird.Counter);
        Assert.NotNull(GameObject.Find("SuperCoin(Clone)"));
        Assert.Null(GameObject.Find("EinSammelCoin(Clone)"));
        Assert.False(Spawner.SuperCoinArt);
    }

    [Fact]
    public void BestNotBeatenStays()
    {
        // A saved best of 10 above the score of 4 is kept and shown, and neither the HighScore
        // object nor its sound comes up.
        PlayerPrefs.SetInt("Highscore", 10);
        StartRun();
        Bird.Counter = 4;
        Crash();
        Assert.Equal(10, PlayerPrefs.GetInt("Highscore"));
        Assert.Equal("10", Text("TotBestGO"));
        Assert.False(Shown("HighScore"));
        Assert.DoesNotContain("HighscoreSound", Printed);
    }

    [Fact]
    public void ReviveOnceARun()
    {
        StartRun();
        Crash();
        Assert.True(scene.Click("ReviveButton"));
        Crash();
        // After a revived run crashes again the button is hidden. A retry starts a new run that
        // offers it again.
        Assert.False(Shown("ReviveButton"));
        Assert.True(scene.Click("RetryButton"));
        Crash();
        Assert.True(Shown("ReviveButton"));
    }

    [Theory]
    [InlineData(ShowResult.Skipped)]
    [InlineData(ShowResult.Failed)]
    public void UnfinishedAdChangesNothing(ShowResult result)
    {
        PlayerPrefs.SetInt("Coins", 5);
        scene.Wait(2f);
        // The set result applies to one Show only and then falls back to Finished, so it is set
        // again before the revive click.
        Advertisement.SetNextResult(result);
        Assert.True(scene.Click("StartVid"));
        // A skipped or failed ad gives no coins and counts no view. On revive it leaves the bird
        // dead on the game-over screen with SchonRevived false.
        Assert.Equal(5, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(0, PlayerPrefs.GetInt("AdsViewed"));
        scene.Click("StartButton");
        Crash();
        Advertisement.SetNextResult(result);
        Assert.True(scene.Click("ReviveButton"));
        Assert.True(Bird.Tod && Shown("GameOver") && Shown("ReviveButton"));
        Assert.False(scene.Get<Werbung>("ReviveButton").SchonRevived);
    }

    [Fact]
    public void FreeCoinsCooldown()
    {
        // A saved AdTimer of 15 gives the cooldown. At 14 s the button still refuses clicks, and
        // by 15.1 s it works again. Two finished ads give 0 + 30 + 30 = 60 coins.
        PlayerPrefs.SetInt("AdTimer", 15);
        scene.Wait(2f);
        Assert.True(scene.Click("StartVid"));
        scene.Wait(14f);
        Assert.False(scene.Get<Button>("StartVid").interactable);
        Assert.False(scene.Click("StartVid"));
        scene.Wait(1.1f);
        Assert.True(scene.Click("StartVid"));
        Assert.Equal(60, PlayerPrefs.GetInt("Coins"));
    }

    [Theory]
    [InlineData(3, 400)]
    [InlineData(4, 800)]
    [InlineData(6, 1300)]
    [InlineData(7, 1800)]
    [InlineData(9, 3000)]
    public void BuyingShortOfThePrice(int character, int price)
    {
        // The coins are one short of each price. The click is taken, but nothing is bought, the
        // coins stay and the Buy button stays shown.
        PlayerPrefs.SetInt("Coins", price - 1);
        scene.Wait(2f);
        scene.Click("StartChar");
        scene.Click("Char" + character);
        Assert.True(scene.Click("Buy" + character));
        Assert.Equal(0, PlayerPrefs.GetInt("C" + character + "Bought"));
        Assert.Equal(price - 1, PlayerPrefs.GetInt("Coins"));
        Assert.True(Shown("Buy" + character));
    }

    // The ad's coins were lost when the price came off the count read before the ad.
    [Fact]
    public void BuyingAfterAFreeCoinsAdTakesThePriceFromTheSavedCoins()
    {
        // 400 saved plus 30 from the ad makes 430, and the price of 400 is expected to come off
        // that 430, leaving 30 saved and shown.
        PlayerPrefs.SetInt("Coins", 400);
        scene.Wait(2f);
        Assert.True(scene.Click("StartVid"));
        scene.Click("StartChar");
        scene.Click("Char3");
        Assert.True(scene.Click("Buy3"));
        Assert.Equal(30, PlayerPrefs.GetInt("Coins"));
        Assert.Equal("30", Text("CoinsShop"));
    }

    [Fact]
    public void ChoosingALockedOrAnOwnedCharacter()
    {
        scene.Wait(2f);
        scene.Click("StartChar");
        // Char2 is not owned, so its Buy button shows, its lock hides, Locked3 stays shown and
        // Charakter2 stays false.
        Assert.True(scene.Click("Char2"));
        Assert.True(Shown("Buy2") && Shown("Locked3"));
        Assert.False(Shown("Locked2"));
        Assert.False(scene.Get<CharakterWahl>("CharWahl1").Charakter2);
        // Setting C2Bought in PlayerPrefs between clicks is enough for the next click to select
        // it. Right1 then moves to y 406.6, which is 406.59998 as a float.
        PlayerPrefs.SetInt("C2Bought", 1);
        Assert.True(scene.Click("Char2"));
        Assert.True(scene.Get<CharakterWahl>("CharWahl1").Charakter2);
        Assert.Equal(new Vector3(0f, 406.59998f, 0f), scene["Right1"].transform.localPosition);
        scene.Click("Kreuz");
        scene.Click("StartButton");
        Fly(1f, 0f);
        Assert.Contains("ClickFlugFrog", scene.Get<Animator>("Charakter").triggers);
    }

    [Theory]
    [InlineData(170, "C5Bought", "UnlockMarien", 0)]
    [InlineData(200, "C8Bought", "UnlockTaucher", 0)]
    [InlineData(100, "C2Bought", "UnlockFrog", 1)]
    public void UnlockByScore(int score, string key, string trigger, int owned)
    {
        PlayerPrefs.SetInt(key, owned);
        StartRun();
        // One below the threshold plus one sphere hits it exactly. The key is saved as 1 either
        // way, but the unlock screen and trigger come only when the character was not already
        // owned.
        Bird.Counter = score - 1;
        FlyInto("Sphere(Clone)");
        scene.Wait(Scene.FrameSeconds);
        Assert.Equal(1, PlayerPrefs.GetInt(key));
        Assert.Equal(owned == 0, Shown("Unlocking"));
        Assert.Equal(owned == 0, scene.Get<Animator>("Unlocking").triggers.Contains(trigger));
    }

    [Theory]
    [InlineData(40, 0.4f, 17f, 5)]
    [InlineData(150, 0.6f, 11f, 15)]
    [InlineData(200, 0.6f, 8f, 20)]
    public void LevelStepByScore(int score, float burst, float ravenTime, int reach)
    {
        StartRun();
        Bird.Counter = score - 1;
        FlyInto("Sphere(Clone)");
        // Speed is 4 + 0.02 + burst, compared to four decimals: 4.42 at 40, and 4.62 at 150 and at
        // 200.
        Assert.Equal(4f + 0.02f + burst, Bird.speed, 4);
        Assert.Equal(ravenTime, Bird.NewRabeTime);
        Assert.Equal(reach, Bird.ProgressClickDistance);
    }

    // Up and down at the bird's x, a move at each wall.
    void Bounce(float seconds)
    {
        // Each pass takes one frame from the budget, whether it taps or waits. A tap is made only
        // past 3 or below -3.2 while still heading outward, so there is one tap per wall.
        for (float left = seconds; left > 0f; left -= Scene.FrameSeconds)
        {
            float y = At("Charakter").y;
            if (y > 3f && Bird.RichtungBew.y > 0f)
            {
                Fly(0f, -1f);
            }
            else if (y < -3.2f && Bird.RichtungBew.y < 0f)
            {
                Fly(0f, 1f);
            }
            else
            {
                scene.Wait(Scene.FrameSeconds);
            }
        }
    }

    // The spike timer of 15 s runs out on the start screen at level 2, or a later level.
    Vector3 WarnAtTheNextSphere(int seed, int levels = 1)
    {
        scene = new Scene(seed);
        scene.Wait(2f);
        for (int click = 0; click < levels; click++)
        {
            scene.Click("LevelSwitcher");
        }
        // With the default of one click the run starts at level 2. The sphere collected in the run
        // puts the warning 0.6 above the next sphere, with no spikes yet.
        scene.Wait(15f);
        scene.Click("StartButton");
        FlyInto("Sphere(Clone)");
        Vector3 sphere = At("Sphere(Clone)");
        Assert.True(Shown("Warning"));
        Assert.Equal(sphere + new Vector3(0f, 0.6f, 0f), At("Warning"));
        Assert.False(Shown("Spikes"));
        return sphere;
    }

    // The spike timer starts again at the level's time: 15 s at level 2, 13 s at level 3.
    [Theory]
    [InlineData(1, 15f)]
    [InlineData(2, 13f)]
    public void SpikesAfterTheWarningGrowAndGoAgain(int levels, float spikeTime)
    {
        Vector3 sphere = WarnAtTheNextSphere(0, levels);
        Fly(0f, 1f);
        Bounce(2.5f);
        Assert.True(Shown("Spikes"));
        // After bouncing for 2.5 s the spikes have replaced the warning at the sphere's position.
        // Their scale of about 0.78 rounds to 0.8 at precision 1.
        Assert.Equal(sphere, At("Spikes"));
        Assert.False(Shown("Warning"));
        Assert.Equal(0.78f, scene["Spikes"].transform.localScale.x, 1);
        Bounce(3.2f);
        Assert.False(Shown("Spikes") || Bird.Wand);
        // 3.2 s later the spikes are gone without Wand being set. TimerSpikes has restarted and
        // run down by less than one second from the level's time.
        Assert.InRange(Spawner.TimerSpikes, spikeTime - 1f, spikeTime);
    }

    [Fact]
    public void SpikesEndTheRun()
    {
        WarnAtTheNextSphere(2);
        Fly(0f, 1f);
        // With seed 2 the bouncing bird dies within 4 s, and "Grenze" is never printed.
        Bounce(4f);
        Assert.True(Bird.Tod);
        Assert.DoesNotContain("Grenze", Printed);
    }

    [Fact]
    public void SphereCollectedUnderTheWarningCallsTheSpikesOff()
    {
        WarnAtTheNextSphere(0);
        FlyInto("Sphere(Clone)");
        // 40 from the LevelSwitcher click, plus the helper's sphere, plus this one, makes 42. The
        // warning is off, SollTimerSpikes is false, TimerSpikes is about 11, and no spikes come in
        // the next 2 s.
        Assert.Equal(42, Bird.Counter);
        Assert.False(Shown("Warning") || Spawner.SollTimerSpikes || Bird.Wand);
        Assert.Equal(11f, Spawner.TimerSpikes, 1);
        scene.Wait(2f);
        Assert.False(Shown("Spikes"));
    }

    [Fact]
    public void TapsWaitWhilePaused()
    {
        StartRun();
        scene.Click("Pause");
        // A tap while paused starts no move and leaves ClickPos at the origin. After resuming, the
        // same tap starts a move.
        scene.Tap(-1f, 0f);
        Assert.False(Bird.SollBew);
        Assert.Equal(new Vector3(0f, 0f, 0f), At("ClickPos"));
        scene.Click("Pause");
        scene.Tap(-1f, 0f);
        Assert.True(Bird.SollBew);
    }

    [Fact]
    public void LevelerWrapsFromFiveToOne()
    {
        StartRun();
        for (int click = 0; click < 4; click++)
        {
            scene.Click("LevelSwitcher");
        }
        scene.Wait(1f);
        // The fifth click wraps to level one: Counter 0, speed 3.25 and GameBG at 15.86. A sixth
        // click gives level two.
        scene.Click("LevelSwitcher");
        Assert.Equal(0, Bird.Counter);
        Assert.Equal(3.25f, Bird.speed);
        Assert.False(Bird.Level5);
        Assert.Equal(15.86f, At("GameBG").x);
        scene.Click("LevelSwitcher");
        Assert.True(Bird.Level2);
    }

    [Fact]
    public void RetryResetsTheRun()
    {
        StartRun();
        // Two clicks reach level three, then a crash, a revive and a second crash leave only
        // Retry. Retry is expected to restore every level-one value and make a revive available
        // again.
        scene.Click("LevelSwitcher");
        scene.Click("LevelSwitcher");
        scene.Wait(1f);
        Crash();
        scene.Click("ReviveButton");
        Crash();
        Assert.True(scene.Click("RetryButton"));
        Assert.Equal(3.25f, Bird.speed);
        Assert.False(Bird.Level2 || Bird.Level3);
        Assert.Equal(5, Bird.ProgressClickDistance);
        Assert.Equal(20f, Bird.NewRabeTime);
        Assert.Equal(15f, Spawner.TimerSpikes);
        Assert.Equal(15.86f, At("GameBG").x);
        Assert.False(scene.Get<Werbung>("ReviveButton").SchonRevived);
        Assert.True(Shown("Musik") && Shown("Pause") && Shown("Score"));
        Assert.False(Shown("Bronze") || Shown("TotScoreText") || Shown("HomeButton"));
    }
}
