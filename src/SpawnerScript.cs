/*
 * Runs a level's spawning on a timeline. Start loads two timed spawn lists for the current level
 * and the object configs, and picks a background sprite and light state from the level's theme. It
 * then starts Spawn, which reschedules itself every 0.1 second. On each tick, both lists are
 * walked, each entry's millisecond gap is added to a running total, and every entry whose total
 * equals SpawnCounter is spawned. InstantiatePrefab looks up the entry's config by prefab name,
 * clones the prefab that GetGameObject maps that name to, and copies the config values onto
 * whatever movement and combat components the clone carries.
 */
using UnityEngine;

public class SpawnerScript : MonoBehaviour
{
    /// <summary>
    /// Backs SpawnCounter, the level time in milliseconds that each tick compares running totals
    /// against; Start sets it to 100 and each Spawn call adds 100.
    /// </summary>
    private long lSpawnCounter;
    /// <summary>
    /// Backs TimeShift; when true, the next Spawn tick finds its starting entries by search and
    /// then clears it.
    /// </summary>
    private bool bTimeShift;
    private bool bBackward;
    private bool bForward;
    private string sPrefab;
    /// <summary>
    /// One reader serves the front spawn list and level time, the other serves the background list.
    /// </summary>
    private ReadLevelScript LevelDataScript;
    private ReadLevelScript LevelBackDataScript;
    /// <summary>
    /// Front spawn list; each entry holds a prefab name, x and y values, a horizontal direction
    /// code, a curve type and a millisecond gap.
    /// </summary>
    private LineInfo[] LevelData;
    /// <summary>
    /// Background spawn list; its entries spawn using only prefab name, x value, curve type and
    /// gap.
    /// </summary>
    private LineInfo[] LevelDataBack;
    /// <summary>
    /// Spawn position shared by both loops in Spawn; it is rebuilt from this spawner's position
    /// before each entry.
    /// </summary>
    private Vector3 pos;
    private string sCurveType;
    private float fLevelTime;
    /// <summary>
    /// Config of the prefab most recently passed to InstantiatePrefab; null until the first lookup.
    /// </summary>
    private GameObjectData mLocalGameObjectData;
    private GameObjectData[] mGameObjectData;
    /// <summary>
    /// Config source queried by prefab name on every spawn.
    /// </summary>
    private GameObjectConfig mGameObjectConfig;
    /// <summary>
    /// Only the sprite matching the level theme is loaded in Start; the other three stay null.
    /// </summary>
    private Sprite BackgroundBlue;
    private Sprite BackgroundRed;
    private Sprite BackgroundYellow;
    private Sprite BackgroundGreen;
    /// <summary>
    /// Sign applied to the rotation speed of Rock and Galaxy spawns, flipped before each such
    /// spawn, so one sequence alternates across both categories.
    /// </summary>
    private int RotationDirection;
    /// <summary>
    /// Components of the latest spawned enemy; overwritten on each enemy spawn and read only inside
    /// InstantiatePrefab.
    /// </summary>
    private MoveScript moveScript;
    private MoveHorizontalScript moveHorizontalScript;
    private MoveCurveScript moveCurveScript;
    private MoveCamouflageScript moveCamouflageScript;
    private HealthScript healthScript;
    private WeaponScript weaponScript;
    private EnemyScript enemyScript;
    /// <summary>
    /// Holds the prefab references GetGameObject picks from; created in Start.
    /// </summary>
    private GameConsts.ssoPrefabGameObject PrefabGameObjectLocal;
    /// <summary>
    /// After other code sets a value, later ticks compare totals against that value, then
    /// value+100, value+200 and so on, so only entries whose totals fall on that sequence spawn.
    /// </summary>
    public long SpawnCounter
    {
        get { return lSpawnCounter; }
        set { lSpawnCounter = value; }
    }

