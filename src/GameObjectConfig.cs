/*
 * Builds and serves a fixed table of game object settings: prefab name, category, texture, combat
 * values, motion and timing, with one GameObjectData per entry. The constructor fills the table by
 * calling SetAllGameObjectConfigs. That method appends sixty entries one at a time to the shared
 * ssoData array, in the order enemies, rocks, meteors, galaxies, planets, fogs and presents, and
 * then stores the total in GameObjectCount. GetGameObjectValue finds an entry by its prefab name
 * with a linear scan of that array, and GetAllGameObjectConfigs hands out the array itself.
 * GetCategoryText maps the category strings used in the table to text fetched from
 * TextLanguageScript.
 */
using System;


/// <summary>
/// Holds the configuration of all game objects
/// </summary>
public class GameObjectConfig
{
    /// <summary>
    /// Number of entries added by the last SetAllGameObjectConfigs run, written at its end (60 for
    /// the table below). It is kept apart from ssoData.Length, so the two match only as long as
    /// nothing else assigns GameObjectCount.
    /// </summary>
    private int mGameObjectCount;
    /// <summary>
    /// Backing table shared by every method here. It starts as an empty array rather than null, so
    /// Array.Resize and the Length checks work on the first append. A lookup made before any
    /// entries exist therefore finds nothing and returns null instead of throwing.
    /// </summary>
    private GameObjectData[] ssoData = new GameObjectData[0];

    /// <summary>
    /// Constructor
    /// </summary>
	public GameObjectConfig()
	{
        //Generation of all game configurations
        SetAllGameObjectConfigs();
	}

    #region get/set methods of the count field

    /// <summary>
    /// Number of configured game objects
    /// </summary>
    public int GameObjectCount
    {
        // Reads the stored count; it does not recount ssoData.
        get { return mGameObjectCount; }
        // Public setter: any caller can change the reported count without changing the table.
        set { mGameObjectCount = value; }
    }

    #endregion

    /// <summary>
    /// It changes the text according to the language
    /// </summary>
    /// <param name="PsCategory">The category of the object</param>
    /// <returns>The Text</returns>
    public String GetCategoryText(String PsCategory)
    {
        // Starts empty, so a category not listed below, such as an unknown or misspelled string,
        // falls through the switch and the method returns String.Empty rather than null.
        String lsCategoryText = String.Empty;
        // Matching is exact and case-sensitive, as with any string switch, and a null PsCategory
        // matches no case and also yields String.Empty. The seven cases cover every GOCategory
        // value set in SetAllGameObjectConfigs, so any entry from the table gets text here.
        switch (PsCategory)
        {
            // Each case asks TextLanguageScript.Instance for the text under a fixed key on every
            // call. Nothing is cached in this class, so each call returns whatever that object
            // gives at that moment. For example, the entry built as EnemyFast carries GOCategory
            // "Enemy" and lands here.
            case "Enemy":
                lsCategoryText = TextLanguageScript.Instance.GetText("15");
                break;
            // Reached by the sixteen rock entries.
            case "Rock":
                lsCategoryText = TextLanguageScript.Instance.GetText("16");
                break;
            // Reached by the five galaxy entries.
            case "Galaxy":
                lsCategoryText = TextLanguageScript.Instance.GetText("17");
                break;
            // The Veil entries are also built with the "Meteor" category, so they receive the same
            // text as the meteor entries.
            case "Meteor":
                lsCategoryText = TextLanguageScript.Instance.GetText("18");
                break;
            // Reached by the eight planet entries.
            case "Planet":
                lsCategoryText = TextLanguageScript.Instance.GetText("19");
                break;
            // Reached by the seven entries whose names end in Present, including
            // PlayerPointPresent.
            case "Present":
                lsCategoryText = TextLanguageScript.Instance.GetText("20");
                break;
            // Reached by the five fog entries.
            case "Fog":
                lsCategoryText = TextLanguageScript.Instance.GetText("21");
                break;
        }
        // Returns the text of the matched case, or String.Empty when none matched.
        return lsCategoryText;
    }

