// The host's part: builds the scene that the scripts of src/ expect (the game's scene) on the
// stand-in for Unity in stubs/, and plays it with clicks, taps and frames of time.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace Paffbird
{
    /// <summary>
    /// Keeps every object the scene builds by name, prefabs taken out of the play loop included,
    /// together with the click handlers and the scripts to wire. Constructing one resets the static
    /// PlayerLoop, which clears the objects of any Scene made before, so only the newest one plays.
    /// </summary>
    public class Scene
    {
        // A frame that floats hold exactly, so the frames of a wait add up to what the scripts count.
        public const float FrameSeconds = 1f / 64f;

        // Where a script's field names an object under another name: "Script.Field" or "Field".
        static readonly Dictionary<string, string> Aliases = new Dictionary<string, string>
        {
            ["CharakterAnim"] = "Charakter", ["Retry"] = "RetryButton", ["Retryknopf"] = "RetryButton",
            ["Skull"] = "SkullS", ["Medal"] = "Bronze", ["Unlock"] = "Unlocking",
            ["countText"] = "Score", ["Counter"] = "Score", ["coinText"] = "CoinsG", ["Coins"] = "CoinsG",
            ["CoinsText"] = "CoinsG", ["CoinZ"] = "CoinZeichen", ["TotScoreText2"] = "TotScoreText",
            ["TotText"] = "TotScoreText", ["ToTBest"] = "TotBestGO", ["StartB"] = "StartBild",
            ["StartBut"] = "StartButton", ["PlusCoins"] = "PlusC", ["EinstellButton"] = "SettingsBut",
            ["MusikButton"] = "MusikG", ["SoundButton"] = "SoundG", ["WerbeC"] = "StartVid",
            ["WerbeGO"] = "StartVid", ["HomeBT"] = "HomeButton", ["HomeBut"] = "HomeButton",
            ["HomeButtonWeg"] = "HomeButton", ["CharButtonWeg"] = "CharButton", ["CharWahlC"] = "CharWahl1",
            ["ShareButtonH"] = "ShareButton", ["LikeButtonH"] = "LikeButton", ["HelpButtonH"] = "HelpButton",
            ["LeaderButtonH"] = "LeaderButton", ["TipsFeldH"] = "TipsFeld", ["FlowTextH"] = "FlowText",
            ["Text"] = "FlowText", ["AnfangPH"] = "AnfangP", ["AnfangPC"] = "AnfangP", ["AnfangPS"] = "AnfangP",
            ["CoinsShopText"] = "CoinsShop", ["ShopCoins"] = "CoinsShop", ["ShopC"] = "CoinsShop",
            ["CShopZeichen"] = "CZeichen", ["TutGO"] = "TutorialGO", ["KreuzGO"] = "KreuzTutorial",
            ["ClickAnimator"] = "ClickPos", ["GOClickPos"] = "ClickPos", ["SpawnItem"] = "Sphere",
            ["Coin"] = "Sphere 1", ["Spawner.SuperCoin"] = "Sphere 2", ["EinsammelPrefab"] = "Einsammel",
            ["EinsammelCoinPrefab"] = "EinSammelCoin", ["EinsammelSuperCoinPrefab"] = "SuperCoin",
            ["W1R"] = "W1", ["W2R"] = "W2", ["W3R"] = "W3", ["W4R"] = "W4", ["W5R"] = "W5", ["W6R"] = "W6",
            ["Buy2GO"] = "Buy2", ["Buy3GO"] = "Buy3", ["Buy4GO"] = "Buy4", ["Buy5GO"] = "Buy5",
            ["Buy6GO"] = "Buy6", ["Buy7GO"] = "Buy7", ["Buy8GO"] = "Buy8", ["Buy9GO"] = "Buy9",
        };

        /// <summary>
        /// Every object Build made, by name; prefabs stay here after Prefab removes them from the
        /// loop's scene, so Wire can still hand them to fields.
        /// </summary>
        readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
        /// <summary>
        /// Placeholder sprites and clips, one per name, so two fields that resolve to the same name
        /// share one object.
        /// </summary>
        readonly Dictionary<string, UnityEngine.Object> assets = new Dictionary<string, UnityEngine.Object>();
        /// <summary>
        /// Button name to the handlers Click runs, in the order they were given to On.
        /// </summary>
        readonly Dictionary<string, List<Action>> clicks = new Dictionary<string, List<Action>>();
        /// <summary>
        /// Each script that Add attached, in order; Wire walks only these, so clones made later
        /// while playing are never wired.
        /// </summary>
        readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();

        // A fresh scene: the stand-in's objects, PlayerPrefs, time and input start over.
        public Scene(int seed = 0)
        {
            // Reset has to come first: each new GameObject joins the loop's scene, and a later
            // Reset would empty it again. The seed makes Random repeat from run to run.
            PlayerLoop.Reset(seed);
            Build();
            // Wire runs after Build so that every object and script exists when fields are filled.
            Wire();
        }

        /// <summary>
        /// Throws KeyNotFoundException for a name Build never made.
        /// </summary>
        public GameObject this[string name]
        {
            get { return objects[name]; }
        }

        public T Get<T>(string name) where T : class
        {
            // Null if the object lacks such a component; an unknown name throws as the indexer
            // does.
            return objects[name].GetComponent<T>();
        }

        /// <summary>
        /// Order matters here: an object must exist before Place, Get or parenting name it, and a
        /// name added twice gets the second call's components on the same object, as StartButton
        /// does below.
        /// </summary>
        void Build()
        {
            Add("Charakter", typeof(Controller), typeof(AudioSource), typeof(TrailRenderer), typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(Animator)).tag = "Charakter";
            Get<BoxCollider2D>("Charakter").size = new Vector2(0.85f, 0.68f);
            Add("ItemSpawner", typeof(Spawner));
            Add("SpeedRabe", typeof(TrailRenderer), typeof(SpriteRenderer), typeof(BoxCollider2D)).tag = "Rabe";
            Place("SpeedRabe", 6f, 0f);
            Get<BoxCollider2D>("SpeedRabe").size = new Vector2(0.9f, 0.6f);
            Add("Spikes", typeof(BoxCollider2D)).tag = "Spikes";
            Get<BoxCollider2D>("Spikes").size = new Vector2(1f, 1f);
            // Touch in the loop compares boxes by position and size only, so this scale does not
            // shrink the Spikes box.
            objects["Spikes"].transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
            Add("Warning", typeof(SpriteRenderer));
            // Walls just outside the area where spheres spawn (x -2.18..2.18, y -3.39..3.2).
            Wall("GrenzeLinks", -2.95f, 0f, 0.5f, 10f);
            // The inner edges at x ±2.7, y 3.7 and y -3.9 all lie outside that area; the right
            // wall, for one, spans x 2.7..3.2.
            Wall("GrenzeRechts", 2.95f, 0f, 0.5f, 10f);
            Wall("GrenzeOben", 0f, 3.95f, 7f, 0.5f);
            Wall("GrenzeUnten", 0f, -4.15f, 7f, 0.5f);
            Add("GameBG");
            Place("GameBG", 15.86f, 0f);
            Add("Laubsystem");
            Add("Schnee");
            Add("Gas");
            Add("Wolken", typeof(Wolken));
            // Starting points of the clouds W1..W6, paired by index: W1 at (-4, 4), W6 at (6,
            // 3.5).
            float[] wolkenX = { -4f, 2f, -1f, 4f, -7f, 6f };
            float[] wolkenY = { 4f, 2.44f, 0.5f, 1.84f, -0.21f, 3.5f };
            for (int i = 0; i < 6; i++)
            {
                Add("W" + (i + 1));
                Place("W" + (i + 1), wolkenX[i], wolkenY[i]);
            }
            Add("Musik", typeof(AudioSource));
            Add("ClickPos", typeof(ClickAnim), typeof(Animator));
            Add("Klick1");
            Add("Klick2");
            Add("Klick3");
            Add("Klick4");
            Add("Klick5");
            Add("LevelSwitcher", typeof(Button));

            Add("Splash", typeof(Splash));
            Add("braroTor");
            Add("StartCanvas");
            // The start screen hangs in the start canvas that the splash shows.
            foreach (string name in new[] { "StartBild", "StartButton", "StartChar", "StartVid", "PlusC", "SettingsBut", "ShareButton", "LikeButton", "HelpButton", "LeaderButton", "TipsFeld", "FlowText", "AnfangP" })
            {
                // Parenting lets the hide loop below cover the whole start screen by hiding
                // StartCanvas alone, since activeInHierarchy looks up through the parents.
                Add(name).transform.parent = objects["StartCanvas"].transform;
            }
            // A second Add on a name already made adds these components to the parented object
            // instead of making a new one.
            Add("StartButton", typeof(StartBut), typeof(Button));
            Add("StartChar", typeof(Button));
            Add("StartVid", typeof(WerbungCoins), typeof(Button));
            Add("SettingsBut", typeof(Settings), typeof(Button));
            Add("ShareButton", typeof(Share), typeof(Button));
            Add("LikeButton", typeof(Rate), typeof(Button));
            Add("HelpButton", typeof(Tutorial), typeof(Button));
            Add("LeaderButton", typeof(Button));
            Add("FlowText", typeof(FlowingTips), typeof(Text), typeof(RectTransform));
            Get<Text>("FlowText").text = "Tip: Try to move mostly vertically";
            Get<RectTransform>("FlowText").anchoredPosition = new Vector2(-600f, -306.82f);
            Add("Einstellungen");
            Add("MusikG", typeof(MusikOnOff), typeof(Button));
            Add("SoundG", typeof(SoundONOFF), typeof(Button));
            Add("TutorialGO");
            Add("KreuzTutorial", typeof(KreuzTut), typeof(Button));

            Add("Score", typeof(Text)).GetComponent<Text>().text = "0";
            Add("CoinsG", typeof(Text));
            Add("CoinZeichen");
            Add("Pause", typeof(Pause), typeof(Button));
            Add("GameOver");
            // Parked far above the view, at y 1290.
            Place("GameOver", 0f, 1290f);
            Add("HomeButton", typeof(HomeBut), typeof(Button));
            Add("RetryButton", typeof(Restart), typeof(Animator), typeof(Button));
            Add("SkullS", typeof(Animator));
            Add("CharButton", typeof(Button));
            Add("TotScoreText", typeof(Text));
            Add("TotBestGO", typeof(Text));
            Add("ReviveButton", typeof(Werbung), typeof(Button));
            Add("Bronze", typeof(Animator));
            Add("HighScore");
            Add("HighscorePartikel");
            Add("Unlocking", typeof(Animator));

            // One object carries the four scripts of the character choice; the handlers below take
            // each of them from here by type.
            Add("CharWahl1", typeof(CharakterWahl), typeof(CharBut), typeof(BuyChar2), typeof(Schließ));
            Add("CharFeld");
            Add("Kreuz", typeof(Button));
            Add("Right1");
            Add("CZeichen");
            Add("Char1", typeof(Button));
            // Only characters 2 to 9 get a lock and a buy button; Char1 has neither.
            for (int i = 2; i <= 9; i++)
            {
                Add("Char" + i, typeof(Button));
                Add("Locked" + i);
                Add("Buy" + i, typeof(Button));
            }
            Add("CoinsShop", typeof(Text));

            // Prefab takes the object out of the loop's scene, so it neither updates nor collides,
            // while objects keeps it for Wire; the tag lands on the returned object.
            PlayerLoop.Prefab(Add("Sphere", typeof(Einsammeln), typeof(BoxCollider2D))).tag = "Item";
            PlayerLoop.Prefab(Add("Sphere 1", typeof(EinsammelCoin), typeof(SpriteRenderer), typeof(BoxCollider2D))).tag = "Coin";
            PlayerLoop.Prefab(Add("Sphere 2", typeof(EinsammelSuperCoin), typeof(SpriteRenderer), typeof(BoxCollider2D)));
            // The chained assignment gives both boxes 0.6 by 0.6; Sphere 2 keeps the default 1 by
            // 1.
            Get<BoxCollider2D>("Sphere").size = Get<BoxCollider2D>("Sphere 1").size = new Vector2(0.6f, 0.6f);
            PlayerLoop.Prefab(Add("Einsammel", typeof(ParticleSystem)));
            PlayerLoop.Prefab(Add("EinSammelCoin", typeof(ParticleSystem)));
            PlayerLoop.Prefab(Add("SuperCoin", typeof(ParticleSystem)));

            // What a script only shows later starts hidden.
            foreach (string name in new[] { "StartCanvas", "Score", "CoinsG", "CoinZeichen", "Pause", "GameOver", "HomeButton", "RetryButton",
                "SkullS", "CharButton", "TotScoreText", "TotBestGO", "ReviveButton", "Bronze", "HighScore", "HighscorePartikel", "Unlocking",
                "Laubsystem", "Schnee", "Gas", "Warning", "Spikes", "Einstellungen", "MusikG", "SoundG", "Musik", "TutorialGO", "KreuzTutorial",
                "CharFeld", "Kreuz", "Right1", "CoinsShop", "CZeichen" })
            {
                // Hiding a parent hides its children too, and the loop runs Start, Update and
                // collisions only for objects shown in the hierarchy.
                objects[name].SetActive(false);
            }
            // Char1..Char9 start hidden, as do Locked2..Locked9 and Buy2..Buy9.
            for (int i = 1; i <= 9; i++)
            {
                objects["Char" + i].SetActive(false);
                if (i > 1)
                {
                    objects["Locked" + i].SetActive(false);
                    objects["Buy" + i].SetActive(false);
                }
            }

            // The game-over panel slides in within half a second.
            Get<Controller>("Charakter").speedAni = 3000f;

            On("StartButton", Get<StartBut>("StartButton").StartClick);
            On("Pause", Get<Pause>("Pause").Stop);
            On("RetryButton", Get<Restart>("RetryButton").RestartGame);
            // Home first restarts through the retry button's script, then runs HomeGehen, in this
            // order.
            On("HomeButton", Get<Restart>("RetryButton").RestartGame, Get<HomeBut>("HomeButton").HomeGehen);
            On("ReviveButton", Get<Werbung>("ReviveButton").ShowAd);
            On("StartVid", Get<WerbungCoins>("StartVid").ShowAdCoin);
            On("StartChar", Get<CharBut>("CharWahl1").CharButton);
            On("CharButton", Get<CharBut>("CharWahl1").CharButton);
            On("Kreuz", Get<Schließ>("CharWahl1").Schließen);
            On("LevelSwitcher", Get<Schließ>("CharWahl1").Leveler);
            On("SettingsBut", Get<Settings>("SettingsBut").OpenEinstellungen);
            On("MusikG", Get<MusikOnOff>("MusikG").MusikSwitch);
            On("SoundG", Get<SoundONOFF>("SoundG").SoundSwitch);
            On("ShareButton", Get<Share>("ShareButton").shareText);
            On("LikeButton", Get<Rate>("LikeButton").RateGame);
            On("HelpButton", Get<Tutorial>("HelpButton").Tut);
            On("KreuzTutorial", Get<KreuzTut>("KreuzTutorial").CloseTut);
            for (int i = 1; i <= 9; i++)
            {
                // Binds the instance method named like the button: i = 3 gives CharakterWahl.Char3
                // for button Char3 and BuyChar2.Buy3 for Buy3; a missing method throws
                // ArgumentException while building.
                On("Char" + i, (Action)Delegate.CreateDelegate(typeof(Action), Get<CharakterWahl>("CharWahl1"), "Char" + i));
                if (i > 1)
                {
                    On("Buy" + i, (Action)Delegate.CreateDelegate(typeof(Action), Get<BuyChar2>("CharWahl1"), "Buy" + i));
                }
            }
        }

        // An object by name, made on first mention, with the components given.
        GameObject Add(string name, params Type[] components)
        {
            // The first mention makes the object; later ones reuse it, so component types add up
            // across calls.
            if (!objects.TryGetValue(name, out GameObject gameObject))
            {
                gameObject = objects[name] = new GameObject(name);
            }
            foreach (Type type in components)
            {
                // A type is added again even if the object already has one, and GetComponent then
                // returns the first.
                Component component = gameObject.AddComponent(type);
                if (component is MonoBehaviour script)
                {
                    // Only MonoBehaviours are kept, since Wire fills the public fields of scripts
                    // alone.
                    scripts.Add(script);
                }
            }
            return gameObject;
        }

        void Place(string name, float x, float y)
        {
            objects[name].transform.position = new Vector3(x, y, 0f);
        }

        void Wall(string name, float x, float y, float width, float height)
        {
            Add(name, typeof(BoxCollider2D)).tag = "Grenze";
            Place(name, x, y);
            Get<BoxCollider2D>(name).size = new Vector2(width, height);
        }

        void On(string name, params Action[] handlers)
        {
            // A second On for the same name replaces the handlers instead of adding to them.
            clicks[name] = handlers.ToList();
        }

        // Each script's public fields get the object of their name (or alias), or its component of
        // the field's type; sprites and clips get blank placeholders named after the field.
        void Wire()
        {
            foreach (MonoBehaviour script in scripts)
            {
                foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    // Lookup goes from the script-qualified alias to the bare alias to the field
                    // name itself: Spawner's SuperCoin becomes "Sphere 2", any script's Coin
                    // becomes "Sphere 1", and a field called Score stays "Score".
                    string name = Aliases.GetValueOrDefault(script.GetType().Name + "." + field.Name) ?? Aliases.GetValueOrDefault(field.Name) ?? field.Name;
                    object value = null;
                    // Sprites and clips never come from objects; each gets a placeholder named
                    // after the resolved name.
                    if (field.FieldType == typeof(Sprite) || field.FieldType == typeof(AudioClip))
                    {
                        value = Asset(field.FieldType, name);
                    }
                    else if (objects.TryGetValue(name, out GameObject target) && field.FieldType == typeof(GameObject))
                    {
                        value = target;
                    }
                    else if (target != null && typeof(Component).IsAssignableFrom(field.FieldType))
                    {
                        // Reached only when the name was found, since target stays null otherwise;
                        // a missing component leaves value null.
                        value = target.GetComponent(field.FieldType);
                    }
                    // A field that already holds a value, such as one set in the script's own
                    // initializer, is left alone.
                    if (value != null && field.GetValue(script) == null)
                    {
                        field.SetValue(script, value);
                    }
                }
            }
        }

        UnityEngine.Object Asset(Type type, string name)
        {
            if (!assets.TryGetValue(name, out UnityEngine.Object asset))
            {
                // Made with the type's parameterless constructor; the name set here is what a
                // printed sound line shows.
                asset = assets[name] = (UnityEngine.Object)Activator.CreateInstance(type);
                asset.name = name;
            }
            return asset;
        }

        // A click on a button: only if it is shown and, with a Button, interactable.
        public bool Click(string name)
        {
            // Unknown names give null here and fall into the refusal below rather than throwing.
            GameObject button = objects.GetValueOrDefault(name);
            Button component = button?.GetComponent<Button>();
            // Refused, with false: an unknown or hidden object, a hidden parent such as the start
            // canvas, a Button that is not interactable, or a name without handlers.
            if (button == null || !button.activeInHierarchy || (component != null && !component.interactable) || !clicks.ContainsKey(name))
            {
                return false;
            }
            foreach (Action handler in clicks[name])
            {
                handler();
            }
            return true;
        }

        // A touch at a world point: one frame with the mouse button down there.
        public void Tap(float x, float y)
        {
            // The press lasts exactly one frame, since Frame clears Input.down at its end.
            Input.Press(new Vector3(x, y, 0f));
            PlayerLoop.Frame(FrameSeconds);
        }

        // Frames until a timer of that many seconds, counted down as the scripts count, runs out.
        public void Wait(float seconds)
        {
            // The loop subtracts as a countdown timer would: Wait(1) runs 64 frames since 1/64 is
            // exact, Wait(0.05) runs 4 frames (0.0625 s, the first count whose sum reaches it),
            // and zero or less runs none.
            for (float left = seconds; left > 0f; left -= FrameSeconds)
            {
                PlayerLoop.Frame(FrameSeconds);
            }
        }

        // What the screen shows.
        public string Show()
        {
            // Objects in the loop's scene, clones included and prefabs excluded, kept only if
            // shown through their parents.
            var live = PlayerLoop.Objects.Where(gameObject => gameObject.activeInHierarchy).ToList();
            // The first line lists the shown names in the order they joined the scene.
            var text = new StringBuilder("shown: " + string.Join(", ", live.Select(gameObject => gameObject.name)) + "\n");
            foreach (GameObject gameObject in live)
            {
                if (gameObject.GetComponent<Text>() is Text label)
                {
                    text.Append($"text {gameObject.name}: {label.text}\n");
                }
                // Positions only for the character, spheres and their clones such as
                // "Sphere(Clone)", spikes, SpeedRabe, the clouds W1..W6 (two-letter names starting
                // with W) and GameBG.
                if (gameObject.name == "Charakter" || gameObject.name.StartsWith("Sphere") || gameObject.name == "Spikes" || gameObject.name == "SpeedRabe"
                    || (gameObject.name.Length == 2 && gameObject.name[0] == 'W') || gameObject.name == "GameBG")
                {
                    text.Append($"at {gameObject.name}: {gameObject.transform.position}\n");
                }
            }
            foreach (string name in new[] { "MusikG", "SoundG" })
            {
                // An unset override sprite prints as an empty name.
                text.Append($"sprite {name}: {Get<Button>(name).image.overrideSprite?.name}\n");
            }
            // Unlike the loops above, hidden objects count here, so a trigger set on a hidden
            // animator still shows.
            foreach (GameObject gameObject in PlayerLoop.Objects)
            {
                if (gameObject.GetComponent<Animator>() is Animator animator && animator.triggers.Count > 0)
                {
                    text.Append($"triggers {gameObject.name}: {string.Join(", ", animator.triggers)}\n");
                }
            }
            return text.ToString();
        }
    }
}