    /// <summary>
    /// Set true after moving SpawnCounter so the next tick starts its scans at the entries found by
    /// search; Spawn resets it to false.
    /// </summary>
    public bool TimeShift
    {
        get { return bTimeShift; }
        set { bTimeShift = value; }
    }

    /// <summary>
    /// Loads level data, applies the theme and starts the spawn loop; Unity calls it once before
    /// this component's first Update.
    /// </summary>
    void Start()
    {
        string strTheme = string.Empty;
        PrefabGameObjectLocal = new GameConsts.ssoPrefabGameObject();

        // The first tick therefore matches entries whose running total is exactly 100; a total of
        // 0 is never matched unless other code lowers the counter.
        SpawnCounter = 100;
        TimeShift = false;
        // Starts at -1 so the first Rock or Galaxy spawn flips it to +1.
        RotationDirection = -1;

        #region ReadData
        // The theme is the achievement name tied to the current level's achievement number; it
        // selects background and light below.
        strTheme = GameManager.Instance.GetAchievementNameByNumber(LevelProgress.GetAchievementNumberForLevel(GameManager.Instance.Level));

        LevelDataScript = new ReadLevelScript();
        LevelBackDataScript = new ReadLevelScript();

        // Both lists are read for the current level; if either comes back null, Spawn spawns
        // nothing but keeps ticking.
        LevelData = LevelDataScript.GetLevelInfo(GameManager.Instance.Level);
        fLevelTime = LevelDataScript.GetLevelTime();
        LevelDataBack = LevelBackDataScript.GetLevelBackInfo(GameManager.Instance.Level);
        mLocalGameObjectData = null;

        mGameObjectConfig = new GameObjectConfig();
        mGameObjectData = mGameObjectConfig.GetAllGameObjectConfigs();
        #endregion
        #region Background Config
        // The scene object is found by name; the sprite change is skipped when it has no
        // SpriteRenderer.
        GameObject objBackgroundGameObject = GameObject.Find("Background_01");
        SpriteRenderer objBackgroundSprite = objBackgroundGameObject.GetComponent<SpriteRenderer>();
        // Dark gives blue, Fog or Invasion give red, Meteorite gives green, and any other theme
        // name gives yellow.
        if (strTheme == "Dark")
        {
            BackgroundBlue = Resources.Load<Sprite>("Textures/BackgroundBlue");
            if (objBackgroundSprite != null) { objBackgroundSprite.sprite = BackgroundBlue; }
        }
        else if (strTheme == "Fog" || strTheme == "Invasion")
        {
            BackgroundRed = Resources.Load<Sprite>("Textures/BackgroundRed");
            if (objBackgroundSprite != null) { objBackgroundSprite.sprite = BackgroundRed; }
        }
        else if (strTheme == "Meteorite")
        {
            BackgroundGreen = Resources.Load<Sprite>("Textures/BackgroundGreen");
            if (objBackgroundSprite != null) { objBackgroundSprite.sprite = BackgroundGreen; }
        }
        else
        {
            BackgroundYellow = Resources.Load<Sprite>("Textures/BackgroundYellow");
            if (objBackgroundSprite != null) { objBackgroundSprite.sprite = BackgroundYellow; }
        }

        // Only the Dark theme turns the directional light off; every other theme turns it on, so a
        // light disabled in the scene is re-enabled.
        GameObject objLightGameObject = GameObject.Find("DirectionalLight");
        Light objDirLight = (Light)objLightGameObject.GetComponent(typeof(Light));
        if (strTheme == "Dark")
        {
            if (objDirLight != null) { objDirLight.enabled = false; }
        }
        else
        {
            if (objDirLight != null) { objDirLight.enabled = true; }
        }
        #endregion

        SoundEffectsHelper.Instance.MakeGameAmbiente();
        // Invoke finds the method by its name string, so renaming Spawn breaks both this call and
        // the one at the end of Spawn.
        Invoke("Spawn", 0.1f);
    }