    /// <summary>
    /// It returns the configuration of the game object with the given prefab name
    /// </summary>
    /// <param name="PrefabName">The name of the prefab</param>
    /// <returns>The configuration, or null if none matches</returns>
    public GameObjectData GetGameObjectValue(String PrefabName)
    {
        // Null is the result for any name that matches no entry, including when the table is still
        // empty.
        GameObjectData soResult = null;
        // Linear scan in the order entries were appended, so cost grows with the table. A name
        // near the end, such as PlayerPointPresent at index 59, needs 60 comparisons, while
        // EnemyFast at index 0 needs one.
        for (int i = 0; i < ssoData.Length; i++)
        {
            // String.Equals here is ordinal and case-sensitive, so "rockice" does not find
            // "RockIce". A null PrefabName compares unequal to every non-null name and ends with a
            // null result rather than an exception, since every entry in the table has a prefab
            // name set.
            if (ssoData[i].GOPrefabName.Equals(PrefabName))
            {
                // The stored instance itself is returned, not a copy. GameObjectData is a
                // reference type, so changing a field on the result changes the entry that every
                // later lookup sees. Example: searching "RockIce" stops here at index 23, after
                // the eleven enemies and twelve earlier rocks.
                soResult = ssoData[i];
                // Stops at the first match. Each prefab name in the table below is distinct, so
                // the first match is the only one.
                break;
            }
        }
        // Returns the first matching entry, or the null set above.
        return soResult;
    }

    /// <summary>
    /// It returns all configurations of the game objects
    /// </summary>
    /// <returns>An array of configurations of the game objects</returns>
    public GameObjectData[] GetAllGameObjectConfigs()
    {
        // Returns the live backing array, not a copy. Callers see all sixty entries in build
        // order, and any change they make to an element or its fields also changes what
        // GetGameObjectValue finds.
        return ssoData;
    }