    void OnGUI()
    {
    }

    /// <summary>
    /// Returns the level time read in Start; zero before Start has run.
    /// </summary>
    public float GetLevelTime()
    {
        return fLevelTime;
    }

    /// <summary>
    /// Maps a prefab name from the level data to its prefab reference; names match
    /// case-sensitively, and any unlisted name yields null.
    /// </summary>
    public GameObject GetGameObject(string Prefab)
    {
        GameObject obj_ret = null;

        // Each case reads one field of PrefabGameObjectLocal; a new spawnable prefab needs a case
        // here and a config entry with the same name, since InstantiatePrefab uses both.
        switch (Prefab)
        {
            case "EnemyFast":
                {
                    obj_ret = PrefabGameObjectLocal.ENEMY_FAST_PREFAB;
                }
                break;
            case "EnemyFastCurve":
                {
                    obj_ret = PrefabGameObjectLocal.ENEMY_FAST_CURVE_PREFAB;
                }
                break;
            case "EnemyKlingonWide":
                {
                    obj_ret = PrefabGameObjectLocal.ENEMY_KLINGON_WIDE_PREFAB;
                }
                break;
            case "EnemyKlingonNarrow":
                {
                    obj_ret = PrefabGameObjectLocal.ENEMY_KLINGON_NARROW_PREFAB;
                }
                break;
            case "EnemyRocket":
                {
                    obj_ret = PrefabGameObjectLocal.ENEMY_ROCKET_PREFAB;
                }
                break;
            case "EnemyStarship":
                {
                    obj_ret = PrefabGameObjectLocal.ENEMY_STARSHIP_PREFAB;
                }
                break;
            case "EnemyRedCompact":
                {
                    obj_ret = PrefabGameObjectLocal.ENEMY_RED_COMPACT_PREFAB;
                }
                break;
            case "EnemyYellowRound":
                {
                    obj_ret = PrefabGameObjectLocal.ENEMY_YELLOW_ROUND_PREFAB;
                }
                break;
            case "EnemyGreen":
                {
                    obj_ret = PrefabGameObjectLocal.ENEMY_GREEN_PREFAB;
                }
                break;
            case "EnemyGreenPanter":
                {
                    obj_ret = PrefabGameObjectLocal.ENEMY_GREEN_PANTER_PREFAB;
                }
                break;
            case "EnemyBlackDiamont":
                {
                    obj_ret = PrefabGameObjectLocal.ENEMY_BLACK_DIAMONT_PREFAB;
                }
                break;
            case "EnemyPurpleFlower":
                {
                    obj_ret = PrefabGameObjectLocal.ENEMY_PURPLE_FLOWER_PREFAB;
                }
                break;
            case "RockRed":
                {
                    obj_ret = PrefabGameObjectLocal.ROCK_RED_PREFAB;
                }
                break;
            case "RockGray":
                {
                    obj_ret = PrefabGameObjectLocal.ROCK_GRAY_PREFAB;
                }
                break;
            case "RockCyan":
                {
                    obj_ret = PrefabGameObjectLocal.ROCK_CYAN_PREFAB;
                }
                break;
            case "RockBlack":
                {
                    obj_ret = PrefabGameObjectLocal.ROCK_BLACK_PREFAB;
                }
                break;
            case "RockBrown":
                {
                    obj_ret = PrefabGameObjectLocal.ROCK_BROWN_PREFAB;
                }
                break;
            case "RockTiger":
                {
                    obj_ret = PrefabGameObjectLocal.ROCK_TIGER_PREFAB;
                }
                break;
            case "RockBlackCyan":
                {
                    obj_ret = PrefabGameObjectLocal.ROCK_BLACK_CYAN_PREFAB;
                }
                break;
            case "RockPurple":
                {
                    obj_ret = PrefabGameObjectLocal.ROCK_PURPLE_PREFAB;
                }
                break;
            case "RockPurpleWhite":
                {
                    obj_ret = PrefabGameObjectLocal.ROCK_PURPLE_WHITE_PREFAB;
                }
                break;
            case "RockGrayBlue":
                {
                    obj_ret = PrefabGameObjectLocal.ROCK_GRAY_BLUE_PREFAB;
                }
                break;
            case "RockBrownYellowOval":
                {
                    obj_ret = PrefabGameObjectLocal.ROCK_BROWN_YELLOW_OVAL_PREFAB;
                }
                break;
            case "RockFireball":
                {
                    obj_ret = PrefabGameObjectLocal.ROCK_FIREBALL_PREFAB;
                }
                break;
            case "RockGreenFelt":
                {
                    obj_ret = PrefabGameObjectLocal.ROCK_GREEN_FELT_PREFAB;
                }
                break;
            case "RockIce":
                {
                    obj_ret = PrefabGameObjectLocal.ROCK_ICE_PREFAB;
                }
                break;
            case "RockRugged":
                {
                    obj_ret = PrefabGameObjectLocal.ROCK_RUGGED_PREFAB;
                }
                break;
            case "RockBlackMagic":
                {
                    obj_ret = PrefabGameObjectLocal.ROCK_BLACK_MAGIC_PREFAB;
                }
                break;
            case "MeteorGray":
                {
                    obj_ret = PrefabGameObjectLocal.METEOR_GRAY_PREFAB;
                }
                break;
            case "MeteorBrown":
                {
                    obj_ret = PrefabGameObjectLocal.METEOR_BROWN_PREFAB;
                }
                break;
            case "MeteorBrownBlack":
                {
                    obj_ret = PrefabGameObjectLocal.METEOR_BROWN_BLACK_PREFAB;
                }
                break;
            case "MeteorRed":
                {
                    obj_ret = PrefabGameObjectLocal.METEOR_RED_PREFAB;
                }
                break;
            case "VeilBlue":
                {
                    obj_ret = PrefabGameObjectLocal.VEIL_BLUE_PREFAB;
                }
                break;
            case "VeilBrown":
                {
                    obj_ret = PrefabGameObjectLocal.VEIL_BROWN_PREFAB;
                }
                break;
            case "VeilCyan":
                {
                    obj_ret = PrefabGameObjectLocal.VEIL_CYAN_PREFAB;
                }
                break;
            case "MeteorFireLong_01":
                {
                    obj_ret = PrefabGameObjectLocal.METEOR_FIRE_LONG_01_PREFAB;
                }
                break;
            case "GalaxyBlue":
                {
                    obj_ret = PrefabGameObjectLocal.GALAXY_BLUE_PREFAB;
                }
                break;
            case "GalaxyOrange":
                {
                    obj_ret = PrefabGameObjectLocal.GALAXY_ORANGE_PREFAB;
                }
                break;
            case "GalaxyPink":
                {
                    obj_ret = PrefabGameObjectLocal.GALAXY_PINK_PREFAB;
                }
                break;
            case "GalaxyYellow":
                {
                    obj_ret = PrefabGameObjectLocal.GALAXY_YELLOW_PREFAB;
                }
                break;
            case "GalaxyBrown":
                {
                    obj_ret = PrefabGameObjectLocal.GALAXY_BROWN_PREFAB;
                }
                break;
            case "PlanetRed":
                {
                    obj_ret = PrefabGameObjectLocal.PLANET_RED_PREFAB;
                }
                break;
            case "PlanetSaturn":
                {
                    obj_ret = PrefabGameObjectLocal.PLANET_SATURN_PREFAB;
                }
                break;
            case "PlanetVenus":
                {
                    obj_ret = PrefabGameObjectLocal.PLANET_VENUS_PREFAB;
                }
                break;
            case "PlanetMercury":
                {
                    obj_ret = PrefabGameObjectLocal.PLANET_MERCURY_PREFAB;
                }
                break;
            case "PlanetUranus":
                {
                    obj_ret = PrefabGameObjectLocal.PLANET_URANUS_PREFAB;
                }
                break;
            case "PlanetEarth":
                {
                    obj_ret = PrefabGameObjectLocal.PLANET_EARTH_PREFAB;
                }
                break;
            case "PlanetMoon":
                {
                    obj_ret = PrefabGameObjectLocal.PLANET_MOON_PREFAB;
                }
                break;
            case "PlanetJupiter":
                {
                    obj_ret = PrefabGameObjectLocal.PLANET_JUPITER_PREFAB;
                }
                break;
            case "FogGray":
                {
                    obj_ret = PrefabGameObjectLocal.FOG_GRAY_PREFAB;
                }
                break;
            case "FogYellow":
                {
                    obj_ret = PrefabGameObjectLocal.FOG_YELLOW_PREFAB;
                }
                break;
            case "FogRed":
                {
                    obj_ret = PrefabGameObjectLocal.FOG_RED_PREFAB;
                }
                break;
            case "FogGreenBlue":
                {
                    obj_ret = PrefabGameObjectLocal.FOG_GREEN_BLUE_PREFAB;
                }
                break;
            case "FogYellowEdge":
                {
                    obj_ret = PrefabGameObjectLocal.FOG_YELLOW_EDGE_PREFAB;
                }
                break;
            case "PlayerRocketPresent":
                {
                    obj_ret = PrefabGameObjectLocal.PLAYER_ROCKET_PRESENT_PREFAB;
                }
                break;
            case "PlayerShieldPresent":
                {
                    obj_ret = PrefabGameObjectLocal.PLAYER_SHIELD_PRESENT_PREFAB;
                }
                break;
            case "PlayerRadarPresent":
                {
                    obj_ret = PrefabGameObjectLocal.PLAYER_RADAR_PRESENT_PREFAB;
                }
                break;
            case "PlayerLightPresent":
                {
                    obj_ret = PrefabGameObjectLocal.PLAYER_LIGHT_PRESENT_PREFAB;
                }
                break;
            case "PlayerRocksBlowerPresent":
                {
                    obj_ret = PrefabGameObjectLocal.PLAYER_ROCKS_BLOWER_PRESENT_PREFAB;
                }
                break;
            case "PlayerDoubleFirePresent":
                {
                    obj_ret = PrefabGameObjectLocal.PLAYER_DOUBLE_FIRE_PRESENT_PREFAB;
                }
                break;
            case "PlayerPointPresent":
                {
                    obj_ret = PrefabGameObjectLocal.PLAYER_POINT_PRESENT_PREFAB;
                }
                break;
        }

        return obj_ret;
    }

    /// <summary>
    /// Spawns one object by prefab name at pos, with category and tuning values from its config. It
    /// returns false only when an enemy clone comes back null, and true in every other case,
    /// including when nothing spawns.
    /// </summary>
    public bool InstantiatePrefab(string PrefabName, Vector3 pos, string sCurveType)
    {
        bool blRet = true;
        try
        {
            // A name without a config entry spawns nothing and still returns true.
            mLocalGameObjectData = mGameObjectConfig.GetGameObjectValue(PrefabName);

            if (mLocalGameObjectData != null)
            {
                #region Enemy
                if (mLocalGameObjectData.GOCategory.Equals("Enemy"))
                {
                    // An enemy spawns only with an empty curve type or one GameConsts.Curves
                    // knows; any other curve name skips the spawn and still returns true.
                    if (GameConsts.Curves.CurveExists(sCurveType) || sCurveType.Length == 0)
                    {
                        // The clone takes this spawner's rotation and the given position
                        // unchanged.
                        GameObject newEnemy = (GameObject)Instantiate(GetGameObject(PrefabName), pos, transform.rotation);
                        if (newEnemy != null)
                        {
                            // Each lookup may return null; the blocks below configure only the
                            // components the prefab actually has, so one enemy can carry several
                            // movers at once.
                            moveScript = newEnemy.GetComponent<MoveScript>();
                            moveCurveScript = newEnemy.GetComponent<MoveCurveScript>();
                            moveHorizontalScript = newEnemy.GetComponent<MoveHorizontalScript>();
                            moveCamouflageScript = newEnemy.GetComponent<MoveCamouflageScript>();

                            healthScript = newEnemy.GetComponent<HealthScript>();
                            weaponScript = newEnemy.GetComponent<WeaponScript>();
                            enemyScript = newEnemy.GetComponent<EnemyScript>();
                            if (moveScript != null)
                            {
                                moveScript.speed = mLocalGameObjectData.GOSpeed;
                                moveScript.rotationspeed = mLocalGameObjectData.GORotationSpeed;
                                moveScript.direction = mLocalGameObjectData.GODirection;
                            }
                            if (moveCamouflageScript != null)
                            {
                                moveCamouflageScript.speed = mLocalGameObjectData.GOSpeed;
                                moveCamouflageScript.direction = mLocalGameObjectData.GODirection;
                            }
                            if (moveHorizontalScript != null)
                            {
                                moveHorizontalScript.speed = mLocalGameObjectData.GOSpeed;
                                moveHorizontalScript.direction = mLocalGameObjectData.GODirection;
                            }
                            // Curve values are set only for a known curve; with an empty curve
                            // type, a MoveCurveScript on the prefab keeps its own start points.
                            if (moveCurveScript != null && GameConsts.Curves.CurveExists(sCurveType))
                            {
                                // Each of the four start points is computed by GameConsts.Curves
                                // from the curve type and the spawn position.
                                moveCurveScript.startP0 = GameConsts.Curves.GetP0(sCurveType, pos);
                                moveCurveScript.startP1 = GameConsts.Curves.GetP1(sCurveType, pos);
                                moveCurveScript.startP2 = GameConsts.Curves.GetP2(sCurveType, pos);
                                moveCurveScript.startP3 = GameConsts.Curves.GetP3(sCurveType, pos);

                                moveCurveScript.speed = mLocalGameObjectData.GOSpeed;
                                moveCurveScript.direction = mLocalGameObjectData.GODirection;
                            }
                            if (healthScript != null)
                            {
                                healthScript.hp = mLocalGameObjectData.GOHealth;
                            }
                            if (weaponScript != null)
                            {
                                weaponScript.shootingRate = mLocalGameObjectData.GOShotingRate;
                            }
                            // Damage, shot limit, point value and healthplus from the config
                            // replace the values stored on the prefab.
                            if (enemyScript != null)
                            {
                                enemyScript.damage = mLocalGameObjectData.GODamage;
                                enemyScript.maxShot = mLocalGameObjectData.GOMaxShots;
                                enemyScript.pointValue = mLocalGameObjectData.GOAddPoints;
                                enemyScript.healthplus = mLocalGameObjectData.GOHealthPlus;
                            }
                        }
                        else
                        {
                            blRet = false;
                        }
                    }
                }
                #endregion
                #region Nice to Have
                // The category tests are separate ifs, but no category appears in both lists, so
                // at most one of the two blocks runs per call.
                if (mLocalGameObjectData.GOCategory.Equals("Rock") ||
                    mLocalGameObjectData.GOCategory.Equals("Meteor") ||
                    mLocalGameObjectData.GOCategory.Equals("Fog") ||
                    mLocalGameObjectData.GOCategory.Equals("Galaxy") ||
                    mLocalGameObjectData.GOCategory.Equals("Planet") ||
                    mLocalGameObjectData.GOCategory.Equals("Present"))
                {
                    GameObject newObject = null;

                    // pos is a Vector3 parameter passed by value, so the height offsets (7 for
                    // Fog, 2 for Planet, 3 for two named rocks) affect only this clone, not the
                    // caller's position.
                    if (mLocalGameObjectData.GOCategory.Equals("Fog"))
                    {
                        // move fog object a little to the up
                        pos.y += 7.0f;
                        newObject = (GameObject)Instantiate(GetGameObject(PrefabName), pos, transform.rotation);
                    }
                    else if (mLocalGameObjectData.GOCategory.Equals("Planet"))
                    {
                        // move planet object a little to the up
                        pos.y += 2.0f;
                        newObject = (GameObject)Instantiate(GetGameObject(PrefabName), pos, transform.rotation);
                    }
                    else if ((PrefabName.Equals("RockTiger")) || (PrefabName.Equals("RockBrownYellowOval")))
                    {
                        // move rock object a little to the up
                        pos.y += 3.0f;
                        newObject = (GameObject)Instantiate(GetGameObject(PrefabName), pos, transform.rotation);
                    }
                    else
                    {
                        newObject = (GameObject)Instantiate(GetGameObject(PrefabName), pos, transform.rotation);
                    }

                    if (newObject != null)
                    {
                        // Non-enemy prefabs are configured through MoveScript alone; health,
                        // weapon and scoring values from the config are not applied to them.
                        newObject.GetComponent<MoveScript>().speed = mLocalGameObjectData.GOSpeed;
                        if (mLocalGameObjectData.GOCategory.Equals("Rock") || mLocalGameObjectData.GOCategory.Equals("Galaxy"))
                        {
                            // turn one rock from one direction the next rock into different way
                            if (RotationDirection > 0)
                            {
                                RotationDirection = -1;
                            }
                            else
                            {
                                RotationDirection = 1;
                            }
                            // Example: with GORotationSpeed 30 and the sign at -1, the next Rock
                            // or Galaxy turns at +30, the one after at -30, and so on.
                            newObject.GetComponent<MoveScript>().rotationspeed = mLocalGameObjectData.GORotationSpeed * RotationDirection;
                        }
                        else
                        {
                            newObject.GetComponent<MoveScript>().rotationspeed = mLocalGameObjectData.GORotationSpeed;
                        }
                        newObject.GetComponent<MoveScript>().direction = mLocalGameObjectData.GODirection;
                    }
                }
                #endregion
            }
        }
        catch
        {
        }

        // When an exception is caught, blRet is returned as it stood, so a failure partway through
        // configuring a clone still reports true and leaves the clone in the scene with the values
        // already set.
        return blRet;
    }