    /// <summary>
    /// It builds and returns the array with configurations of the game objects
    /// </summary>
    public GameObjectData[] SetAllGameObjectConfigs()
    {
        // Slot for the next entry and, at the end, the number of entries added. It advances by one
        // after each append and becomes GameObjectCount.
        int liIndex = 0;
        // One variable is reused for every entry, but each block assigns a new GameObjectData
        // first, so the array never holds two references to the same instance.
        GameObjectData soITem = null;

        // Every block below follows the same steps: create a fresh object, set all fields, grow
        // the array by one and store the object at liIndex. The first eleven blocks are the
        // "Enemy" category. They are the only entries with nonzero GOAddPoints and, together with
        // PlayerRocketPresent, the only ones with nonzero GOMaxShots.
        soITem = new GameObjectData();
        // GOPrefabName is the key GetGameObjectValue compares against, so renaming an entry here
        // changes which lookups find it.
        soITem.GOPrefabName = "EnemyFast";
        // The category string must match a case in GetCategoryText exactly, or that method returns
        // String.Empty for this entry.
        soITem.GOCategory = "Enemy";
        // The texture is fetched with the same string as the prefab name. This happens while the
        // table is built, not when an entry is looked up, so all sixty GameConsts.GetTexture calls
        // run inside the constructor.
        soITem.GOTexture = GameConsts.GetTexture("EnemyFast");
        // Across the enemies GODamage equals GOHealth: 1 for the first eight and 2 for the last
        // three.
        soITem.GODamage = 1;
        soITem.GOHealth = 1;
        // GOHealthPlus is 1 for the first five enemies and 2 for the other six.
        soITem.GOHealthPlus = 1;
        soITem.GOMaxShots = 5;
        // Enemy points come in three steps: 10, then 15 for EnemyRocket and EnemyGreen, then 20
        // for the last three enemies.
        soITem.GOAddPoints = 10;
        soITem.GORotationSpeed = 0;
        // Each speed in this table has equal x and y components; for enemies they range from 2 to
        // 6.
        soITem.GOSpeed = new UnityEngine.Vector2(3, 3);
        // The direction (0, -1) is shared by all enemies; a few rocks and meteors further down add
        // a small x component instead.
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        // Enemy shooting rates vary from 0.1 (EnemyYellowRound) to 0.5, while every non-enemy
        // entry sets 0.0.
        soITem.GOShotingRate = 0.2F;
        // GOTime is 0 for every enemy and rock. Only the presents set it to 15, apart from
        // PlayerPointPresent.
        soITem.GOTime = 0;
        // GOType groups the table: 2 for enemies and rocks; 1 for meteors, veils, galaxies,
        // planets and fogs; 0 for presents.
        soITem.GOType = 2;

        // Array.Resize allocates a new array one element longer and copies the old entries across,
        // so ssoData.Length stays equal to the number of entries appended so far. Traced: before
        // this first append the length is 0 and becomes 1; before the last append it is 59 and
        // becomes 60.
        Array.Resize(ref ssoData, ssoData.Length + 1);
        // liIndex equals ssoData.Length - 1 at this point, so the new object fills the slot that
        // Resize just added.
        ssoData[liIndex] = soITem;
        // Advancing after the store keeps liIndex equal to the number of entries in the array.
        liIndex++;

        // Same as EnemyFast except for a lower speed of 2 and a GOShotingRate of 0.5 instead of
        // 0.2.
        soITem = new GameObjectData();
        soITem.GOPrefabName = "EnemyFastCurve";
        soITem.GOCategory = "Enemy";
        soITem.GOTexture = GameConsts.GetTexture("EnemyFastCurve");
        soITem.GODamage = 1;
        soITem.GOHealth = 1;
        soITem.GOHealthPlus = 1;
        soITem.GOMaxShots = 5;
        soITem.GOAddPoints = 10;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(2, 2);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.5F;
        soITem.GOTime = 0;
        soITem.GOType = 2;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;

        // EnemyStarship and EnemyGreenPanter are the enemies with 10 shots; the others allow 5 to
        // 8.
        soITem = new GameObjectData();
        soITem.GOPrefabName = "EnemyStarship";
        soITem.GOCategory = "Enemy";
        soITem.GOTexture = GameConsts.GetTexture("EnemyStarship");
        soITem.GODamage = 1;
        soITem.GOHealth = 1;
        soITem.GOHealthPlus = 1;
        soITem.GOMaxShots = 10;
        soITem.GOAddPoints = 10;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(2, 2);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.3F;
        soITem.GOTime = 0;
        soITem.GOType = 2;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;

        // EnemyKlingonWide and the next entry, EnemyKlingonNarrow, hold identical values apart
        // from name and texture.
        soITem = new GameObjectData();
        soITem.GOPrefabName = "EnemyKlingonWide";
        soITem.GOCategory = "Enemy";
        soITem.GOTexture = GameConsts.GetTexture("EnemyKlingonWide");
        soITem.GODamage = 1;
        soITem.GOHealth = 1;
        soITem.GOHealthPlus = 1;
        soITem.GOMaxShots = 7;
        soITem.GOAddPoints = 10;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(2, 2);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.4F;
        soITem.GOTime = 0;
        soITem.GOType = 2;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;

        soITem = new GameObjectData();
        soITem.GOPrefabName = "EnemyKlingonNarrow";
        soITem.GOCategory = "Enemy";
        soITem.GOTexture = GameConsts.GetTexture("EnemyKlingonNarrow");
        soITem.GODamage = 1;
        soITem.GOHealth = 1;
        soITem.GOHealthPlus = 1;
        soITem.GOMaxShots = 7;
        soITem.GOAddPoints = 10;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(2, 2);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.4F;
        soITem.GOTime = 0;
        soITem.GOType = 2;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;

        // EnemyRocket is the first enemy with GOHealthPlus 2 and 15 points, and its GOShotingRate
        // of 0.15 is the lowest so far.
        soITem = new GameObjectData();
        soITem.GOPrefabName = "EnemyRocket";
        soITem.GOCategory = "Enemy";
        soITem.GOTexture = GameConsts.GetTexture("EnemyRocket");
        soITem.GODamage = 1;
        soITem.GOHealth = 1;
        soITem.GOHealthPlus = 2;
        soITem.GOMaxShots = 6;
        soITem.GOAddPoints = 15;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(3, 3);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.15F;
        soITem.GOTime = 0;
        soITem.GOType = 2;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;

        soITem = new GameObjectData();
        soITem.GOPrefabName = "EnemyGreenPanter";
        soITem.GOCategory = "Enemy";
        soITem.GOTexture = GameConsts.GetTexture("EnemyGreenPanter");
        soITem.GODamage = 1;
        soITem.GOHealth = 1;
        soITem.GOHealthPlus = 2;
        soITem.GOMaxShots = 10;
        soITem.GOAddPoints = 10;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(2, 2);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.2F;
        soITem.GOTime = 0;
        soITem.GOType = 2;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;

        soITem = new GameObjectData();
        soITem.GOPrefabName = "EnemyGreen";
        soITem.GOCategory = "Enemy";
        soITem.GOTexture = GameConsts.GetTexture("EnemyGreen");
        soITem.GODamage = 1;
        soITem.GOHealth = 1;
        soITem.GOHealthPlus = 2;
        soITem.GOMaxShots = 6;
        soITem.GOAddPoints = 15;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(6, 6);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.5F;
        soITem.GOTime = 0;
        soITem.GOType = 2;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;

        // From here to the last enemy, GODamage and GOHealth rise to 2 and GOAddPoints is 20.
        soITem = new GameObjectData();
        soITem.GOPrefabName = "EnemyRedCompact";
        soITem.GOCategory = "Enemy";
        soITem.GOTexture = GameConsts.GetTexture("EnemyRedCompact");
        soITem.GODamage = 2;
        soITem.GOHealth = 2;
        soITem.GOHealthPlus = 2;
        soITem.GOMaxShots = 5;
        soITem.GOAddPoints = 20;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(6, 6);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.15F;
        soITem.GOTime = 0;
        soITem.GOType = 2;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;

        soITem = new GameObjectData();
        soITem.GOPrefabName = "EnemyYellowRound";
        soITem.GOCategory = "Enemy";
        soITem.GOTexture = GameConsts.GetTexture("EnemyYellowRound");
        soITem.GODamage = 2;
        soITem.GOHealth = 2;
        soITem.GOHealthPlus = 2;
        soITem.GOMaxShots = 7;
        soITem.GOAddPoints = 20;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(6, 6);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.1F;
        soITem.GOTime = 0;
        soITem.GOType = 2;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;

        soITem = new GameObjectData();
        soITem.GOPrefabName = "EnemyPurpleFlower";
        soITem.GOCategory = "Enemy";
        soITem.GOTexture = GameConsts.GetTexture("EnemyPurpleFlower");
        soITem.GODamage = 2;
        soITem.GOHealth = 2;
        soITem.GOHealthPlus = 2;
        soITem.GOMaxShots = 8;
        soITem.GOAddPoints = 20;
        soITem.GORotationSpeed = 0;
        // The only enemy with a fractional speed: 2.75 on both axes.
        soITem.GOSpeed = new UnityEngine.Vector2(2.75F, 2.75F);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.15F;
        soITem.GOTime = 0;
        soITem.GOType = 2;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;

        // First of sixteen "Rock" entries. Every rock shares GODamage 10, GOHealth 99, no health
        // bonus, no shots, no points and GOType 2. They differ only in rotation, speed and, for
        // two of them, direction.
        soITem = new GameObjectData();
        soITem.GOPrefabName = "RockRed";
        soITem.GOCategory = "Rock";
        soITem.GOTexture = GameConsts.GetTexture("RockRed");
        soITem.GODamage = 10;
        soITem.GOHealth = 99;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        // Rock rotation values range from -10 to 20 and both signs occur; RockCyan is the only
        // rock with zero.
        soITem.GORotationSpeed = 5;
        soITem.GOSpeed = new UnityEngine.Vector2(2, 2);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 2;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "RockGray";
        soITem.GOCategory = "Rock";
        soITem.GOTexture = GameConsts.GetTexture("RockGray");
        soITem.GODamage = 10;
        soITem.GOHealth = 99;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = -10;
        soITem.GOSpeed = new UnityEngine.Vector2(3, 3);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 2;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        // RockCyan is one of the two fastest rocks, at speed 10, and its direction has an x
        // component of 0.1.
        soITem = new GameObjectData();
        soITem.GOPrefabName = "RockCyan";
        soITem.GOCategory = "Rock";
        soITem.GOTexture = GameConsts.GetTexture("RockCyan");
        soITem.GODamage = 10;
        soITem.GOHealth = 99;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(10, 10);
        soITem.GODirection = new UnityEngine.Vector2(0.1F, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 2;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "RockBlack";
        soITem.GOCategory = "Rock";
        soITem.GOTexture = GameConsts.GetTexture("RockBlack");
        soITem.GODamage = 10;
        soITem.GOHealth = 99;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = -8;
        soITem.GOSpeed = new UnityEngine.Vector2(4, 4);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 2;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "RockBrown";
        soITem.GOCategory = "Rock";
        soITem.GOTexture = GameConsts.GetTexture("RockBrown");
        soITem.GODamage = 10;
        soITem.GOHealth = 99;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 6;
        soITem.GOSpeed = new UnityEngine.Vector2(4, 4);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 2;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        // RockGrayBlue has the largest rotation value in the table, 20.
        soITem = new GameObjectData();
        soITem.GOPrefabName = "RockGrayBlue";
        soITem.GOCategory = "Rock";
        soITem.GOTexture = GameConsts.GetTexture("RockGrayBlue");
        soITem.GODamage = 10;
        soITem.GOHealth = 99;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 20;
        soITem.GOSpeed = new UnityEngine.Vector2(4, 4);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 2;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        // RockTiger is the slowest rock, at speed 1.
        soITem = new GameObjectData();
        soITem.GOPrefabName = "RockTiger";
        soITem.GOCategory = "Rock";
        soITem.GOTexture = GameConsts.GetTexture("RockTiger");
        soITem.GODamage = 10;
        soITem.GOHealth = 99;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 2;
        soITem.GOSpeed = new UnityEngine.Vector2(1, 1);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 2;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "RockBlackCyan";
        soITem.GOCategory = "Rock";
        soITem.GOTexture = GameConsts.GetTexture("RockBlackCyan");
        soITem.GODamage = 10;
        soITem.GOHealth = 99;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 5;
        soITem.GOSpeed = new UnityEngine.Vector2(4, 4);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 2;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "RockPurple";
        soITem.GOCategory = "Rock";
        soITem.GOTexture = GameConsts.GetTexture("RockPurple");
        soITem.GODamage = 10;
        soITem.GOHealth = 99;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 9;
        soITem.GOSpeed = new UnityEngine.Vector2(4, 4);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 2;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        // RockPurpleWhite pairs with RockCyan: speed 11 and an x component of -0.1, the opposite
        // sign.
        soITem = new GameObjectData();
        soITem.GOPrefabName = "RockPurpleWhite";
        soITem.GOCategory = "Rock";
        soITem.GOTexture = GameConsts.GetTexture("RockPurpleWhite");
        soITem.GODamage = 10;
        soITem.GOHealth = 99;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = -7;
        soITem.GOSpeed = new UnityEngine.Vector2(11, 11);
        soITem.GODirection = new UnityEngine.Vector2(-0.1F, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 2;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "RockFireball";
        soITem.GOCategory = "Rock";
        soITem.GOTexture = GameConsts.GetTexture("RockFireball");
        soITem.GODamage = 10;
        soITem.GOHealth = 99;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = -6;
        soITem.GOSpeed = new UnityEngine.Vector2(4, 4);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 2;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "RockBrownYellowOval";
        soITem.GOCategory = "Rock";
        soITem.GOTexture = GameConsts.GetTexture("RockBrownYellowOval");
        soITem.GODamage = 10;
        soITem.GOHealth = 99;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = -3;
        soITem.GOSpeed = new UnityEngine.Vector2(2, 2);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 2;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "RockIce";
        soITem.GOCategory = "Rock";
        soITem.GOTexture = GameConsts.GetTexture("RockIce");
        soITem.GODamage = 10;
        soITem.GOHealth = 99;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 5;
        soITem.GOSpeed = new UnityEngine.Vector2(4, 4);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 2;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "RockGreenFelt";
        soITem.GOCategory = "Rock";
        soITem.GOTexture = GameConsts.GetTexture("RockGreenFelt");
        soITem.GODamage = 10;
        soITem.GOHealth = 99;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = -10;
        soITem.GOSpeed = new UnityEngine.Vector2(5, 5);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 2;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        // RockRugged and RockBlackMagic, the next entry, hold identical values apart from name and
        // texture.
        soITem = new GameObjectData();
        soITem.GOPrefabName = "RockRugged";
        soITem.GOCategory = "Rock";
        soITem.GOTexture = GameConsts.GetTexture("RockRugged");
        soITem.GODamage = 10;
        soITem.GOHealth = 99;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = -8;
        soITem.GOSpeed = new UnityEngine.Vector2(5, 5);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 2;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "RockBlackMagic";
        soITem.GOCategory = "Rock";
        soITem.GOTexture = GameConsts.GetTexture("RockBlackMagic");
        soITem.GODamage = 10;
        soITem.GOHealth = 99;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = -8;
        soITem.GOSpeed = new UnityEngine.Vector2(5, 5);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 2;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        // First of eight entries in the "Meteor" category, three of them named Veil. Every value
        // from GODamage through GOAddPoints is 0 here and in all the galaxy, planet and fog
        // entries that follow, and their GOType is 1.
        soITem = new GameObjectData();
        soITem.GOPrefabName = "MeteorBrown";
        soITem.GOCategory = "Meteor";
        soITem.GOTexture = GameConsts.GetTexture("MeteorBrown");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 3;
        soITem.GOSpeed = new UnityEngine.Vector2(0.3F, 0.3F);
        // Several meteors set an x component in the direction: 0.2 here and for MeteorBrownBlack
        // and MeteorFireLong_01, -0.05 for MeteorGray and -0.2 for MeteorRed.
        soITem.GODirection = new UnityEngine.Vector2(0.2F, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 1;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        // Identical to MeteorBrown apart from name and texture.
        soITem = new GameObjectData();
        soITem.GOPrefabName = "MeteorBrownBlack";
        soITem.GOCategory = "Meteor";
        soITem.GOTexture = GameConsts.GetTexture("MeteorBrownBlack");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 3;
        soITem.GOSpeed = new UnityEngine.Vector2(0.3F, 0.3F);
        soITem.GODirection = new UnityEngine.Vector2(0.2F, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 1;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "MeteorGray";
        soITem.GOCategory = "Meteor";
        soITem.GOTexture = GameConsts.GetTexture("MeteorGray");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = -2;
        soITem.GOSpeed = new UnityEngine.Vector2(0.4F, 0.4F);
        soITem.GODirection = new UnityEngine.Vector2(-0.05F, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 1;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        // Unlike the other meteors, MeteorFireLong_01 has no rotation and the highest speed in its
        // category, 2. The underscore and suffix are part of the lookup key.
        soITem = new GameObjectData();
        soITem.GOPrefabName = "MeteorFireLong_01";
        soITem.GOCategory = "Meteor";
        soITem.GOTexture = GameConsts.GetTexture("MeteorFireLong_01");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(2, 2);
        soITem.GODirection = new UnityEngine.Vector2(0.2F, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 1;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "MeteorRed";
        soITem.GOCategory = "Meteor";
        soITem.GOTexture = GameConsts.GetTexture("MeteorRed");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = -10;
        soITem.GOSpeed = new UnityEngine.Vector2(1, 1);
        soITem.GODirection = new UnityEngine.Vector2(-0.2F, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 1;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        // The Veil entries keep the "Meteor" category, so GetCategoryText returns the meteor text
        // for them. Their direction is plain (0, -1), with no x component.
        soITem = new GameObjectData();
        soITem.GOPrefabName = "VeilBlue";
        soITem.GOCategory = "Meteor";
        soITem.GOTexture = GameConsts.GetTexture("VeilBlue");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = -10;
        soITem.GOSpeed = new UnityEngine.Vector2(0.4F, 0.4F);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 1;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "VeilBrown";
        soITem.GOCategory = "Meteor";
        soITem.GOTexture = GameConsts.GetTexture("VeilBrown");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 10;
        soITem.GOSpeed = new UnityEngine.Vector2(0.3F, 0.3F);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 1;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "VeilCyan";
        soITem.GOCategory = "Meteor";
        soITem.GOTexture = GameConsts.GetTexture("VeilCyan");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 15;
        soITem.GOSpeed = new UnityEngine.Vector2(0.5F, 0.5F);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 1;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        // Five "Galaxy" entries, all at speed 0.1, the slowest in the table, with rotations of 1,
        // 0, -1, 1 and 0 in order.
        soITem = new GameObjectData();
        soITem.GOPrefabName = "GalaxyBlue";
        soITem.GOCategory = "Galaxy";
        soITem.GOTexture = GameConsts.GetTexture("GalaxyBlue");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 1;
        soITem.GOSpeed = new UnityEngine.Vector2(0.1F, 0.1F);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 1;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "GalaxyOrange";
        soITem.GOCategory = "Galaxy";
        soITem.GOTexture = GameConsts.GetTexture("GalaxyOrange");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(0.1F, 0.1F);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 1;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "GalaxyPink";
        soITem.GOCategory = "Galaxy";
        soITem.GOTexture = GameConsts.GetTexture("GalaxyPink");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = -1;
        soITem.GOSpeed = new UnityEngine.Vector2(0.1F, 0.1F);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 1;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "GalaxyYellow";
        soITem.GOCategory = "Galaxy";
        soITem.GOTexture = GameConsts.GetTexture("GalaxyYellow");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 1;
        soITem.GOSpeed = new UnityEngine.Vector2(0.1F, 0.1F);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 1;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "GalaxyBrown";
        soITem.GOCategory = "Galaxy";
        soITem.GOTexture = GameConsts.GetTexture("GalaxyBrown");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(0.1F, 0.1F);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 1;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        // Eight "Planet" entries that differ only in name and texture: each has no rotation and a
        // speed of 0.2.
        soITem = new GameObjectData();
        soITem.GOPrefabName = "PlanetRed";
        soITem.GOCategory = "Planet";
        soITem.GOTexture = GameConsts.GetTexture("PlanetRed");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(0.2F, 0.2F);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 1;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "PlanetSaturn";
        soITem.GOCategory = "Planet";
        soITem.GOTexture = GameConsts.GetTexture("PlanetSaturn");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(0.2F, 0.2F);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 1;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "PlanetVenus";
        soITem.GOCategory = "Planet";
        soITem.GOTexture = GameConsts.GetTexture("PlanetVenus");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(0.2F, 0.2F);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 1;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "PlanetMercury";
        soITem.GOCategory = "Planet";
        soITem.GOTexture = GameConsts.GetTexture("PlanetMercury");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(0.2F, 0.2F);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 1;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "PlanetUranus";
        soITem.GOCategory = "Planet";
        soITem.GOTexture = GameConsts.GetTexture("PlanetUranus");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(0.2F, 0.2F);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 1;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "PlanetEarth";
        soITem.GOCategory = "Planet";
        soITem.GOTexture = GameConsts.GetTexture("PlanetEarth");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(0.2F, 0.2F);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 1;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "PlanetMoon";
        soITem.GOCategory = "Planet";
        soITem.GOTexture = GameConsts.GetTexture("PlanetMoon");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(0.2F, 0.2F);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 1;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "PlanetJupiter";
        soITem.GOCategory = "Planet";
        soITem.GOTexture = GameConsts.GetTexture("PlanetJupiter");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(0.2F, 0.2F);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 1;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        // Five "Fog" entries with no rotation and speed 1, except FogYellowEdge at 1.5.
        soITem = new GameObjectData();
        soITem.GOPrefabName = "FogGray";
        soITem.GOCategory = "Fog";
        soITem.GOTexture = GameConsts.GetTexture("FogGray");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(1, 1);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 1;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "FogYellow";
        soITem.GOCategory = "Fog";
        soITem.GOTexture = GameConsts.GetTexture("FogYellow");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(1, 1);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 1;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "FogRed";
        soITem.GOCategory = "Fog";
        soITem.GOTexture = GameConsts.GetTexture("FogRed");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(1, 1);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 1;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "FogGreenBlue";
        soITem.GOCategory = "Fog";
        soITem.GOTexture = GameConsts.GetTexture("FogGreenBlue");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(1, 1);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 1;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "FogYellowEdge";
        soITem.GOCategory = "Fog";
        soITem.GOTexture = GameConsts.GetTexture("FogYellowEdge");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(1.5F, 1.5F);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 1;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        // Seven "Present" entries close the table with GOType 0. PlayerRocketPresent is the one
        // entry among them with shots, 50, and it moves at speed 2.
        soITem = new GameObjectData();
        soITem.GOPrefabName = "PlayerRocketPresent";
        soITem.GOCategory = "Present";
        soITem.GOTexture = GameConsts.GetTexture("PlayerRocketPresent");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 50;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(2, 2);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        // GOTime 15 is set on every present except PlayerPointPresent, which keeps 0; no other
        // category sets GOTime.
        soITem.GOTime = 15;
        soITem.GOType = 0;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        // PlayerShieldPresent through PlayerDoubleFirePresent share identical values apart from
        // name and texture.
        soITem = new GameObjectData();
        soITem.GOPrefabName = "PlayerShieldPresent";
        soITem.GOCategory = "Present";
        soITem.GOTexture = GameConsts.GetTexture("PlayerShieldPresent");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(1, 1);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 15;
        soITem.GOType = 0;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "PlayerRadarPresent";
        soITem.GOCategory = "Present";
        soITem.GOTexture = GameConsts.GetTexture("PlayerRadarPresent");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(1, 1);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 15;
        soITem.GOType = 0;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "PlayerLightPresent";
        soITem.GOCategory = "Present";
        soITem.GOTexture = GameConsts.GetTexture("PlayerLightPresent");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(1, 1);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 15;
        soITem.GOType = 0;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "PlayerRocksBlowerPresent";
        soITem.GOCategory = "Present";
        soITem.GOTexture = GameConsts.GetTexture("PlayerRocksBlowerPresent");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(1, 1);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 15;
        soITem.GOType = 0;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        soITem = new GameObjectData();
        soITem.GOPrefabName = "PlayerDoubleFirePresent";
        soITem.GOCategory = "Present";
        soITem.GOTexture = GameConsts.GetTexture("PlayerDoubleFirePresent");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(1, 1);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 15;
        soITem.GOType = 0;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;


        // PlayerPointPresent is the last entry, at index 59. It differs from the other presents by
        // GOTime 0 and a speed of 4.
        soITem = new GameObjectData();
        soITem.GOPrefabName = "PlayerPointPresent";
        soITem.GOCategory = "Present";
        soITem.GOTexture = GameConsts.GetTexture("PlayerPointPresent");
        soITem.GODamage = 0;
        soITem.GOHealth = 0;
        soITem.GOHealthPlus = 0;
        soITem.GOMaxShots = 0;
        soITem.GOAddPoints = 0;
        soITem.GORotationSpeed = 0;
        soITem.GOSpeed = new UnityEngine.Vector2(4, 4);
        soITem.GODirection = new UnityEngine.Vector2(0, -1);
        soITem.GOShotingRate = 0.0F;
        soITem.GOTime = 0;
        soITem.GOType = 0;

        Array.Resize(ref ssoData, ssoData.Length + 1);
        ssoData[liIndex] = soITem;
        liIndex++;

        // After sixty appends liIndex is 60, matching ssoData.Length, and that value becomes
        // GameObjectCount.
        GameObjectCount = liIndex;
        // Returns the same array that GetAllGameObjectConfigs hands out, so the constructor and
        // later callers share one table.
        return ssoData;
    }
}