    /// <summary>
    /// One timeline tick: spawns every front and background entry whose running total equals
    /// SpawnCounter, then advances the counter and schedules the next tick.
    /// </summary>
    void Spawn()
    {
        // Indices and totals are locals reset on every call; only SpawnCounter and TimeShift carry
        // over between ticks.
        long lBackIndex = 0;
        long lLevelIndex = 0;
        long milliseconds = 0;
        long milliseconds_back = 0;
        try
        {
            // With either list missing, nothing spawns but the counter still advances below.
            if ((LevelData != null) && (LevelDataBack != null))
            {
                // A time shift searches each list for the first entry whose running total reaches
                // SpawnCounter and starts the scans there, with the total of the entries before it.
                // The flag is cleared so the search runs once per shift.
                if (TimeShift)
                {
                    lLevelIndex = 0;
                    // Example with gaps 200, 100, 300 and SpawnCounter 300: totals reach 200, then
                    // 300 at index 1, so 100 is subtracted back and the scan below resumes at
                    // index 1 with a total of 200.
                    for (long i = 0; i < LevelData.Length; i++)
                    {
                        milliseconds += LevelData[i].GetMilliSecond();
                        if (milliseconds >= SpawnCounter)
                        {
                            milliseconds -= LevelData[i].GetMilliSecond();
                            lLevelIndex = i;
                            break;
                        }
                    }

                    // The background list is searched the same way, with its own total, against
                    // the same SpawnCounter.
                    for (long i = 0; i < LevelDataBack.Length; i++)
                    {
                        milliseconds_back += LevelDataBack[i].GetMilliSecond();
                        if (milliseconds_back >= SpawnCounter)
                        {
                            milliseconds_back -= LevelDataBack[i].GetMilliSecond();
                            lBackIndex = i;
                            break;
                        }
                    }
                    TimeShift = false;
                }

                // Without a time shift lLevelIndex is 0, so every tick re-sums the list from its
                // first entry; each entry's value is a gap from the previous entry, not an absolute
                // time.
                for (long i = lLevelIndex; i < LevelData.Length; i++)
                {
                    // Each entry starts from the spawner's current position, so an entry without
                    // its own y keeps the spawner's y.
                    pos = this.transform.position;
                    pos.x = 0;

                    milliseconds += LevelData[i].GetMilliSecond();
                    // Matching is exact. Example: with gaps 200, 100, 0, 300 and counter 300,
                    // totals 300 and 300 both match, so the zero-gap entry spawns in the same
                    // tick. A total such as 250 falls between ticks and is never spawned.
                    if (milliseconds == SpawnCounter)
                    {
                        lLevelIndex = i;
                        sPrefab = LevelData[i].GetPrefab();
                        // Level x and y values are halved before use; an x of 8 places the object
                        // at 4.
                        pos.x = LevelData[i].GetXPos()/2;
                        // UndefPosition marks an entry that gives no y of its own.
                        if (LevelData[i].GetYPos() != GameConsts.UndefPosition)
                        {
                            pos.y = LevelData[i].GetYPos()/2;
                        }
                        if (LevelData[i].GetDirectionX() != GameConsts.UndefDirectionX)
                        {
                            // Only the exact string L shifts left by XPosCorrectionHorizontalMove;
                            // any other defined direction shifts right by the same amount.
                            if (LevelData[i].GetDirectionX()=="L")
                            {
                                pos.x = pos.x - GameConsts.XPosCorrectionHorizontalMove;
                            }
                            else
                            {
                                pos.x = pos.x + GameConsts.XPosCorrectionHorizontalMove;
                            }
                        }
                        sCurveType = LevelData[i].GetCurveType();
                        // The result is not checked, so a skipped spawn does not change the scan.
                        InstantiatePrefab(sPrefab, pos, sCurveType);
                    }
                    // The first total past the counter ends this tick's scan; that entry and the
                    // ones after it wait for later ticks.
                    if (milliseconds > SpawnCounter)
                    {
                        lLevelIndex = i;
                        break;
                    }
                }

                // Background entries use the same exact matching but take only x from the entry; y
                // stays at the spawner's y, and no direction offset applies.
                for (long i = lBackIndex; i < LevelDataBack.Length; i++)
                {
                    pos = this.transform.position;
                    pos.x = 0;

                    milliseconds_back += LevelDataBack[i].GetMilliSecond();
                    if (milliseconds_back == SpawnCounter)
                    {
                        lBackIndex = i;
                        sPrefab = LevelDataBack[i].GetPrefab();
                        pos.x = LevelDataBack[i].GetXPos() / 2;
                        sCurveType = LevelDataBack[i].GetCurveType();
                        InstantiatePrefab(sPrefab, pos, sCurveType);
                    }
                    if (milliseconds_back > SpawnCounter)
                    {
                        lBackIndex = i;
                        break;
                    }
                }
            }
        }
        catch
        {
        }
        // SpawnCounter is level time in milliseconds and moves 100 per call, matching the 0.1
        // second Invoke below; an exception above does not stop the later ticks.
        SpawnCounter = SpawnCounter + 100;
        // This call sits outside the try, after the counter update, so ticks keep running even
        // after both lists are used up.
        Invoke("Spawn", 0.1f);
    }
}
