/*
 * Gathers the game's fixed settings and lookups as constants and nested classes: build flags and
 * tuning numbers, a texture lookup keyed by the ssoPrefabs names, screen-based scaling that the
 * GUISize text sizes multiply into, rank tables, achievement, leaderboard and category strings,
 * two holders that load prefabs through Resources, and named enemy curves with four point getters.
 * GetTexture compares its argument against ssoPrefabs values and loads the matching file from a
 * Resources folder. GUISize reads Resolution.GetResolutionScale, which reads Screen.height and
 * Screen.dpi on every call, so nothing is cached. For one curve, Curves.GetP0 through GetP3 must
 * all be called with the same type and position; each returns fixed offsets with only x shifted by
 * that position.
 */
using UnityEngine;

public class GameConsts 
{
	/// <summary>
	/// Being const, each of these values is copied into the code that reads it at compile time, so
	/// changing one means rebuilding everything that uses it; a branch guarded by a false const
	/// flag is also dropped by the compiler.
	/// </summary>
	public const bool PlayGamesDebugLogsEnabled = true;

	// current bundle version
	public const string BundleVersion = "2.12";

	public const int PresentShots = 50;

	//General
	public const bool GbDebug = false;
	public const bool GbLog = false;

	//kostenpflichtige version freischalten 
	public const bool GbProVersion = false;

	public const bool GbSaveGameProgressLocal = true;

	public const float UndefPosition = 99f;
	public const string UndefDirectionX = "-";
	public const int XPosCorrectionHorizontalMove = 12;
	public const float DeltaTimeConst = 0.003f;
	public const bool GbEnemyShotSound = false;
	public const bool GbPlayerShotSound = false;

    /// <summary>
    /// Maps a prefab name from ssoPrefabs to its texture by testing every name in turn and loading
    /// the match with Resources.Load, whose path is relative to a Resources folder and has no file
    /// extension. The tests are separate ifs, not else-ifs, so all of them run on each call; since
    /// the ssoPrefabs values are distinct, at most one assigns. Comparison is the ordinal,
    /// case-sensitive string ==, so "rockred" matches nothing. Resources.Load is called again on
    /// every call; this method keeps no cache.
    /// </summary>
    public static Texture2D GetTexture(string Prefab)
	{		
		// Stays null when the name matches no branch, including null input and the FUEL_NORMAL,
		// HEALTH_NORMAL and SHOTS_NORMAL names, which have no texture case here.
		Texture2D lPresent = null;
		if (Prefab == ssoPrefabs.SPACESHIP_ONE)
		{
			// The explicit cast throws InvalidCastException if the asset at the path exists but is
			// not a Texture2D; a missing asset makes Resources.Load return null, and the cast
			// passes that null through.
			lPresent = (Texture2D) Resources.Load("Textures/Player/Spaceshipone");
		}
		if (Prefab == ssoPrefabs.ENEMY_FAST)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Enemys/EnemyFast");
		}
		if (Prefab == ssoPrefabs.ENEMY_FAST_CURVE)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Enemys/EnemyFastCurve");
		}
		if (Prefab == ssoPrefabs.ENEMY_KLINGON_WIDE)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Enemys/EnemyKlingonWide");
		}
		if (Prefab == ssoPrefabs.ENEMY_KLINGON_NARROW)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Enemys/EnemyKlingonNarrow");
		}
		if (Prefab == ssoPrefabs.ENEMY_ROCKET)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Enemys/EnemyRocket");
		}
		if (Prefab == ssoPrefabs.ENEMY_STARSHIP)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Enemys/EnemyStarship");
		}
		if (Prefab == ssoPrefabs.ENEMY_RED_COMPACT)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Enemys/EnemyRedCompact");
		}
		if (Prefab == ssoPrefabs.ENEMY_YELLOW_ROUND)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Enemys/EnemyYellowRound");
		}
		if (Prefab == ssoPrefabs.ENEMY_GREEN_PANTER)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Enemys/EnemyGreenPanter");
		}
		if (Prefab == ssoPrefabs.ENEMY_GREEN)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Enemys/EnemyGreen");
		}
		if (Prefab == ssoPrefabs.ENEMY_BLACK_DIAMONT)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Enemys/EnemyBlackDiamont");
		}
		if (Prefab == ssoPrefabs.ENEMY_PURPLE_FLOWER)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Enemys/EnemyPurpleFLower");
		}
		if (Prefab == ssoPrefabs.ROCK_RED)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Rocks/RockRed");
		}
		if (Prefab == ssoPrefabs.ROCK_GRAY)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Rocks/RockGray");
		}
		if (Prefab == ssoPrefabs.ROCK_CYAN)	
		{
			lPresent = (Texture2D) Resources.Load("Textures/Rocks/RockCyan");
		}
		if (Prefab == ssoPrefabs.ROCK_BLACK)	
		{
			lPresent = (Texture2D) Resources.Load("Textures/Rocks/RockBlack");
		}
		if (Prefab == ssoPrefabs.ROCK_BROWN)	
		{
			lPresent = (Texture2D) Resources.Load("Textures/Rocks/RockBrown");
		}
		if (Prefab == ssoPrefabs.ROCK_GRAY_BLUE)	
		{
			lPresent = (Texture2D) Resources.Load("Textures/Rocks/RockGrayBlue");
		}
		if (Prefab == ssoPrefabs.ROCK_BLACK_CYAN)	
		{
			lPresent =  (Texture2D) Resources.Load("Textures/Rocks/RockBlackCyan");
		}
		if (Prefab == ssoPrefabs.ROCK_PURPLE)	
		{
			lPresent = (Texture2D) Resources.Load("Textures/Rocks/RockPurple");
		}
		if (Prefab == ssoPrefabs.ROCK_PURPLE_WHITE)	
		{
			lPresent = (Texture2D) Resources.Load("Textures/Rocks/RockPurpleWhite");
		}
		if (Prefab == ssoPrefabs.ROCK_TIGER)	
		{
			lPresent = (Texture2D) Resources.Load("Textures/Rocks/RockTiger");
		}
		if (Prefab == ssoPrefabs.ROCK_BROWN_YELLOW_OVAL)	
		{
			lPresent = (Texture2D) Resources.Load("Textures/Rocks/RockBrownYellowOval");
		}
		if (Prefab == ssoPrefabs.ROCK_FIREBALL)	
		{
			lPresent = (Texture2D) Resources.Load("Textures/Rocks/RockFireball");
		}
		if (Prefab == ssoPrefabs.ROCK_ICE)	
		{
			lPresent = (Texture2D) Resources.Load("Textures/Rocks/RockIce");
		}
		if (Prefab == ssoPrefabs.ROCK_RUGGED)	
		{
			lPresent = (Texture2D) Resources.Load("Textures/Rocks/RockRugged");
		}
		if (Prefab == ssoPrefabs.ROCK_BLACK_MAGIC)	
		{
			lPresent = (Texture2D) Resources.Load("Textures/Rocks/RockBlackMAgic");
		}
		if (Prefab == ssoPrefabs.ROCK_GREEN_FELT)	
		{
			lPresent = (Texture2D) Resources.Load("Textures/Rocks/RockGreenFelt");
		}
		if (Prefab == ssoPrefabs.METEOR_GRAY)	
		{
			lPresent = (Texture2D) Resources.Load("Textures/Meteors/MeteorGray");
		}
		if (Prefab == ssoPrefabs.METEOR_BROWN)	
		{
			lPresent = (Texture2D) Resources.Load("Textures/Meteors/MeteorBrown");
		}
		if (Prefab == ssoPrefabs.METEOR_BROWN_BLACK)	
		{
			lPresent = (Texture2D) Resources.Load("Textures/Meteors/MeteorBrownBlack");
		}
		if (Prefab == ssoPrefabs.METEOR_FIRE_LONG_01)	
		{
			lPresent = (Texture2D) Resources.Load("Textures/Meteors/MeteorFireLong_01");
		}
		if (Prefab == ssoPrefabs.METEOR_RED)	
		{
			lPresent = (Texture2D) Resources.Load("Textures/Meteors/MeteorRed");
		}

		// The veil textures are kept in the Meteors folder, the same folder ssoPrefabGameObject
		// uses for the veil prefabs.
		if (Prefab == ssoPrefabs.VEIL_BLUE)	
		{
			lPresent = (Texture2D) Resources.Load("Textures/Meteors/VeilBlue");
		}

		if (Prefab == ssoPrefabs.VEIL_BROWN)	
		{
			lPresent = (Texture2D) Resources.Load("Textures/Meteors/VeilBrown");
		}

		if (Prefab == ssoPrefabs.VEIL_CYAN)	
		{
			lPresent = (Texture2D) Resources.Load("Textures/Meteors/VeilCyan");
		}
		// Galaxy, planet and fog textures each have their own folder under Textures, mirroring the
		// Prefabs folders used in ssoPrefabGameObject.
		if (Prefab == ssoPrefabs.GALAXY_BLUE)	
		{
			lPresent = (Texture2D) Resources.Load("Textures/Galaxys/GalaxyBlue");
		}
		if (Prefab == ssoPrefabs.GALAXY_ORANGE)	
		{
			lPresent = (Texture2D) Resources.Load("Textures/Galaxys/GalaxyOrange");
		}
		if (Prefab == ssoPrefabs.GALAXY_PINK)	
		{
			lPresent = (Texture2D) Resources.Load("Textures/Galaxys/GalaxyPink");
		}
		if (Prefab == ssoPrefabs.GALAXY_YELLOW)	
		{
			lPresent = (Texture2D) Resources.Load("Textures/Galaxys/GalaxyYellow");
		}
		if (Prefab == ssoPrefabs.GALAXY_BROWN)	
		{
			lPresent = (Texture2D) Resources.Load("Textures/Galaxys/GalaxyBrown");
		}
		if (Prefab == ssoPrefabs.GALAXY_SPIRAL)	
		{
			lPresent = (Texture2D) Resources.Load("Textures/Galaxys/GalaxySpiral");
		}	
		if (Prefab == ssoPrefabs.PLANET_RED)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Planets/PlanetRed");
		}
		if (Prefab == ssoPrefabs.PLANET_SATURN)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Planets/PlanetSaturn");
		}
		if (Prefab == ssoPrefabs.PLANET_VENUS)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Planets/PlanetVenus");
		}
		if (Prefab == ssoPrefabs.PLANET_MERCURY)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Planets/PlanetMercury");
		}
		if (Prefab == ssoPrefabs.PLANET_URANUS)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Planets/PlanetUranus");
		}
		if (Prefab == ssoPrefabs.PLANET_EARTH)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Planets/PlanetEarth");
		}
		if (Prefab == ssoPrefabs.PLANET_MOON)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Planets/PlanetMoon");
		}
		if (Prefab == ssoPrefabs.PLANET_JUPITER)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Planets/PlanetJupiter");
		}
		if (Prefab == ssoPrefabs.FOG_GRAY)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Fogs/FogGray");
		}
		if (Prefab == ssoPrefabs.FOG_YELLOW)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Fogs/FogYellow");
		}
		if (Prefab == ssoPrefabs.FOG_RED)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Fogs/FogRed");
		}	
		if (Prefab == ssoPrefabs.FOG_GREEN_BLUE)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Fogs/FogGreenBlue");
		}
		if (Prefab == ssoPrefabs.FOG_YELLOW_EDGE)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Fogs/FogYellowEdge");
		}
		// The present textures load from the Player folder alongside the ship texture, not from a
		// folder of their own.
		if (Prefab == ssoPrefabs.PLAYER_ROCKET_PRESENT)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Player/PlayerRocketPresent");
		}
		if (Prefab == ssoPrefabs.PLAYER_SHIELD_PRESENT)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Player/PlayerShieldPresent");
		}
		if (Prefab == ssoPrefabs.PLAYER_RADAR_PRESENT)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Player/PlayerRadarPresent");
		}
		if (Prefab == ssoPrefabs.PLAYER_LIGHT_PRESENT)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Player/PlayerLightPresent");
		}
		if (Prefab == ssoPrefabs.PLAYER_ROCKS_BLOWER_PRESENT)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Player/PlayerRocksBlowerPresent");
		}
		if (Prefab == ssoPrefabs.PLAYER_DOUBLE_FIRE_PRESENT)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Player/PlayerDoubleFirePresent");
		}
		if (Prefab == ssoPrefabs.PLAYER_POINT_PRESENT)
		{
			lPresent = (Texture2D) Resources.Load("Textures/Player/PlayerPointPresent");
		}
		// Returns what the matching branch set, which with distinct keys is the single match, or
		// null when none matched.
		return lPresent;
	}
	
	/// <summary>
	/// Sorts the device screen into four density classes and turns screen height and density into
	/// one float scale that the GUISize properties multiply their base sizes by.
	/// </summary>
	public class Resolution 
	{
		/// <summary>
		/// Baseline density: GetResolutionType divides the device dpi by this, and GetDPI returns
		/// it when the device reports no dpi.
		/// </summary>
		public const float DEFAULT_DPI = 160;

		/// <summary>
		/// Declared from lowest to highest density; GetResolutionType returns only these four
		/// values.
		/// </summary>
		public enum ResolutionType {ldpi, mdpi, hdpi, xhdpi};
		
		/// <summary>
		/// Divides the dpi by 160 and picks the class by strict greater-than thresholds, so each
		/// boundary belongs to the lower class. Examples: 320 dpi gives 2.0 and xhdpi; 240 dpi
		/// gives exactly 1.5 and hdpi; 160 dpi gives 1.0 and mdpi; 120 dpi gives 0.75 and ldpi.
		/// </summary>
		public static ResolutionType GetResolutionType()
		{
			float lDpiPos = GetDPI() / DEFAULT_DPI;
			
			if (lDpiPos > 1.5)
				return ResolutionType.xhdpi;
			else if (lDpiPos > 1)
				return ResolutionType.hdpi;
			else if (lDpiPos > 0.75)
				return ResolutionType.mdpi;
			
			return ResolutionType.ldpi;
		}
		
		public static float GetDPI()
		{
			// Unity reports Screen.dpi as 0 when it cannot tell the density; returning 160 then
			// makes the ratio 1.0, which GetResolutionType files under mdpi.
			return Screen.dpi == 0 ? DEFAULT_DPI : Screen.dpi;
		}
		
		/// <summary>
		/// Multiplies a height-based factor, itself scaled by the global 0.6, by a density factor.
		/// Worked example: a 1920-pixel-high screen at 480 dpi takes the 1500 bucket, 0.8 × 0.6 =
		/// 0.48; 480 / 160 = 3 is xhdpi, so the result is 1.5 × 0.48 = 0.72. A 1280-high screen at
		/// 240 dpi gives 0.65 × 0.6 = 0.39, then hdpi, 1.3 × 0.39 = 0.507.
		/// </summary>
		public static float GetResolutionScale()
		{
			float lGlobalScale = 0.6f;
			// This starting value is not the one returned: each of the four switch cases
			// overwrites it.
			float lDPIScale = 0.7f * lGlobalScale;
			// Heights below 400 pixels keep this default, 0.6 × 0.6 = 0.36, which is above the
			// 0.24 of the 400 to 799 bucket.
			float lResolutionScale = 0.6f * lGlobalScale;
			int lDevH = Screen.height;
			
			// Only the top bucket uses strict greater-than, so a height of exactly 2500 falls into
			// the 2000 bucket with 1.1 × 0.6 = 0.66; the buckets are tested from high to low and
			// the first match wins.
			if (lDevH > 2500)
			{
				lResolutionScale = 1.2f * lGlobalScale;
			}	
			else if (lDevH >= 2000)
			{
				lResolutionScale = 1.1f * lGlobalScale;
			} 
			else if (lDevH >= 1500)
			{
				lResolutionScale = 0.8f * lGlobalScale;
			}
			else if (lDevH >= 1000)
			{
				lResolutionScale = 0.65f * lGlobalScale;
			}
			else if (lDevH >= 800)
			{
				lResolutionScale = 0.55f * lGlobalScale;
			}
			else if (lDevH >= 400)
			{
				lResolutionScale = 0.4f * lGlobalScale;
			}
			
			// The density factor is applied on top of the height factor, so the two effects
			// multiply rather than add: the same 0.48 height factor gives 0.72 at xhdpi but 0.384
			// at ldpi.
			switch(GetResolutionType())
			{ 
			case ResolutionType.xhdpi:
			{
				lDPIScale = 1.5f * lResolutionScale;
			}break;
				
			case ResolutionType.hdpi:
			{
				lDPIScale = 1.3f * lResolutionScale;						
			}break;
				
				case ResolutionType.mdpi:
			{
				lDPIScale = 0.9f * lResolutionScale;
			}break;
				
			case ResolutionType.ldpi:
			{
					lDPIScale = 0.8f * lResolutionScale;			
			}break;	
				// Not reached, since GetResolutionType returns only the four enum values above.
				default:
				break;
			} 
			
			return lDPIScale;
		}
	}
	
	/// <summary>
	/// Text sizes for the GUI: each property multiplies a fixed base size by
	/// Resolution.GetResolutionScale and rounds to an int. Every read recomputes the scale from the
	/// current Screen values, so results follow the screen at the time of the read.
	/// </summary>
	public class GUISize
	{
		public static int HeadlineTextSize_large
		{
			// Convert.ToInt32 on a float rounds to the nearest integer with halves going to the
			// even one rather than truncating. At a scale of 0.72 this is 100 × 0.72 = 72; at 0.36
			// it is 36.
			get{ return System.Convert.ToInt32(100 * Resolution.GetResolutionScale()); }	
		}
		
		public static int HeadlineTextSize_normal
		{
			get{ return System.Convert.ToInt32(60 * Resolution.GetResolutionScale()); }
		}
			

		public static int HeadlineTextSize_small
		{
			get{ return System.Convert.ToInt32(40 * Resolution.GetResolutionScale()); }
		}
			

		public static int ButtonTextSize_large
		{
			get{ return System.Convert.ToInt32(50 * Resolution.GetResolutionScale()); }
		}
			

		public static int ButtonTextSize_normal
		{
			// Shares its base of 40 with HeadlineTextSize_small, so the two return the same size
			// on any screen.
			get{ return System.Convert.ToInt32(40 * Resolution.GetResolutionScale()); }
		}
			

		public static int ButtonTextSize_small
		{
			// At the smallest scale, the 400 to 799 height bucket with ldpi, 0.24 × 0.8 = 0.192,
			// this gives 25 × 0.192 = 4.8, rounded to 5.
			get{ return System.Convert.ToInt32(25 * Resolution.GetResolutionScale()); }
		}
			

		public static int TextSize_large
		{
			// Shares its base of 60 with HeadlineTextSize_normal, so the two always return the
			// same size.
			get{ return System.Convert.ToInt32(60 * Resolution.GetResolutionScale()); }
		}
			

		public static int TextSize_normal
		{
			get{ return System.Convert.ToInt32(50 * Resolution.GetResolutionScale()); }
		}

		public static int TextSize_small
		{
			get{ return System.Convert.ToInt32(35 * Resolution.GetResolutionScale()); }
		}
			
		public static int TextSize_verysmall
		{
			// The smallest base size: at a scale of 0.36 it yields 20 × 0.36 = 7.2, rounded to 7.
			get{ return System.Convert.ToInt32(20 * Resolution.GetResolutionScale()); }
		}
	}
	
	public class Menu
	{

	}
	
	/// <summary>
	/// Fixed limits and lookup tables for level, mission and rank progression.
	/// </summary>
	public class Progression
	{	
		public const int MaxLevel = 4;
		public const int MaxMission = 6;
		/// <summary>
		/// Equals MaxLevel × MaxMission, 4 × 6 = 24; the value is stored, not computed, so changing
		/// either limit leaves this count as it is.
		/// </summary>
		public const int LevelCount = 24;
		
		/// <summary>
		/// Experience thresholds indexed by rank: index 0 holds -1 and index 1 holds 0, and the
		/// array has eleven entries like Titles, so rank n pairs ExpForLevel[n] with Titles[n].
		/// Both arrays are static and not readonly, so any code can replace them or change their
		/// entries at run time.
		/// </summary>
		public static int[] ExpForLevel = { -1, 0, 25, 50, 100, 200, 400, 800, 1600, 2400, 3200 };
		
		/// <summary>
		/// Index 0 is an empty string, matching the -1 slot in ExpForLevel; the highest title sits
		/// at index 10 with a threshold of 3200.
		/// </summary>
		public static string[] Titles = { "", "Rookie", "Cadet", "Professional", "Lieutenant", "Leader", "Wing Commander", "Commodore", "Vice-Marshal", "Marshal", "Chief-Marshal" };
	}

	/// <summary>
	/// Holds UI prefabs loaded in field initializers, so each new instance calls Resources.Load for
	/// all five at construction. Resources.Load is a Unity API, so create instances on the main
	/// thread once the engine is running. A missing prefab leaves its field null; an asset that is
	/// not a GameObject makes the cast throw and the construction fail.
	/// </summary>
	public class ssoUIResources
	{
		public GameObject oneLiveUI = (GameObject) Resources.Load("Prefabs/UI/ui_1live");
		public GameObject twoLivesUI = (GameObject) Resources.Load("Prefabs/UI/ui_2lives");
		public GameObject tenPointsUI = (GameObject) Resources.Load("Prefabs/UI/ui_10Points");
		public GameObject fifteenPointsUI = (GameObject) Resources.Load("Prefabs/UI/ui_15Points");
		public GameObject twentyPointsUI = (GameObject) Resources.Load("Prefabs/UI/ui_20Points");
	}
	
	/// <summary>
	/// Identifiers for six achievements, grouped by a shared prefix across the display name, the
	/// step total and the ID string; every step total is 40.
	/// </summary>
	public class Achievements
	{
		public const string BASE = "Base";
		public const string FOG = "Fog";
		public const string DARK = "Dark";
		public const string METEORITE = "Meteorite";
		public const string CAMOUFLAGE = "Camouflage";
		public const string INVASION = "Invasion";
		
		public const int BASE_TOTAL_STEPS = 40;
		public const int FOG_TOTAL_STEPS = 40;
		public const int DARK_TOTAL_STEPS = 40;
		public const int METEORITE_TOTAL_STEPS = 40;
		public const int CAMOUFLAGE_TOTAL_STEPS = 40;
		public const int INVASION_TOTAL_STEPS = 40;
		
		/// <summary>
		/// The six ID prefixes here match the six in Leaderboards one for one.
		/// </summary>
		public const string BASE_ID = "<ACHIEVEMENT_BASE_ID>";
		public const string FOG_ID = "<ACHIEVEMENT_FOG_ID>";
		public const string DARK_ID = "<ACHIEVEMENT_DARK_ID>";
		public const string METEORITE_ID = "<ACHIEVEMENT_METEORITE_ID>";
		public const string CAMOUFLAGE_ID = "<ACHIEVEMENT_CAMOUFLAGE_ID>";
		public const string INVASION_ID = "<ACHIEVEMENT_INVASION_ID>";
	}
	
	public class Leaderboards
	{
		public const string BASE_ID = "<LEADERBOARD_BASE_ID>";
		public const string FOG_ID = "<LEADERBOARD_FOG_ID>";
		public const string DARK_ID = "<LEADERBOARD_DARK_ID>";
		public const string METEORITE_ID = "<LEADERBOARD_METEORITE_ID>";
		public const string CAMOUFLAGE_ID = "<LEADERBOARD_CAMOUFLAGE_ID>";
		public const string INVASION_ID = "<LEADERBOARD_INVASION_ID>";
	}
	
	/// <summary>
	/// Category names; CATEGORY_FOG has the same value as Achievements.FOG, so the two cannot be
	/// told apart by value alone.
	/// </summary>
	public class ssoCategory
	{
		public const string CATEGORY_ENEMY = "Enemy";
		public const string CATEGORY_ROCK = "Rock";
		public const string CATEGORY_GALAXY = "Galaxy";
		public const string CATEGORY_METEOR = "Meteor";
		public const string CATEGORY_PLANET = "Planet";
		public const string CATEGORY_PRESENT = "Present";
		public const string CATEGORY_FOG = "Fog";
	}
	
	/// <summary>
	/// Prefab name keys; GetTexture tests its argument against these values.
	/// </summary>
	public class ssoPrefabs
	{
        /// <summary>
        /// SPACESHIP_ONE has a texture case in GetTexture but no field in ssoPrefabGameObject.
        /// </summary>
        public const string SPACESHIP_ONE = "SpaceshipOne";
		
		public const string ENEMY_FAST = "EnemyFast";	
		public const string ENEMY_FAST_CURVE = "EnemyFastCurve";	
		public const string ENEMY_KLINGON_WIDE = "EnemyKlingonWide";	
		public const string ENEMY_KLINGON_NARROW = "EnemyKlingonNarrow";	
		public const string ENEMY_ROCKET = "EnemyRocket";	
		public const string ENEMY_STARSHIP = "EnemyStarship";	
		public const string ENEMY_RED_COMPACT = "EnemyRedCompact";	
		public const string ENEMY_YELLOW_ROUND = "EnemyYellowRound";	
		public const string ENEMY_GREEN_PANTER = "EnemyGreenPanter";	
		public const string ENEMY_GREEN = "EnemyGreen";	
		public const string ENEMY_BLACK_DIAMONT = "EnemyBlackDiamont";	
		public const string ENEMY_PURPLE_FLOWER = "EnemyPurpleFlower";	
		
		public const string ROCK_RED = "RockRed";
		public const string ROCK_GRAY = "RockGray";	
		public const string ROCK_CYAN = "RockCyan";	
		public const string ROCK_BLACK = "RockBlack";	
		public const string ROCK_BROWN = "RockBrown";	
		public const string ROCK_GRAY_BLUE = "RockGrayBlue";	
		public const string ROCK_BLACK_CYAN = "RockBlackCyan";	
		public const string ROCK_PURPLE = "RockPurple";	
		public const string ROCK_TIGER = "RockTiger";	
		public const string ROCK_PURPLE_WHITE = "RockPurpleWhite";	
		public const string ROCK_BROWN_YELLOW_OVAL = "RockBrownYellowOval";	
		public const string ROCK_FIREBALL = "RockFireball";	
		public const string ROCK_ICE = "RockIce";	
		public const string ROCK_RUGGED = "RockRugged";	
		public const string ROCK_BLACK_MAGIC = "RockBlackMagic";	
		public const string ROCK_GREEN_FELT = "RockGreenFelt";	
		
		public const string METEOR_GRAY = "MeteorGray";	
		public const string METEOR_BROWN = "MeteorBrown";	
		public const string METEOR_BROWN_BLACK = "MeteorBrownBlack";	
		public const string METEOR_FIRE_LONG_01 = "MeteorFireLong_01";
		public const string METEOR_RED = "MeteorRed";
		public const string VEIL_BLUE = "VeilBlue";	
		public const string VEIL_BROWN = "VeilBrown";	
		public const string VEIL_CYAN = "VeilCyan";	
		
		public const string GALAXY_BLUE = "GalaxyBlue";	
		public const string GALAXY_ORANGE = "GalaxyOrange";	
		public const string GALAXY_PINK = "GalaxyPink";	
		public const string GALAXY_YELLOW = "GalaxyYellow";	
		public const string GALAXY_BROWN = "GalaxyBrown";	
		public const string GALAXY_SPIRAL = "GalaxySpiral";
		
		public const string PLANET_RED = "PlanetRed";	
		public const string PLANET_SATURN = "PlanetSaturn";		
		public const string PLANET_VENUS = "PlanetVenus";	
		public const string PLANET_MERCURY = "PlanetMercury";	
		public const string PLANET_URANUS = "PlanetUranus";	
		public const string PLANET_EARTH = "PlanetEarth";	
		public const string PLANET_MOON = "PlanetMoon";	
		public const string PLANET_JUPITER = "PlanetJupiter";	
				
		/// <summary>
		/// These three names have neither a texture case in GetTexture nor a prefab field in
		/// ssoPrefabGameObject, so GetTexture returns null for them.
		/// </summary>
		public const string FUEL_NORMAL = "FuelNormal";
		public const string HEALTH_NORMAL = "HealthNormal";
		public const string SHOTS_NORMAL = "ShotsNormal";
		
		public const string FOG_GRAY = "FogGray";
		public const string FOG_YELLOW = "FogYellow";
		public const string FOG_RED = "FogRed";
		public const string FOG_GREEN_BLUE = "FogGreenBlue";
		public const string FOG_YELLOW_EDGE = "FogYellowEdge";
		
		public const string PLAYER_ROCKET_PRESENT = "PlayerRocketPresent";
		public const string PLAYER_SHIELD_PRESENT = "PlayerShieldPresent";
		public const string PLAYER_RADAR_PRESENT = "PlayerRadarPresent";
		public const string PLAYER_LIGHT_PRESENT = "PlayerLightPresent";
		public const string PLAYER_ROCKS_BLOWER_PRESENT = "PlayerRocksBlowerPresent";
		public const string PLAYER_DOUBLE_FIRE_PRESENT = "PlayerDoubleFirePresent";
		public const string PLAYER_POINT_PRESENT = "PlayerPointPresent";		
	}
	
	/// <summary>
	/// Every field loads its prefab in an initializer, so constructing one instance loads all
	/// enemy, rock, meteor, galaxy, planet, fog and present prefabs at once; the same main-thread
	/// and cast rules as ssoUIResources apply.
	/// </summary>
	public class ssoPrefabGameObject
	{
		public GameObject ENEMY_FAST_PREFAB = (GameObject) Resources.Load("Prefabs/Enemys/EnemyFast");
		public GameObject ENEMY_FAST_CURVE_PREFAB = (GameObject) Resources.Load("Prefabs/Enemys/EnemyFastCurve");
		public GameObject ENEMY_KLINGON_WIDE_PREFAB = (GameObject) Resources.Load("Prefabs/Enemys/EnemyKlingonWide");	
		public GameObject ENEMY_KLINGON_NARROW_PREFAB = (GameObject) Resources.Load("Prefabs/Enemys/EnemyKlingonNarrow");
		public GameObject ENEMY_ROCKET_PREFAB = (GameObject) Resources.Load("Prefabs/Enemys/EnemyRocket");	
		public GameObject ENEMY_STARSHIP_PREFAB = (GameObject) Resources.Load("Prefabs/Enemys/EnemyStarship");
		public GameObject ENEMY_RED_COMPACT_PREFAB = (GameObject) Resources.Load("Prefabs/Enemys/EnemyRedCompact");
		public GameObject ENEMY_YELLOW_ROUND_PREFAB = (GameObject) Resources.Load("Prefabs/Enemys/EnemyYellowRound");
		public GameObject ENEMY_GREEN_PANTER_PREFAB = (GameObject) Resources.Load("Prefabs/Enemys/EnemyGreenPanter");	
		public GameObject ENEMY_GREEN_PREFAB = (GameObject) Resources.Load("Prefabs/Enemys/EnemyGreen");
		public GameObject ENEMY_BLACK_DIAMONT_PREFAB = (GameObject) Resources.Load("Prefabs/Enemys/EnemyBlackDiamont");
		public GameObject ENEMY_PURPLE_FLOWER_PREFAB = (GameObject) Resources.Load("Prefabs/Enemys/EnemyPurpleFlower");
		
		public GameObject ROCK_RED_PREFAB = (GameObject) Resources.Load("Prefabs/Rocks/RockRed");		
		public GameObject ROCK_GRAY_PREFAB = (GameObject) Resources.Load("Prefabs/Rocks/RockGray");
		public GameObject ROCK_CYAN_PREFAB = (GameObject) Resources.Load("Prefabs/Rocks/RockCyan");
		public GameObject ROCK_BLACK_PREFAB = (GameObject) Resources.Load("Prefabs/Rocks/RockBlack");
		public GameObject ROCK_BROWN_PREFAB = (GameObject) Resources.Load("Prefabs/Rocks/RockBrown");
		public GameObject ROCK_GRAY_BLUE_PREFAB = (GameObject) Resources.Load("Prefabs/Rocks/RockGrayBlue");
		public GameObject ROCK_TIGER_PREFAB = (GameObject) Resources.Load("Prefabs/Rocks/RockTiger");
		public GameObject ROCK_BLACK_CYAN_PREFAB = (GameObject) Resources.Load("Prefabs/Rocks/RockBlackCyan");
		public GameObject ROCK_PURPLE_PREFAB = (GameObject) Resources.Load("Prefabs/Rocks/RockPurple");
		public GameObject ROCK_PURPLE_WHITE_PREFAB = (GameObject) Resources.Load("Prefabs/Rocks/RockPurpleWhite");
		public GameObject ROCK_BROWN_YELLOW_OVAL_PREFAB = (GameObject) Resources.Load("Prefabs/Rocks/RockBrownYellowOval");
		public GameObject ROCK_FIREBALL_PREFAB = (GameObject) Resources.Load("Prefabs/Rocks/RockFireball");
		public GameObject ROCK_ICE_PREFAB = (GameObject) Resources.Load("Prefabs/Rocks/RockIce");
		public GameObject ROCK_RUGGED_PREFAB = (GameObject) Resources.Load("Prefabs/Rocks/RockRugged");
		public GameObject ROCK_GREEN_FELT_PREFAB = (GameObject) Resources.Load("Prefabs/Rocks/RockGreenFelt");	
		public GameObject ROCK_BLACK_MAGIC_PREFAB = (GameObject) Resources.Load("Prefabs/Rocks/RockBlackMagic");
		
		public GameObject METEOR_GRAY_PREFAB = (GameObject) Resources.Load("Prefabs/Meteors/MeteorGray");
		public GameObject METEOR_BROWN_PREFAB = (GameObject) Resources.Load("Prefabs/Meteors/MeteorBrown");
		public GameObject METEOR_BROWN_BLACK_PREFAB = (GameObject) Resources.Load("Prefabs/Meteors/MeteorBrownBlack");
		public GameObject METEOR_RED_PREFAB = (GameObject) Resources.Load("Prefabs/Meteors/MeteorRed");
		public GameObject METEOR_FIRE_LONG_01_PREFAB = (GameObject) Resources.Load("Prefabs/Meteors/MeteorFireLong_01");
		public GameObject VEIL_BLUE_PREFAB = (GameObject) Resources.Load("Prefabs/Meteors/VeilBlue");
		public GameObject VEIL_BROWN_PREFAB = (GameObject) Resources.Load("Prefabs/Meteors/VeilBrown");
		public GameObject VEIL_CYAN_PREFAB = (GameObject) Resources.Load("Prefabs/Meteors/VeilCyan");
		
		public GameObject GALAXY_BLUE_PREFAB = (GameObject) Resources.Load("Prefabs/Galaxys/GalaxyBlue");
		public GameObject GALAXY_ORANGE_PREFAB = (GameObject) Resources.Load("Prefabs/Galaxys/GalaxyOrange");
		public GameObject GALAXY_PINK_PREFAB = (GameObject) Resources.Load("Prefabs/Galaxys/GalaxyPink");
		public GameObject GALAXY_YELLOW_PREFAB = (GameObject) Resources.Load("Prefabs/Galaxys/GalaxyYellow");
		public GameObject GALAXY_BROWN_PREFAB = (GameObject) Resources.Load("Prefabs/Galaxys/GalaxyBrown");
		public GameObject GALAXY_SPIRAL_PREFAB = (GameObject) Resources.Load("Prefabs/Galaxys/GalaxySpiral");
		
		public GameObject PLANET_RED_PREFAB = (GameObject) Resources.Load("Prefabs/Planets/PlanetRed");
		public GameObject PLANET_SATURN_PREFAB = (GameObject) Resources.Load("Prefabs/Planets/PlanetSaturn");		
		public GameObject PLANET_VENUS_PREFAB = (GameObject) Resources.Load("Prefabs/Planets/PlanetVenus");
		public GameObject PLANET_MERCURY_PREFAB = (GameObject) Resources.Load("Prefabs/Planets/PlanetMercury");
		public GameObject PLANET_URANUS_PREFAB = (GameObject) Resources.Load("Prefabs/Planets/PlanetUranus");
		public GameObject PLANET_EARTH_PREFAB = (GameObject) Resources.Load("Prefabs/Planets/PlanetEarth");
		public GameObject PLANET_MOON_PREFAB = (GameObject) Resources.Load("Prefabs/Planets/PlanetMoon");
		public GameObject PLANET_JUPITER_PREFAB = (GameObject) Resources.Load("Prefabs/Planets/PlanetJupiter");
		
		public GameObject FOG_GRAY_PREFAB = (GameObject) Resources.Load("Prefabs/Fogs/FogGray");
		public GameObject FOG_YELLOW_PREFAB = (GameObject) Resources.Load("Prefabs/Fogs/FogYellow");
		public GameObject FOG_RED_PREFAB = (GameObject) Resources.Load("Prefabs/Fogs/FogRed");
		public GameObject FOG_GREEN_BLUE_PREFAB = (GameObject) Resources.Load("Prefabs/Fogs/FogGreenBlue");
		public GameObject FOG_YELLOW_EDGE_PREFAB = (GameObject) Resources.Load("Prefabs/Fogs/FogYellowEdge");
		
		public GameObject PLAYER_ROCKET_PRESENT_PREFAB = (GameObject) Resources.Load("Prefabs/Player/PlayerRocketPresent");
		public GameObject PLAYER_SHIELD_PRESENT_PREFAB = (GameObject) Resources.Load("Prefabs/Player/PlayerShieldPresent");
		public GameObject PLAYER_RADAR_PRESENT_PREFAB = (GameObject) Resources.Load("Prefabs/Player/PlayerRadarPresent");
		public GameObject PLAYER_LIGHT_PRESENT_PREFAB = (GameObject) Resources.Load("Prefabs/Player/PlayerLightPresent");
		public GameObject PLAYER_ROCKS_BLOWER_PRESENT_PREFAB = (GameObject) Resources.Load("Prefabs/Player/PlayerRocksBlowerPresent");
		public GameObject PLAYER_DOUBLE_FIRE_PRESENT_PREFAB = (GameObject) Resources.Load("Prefabs/Player/PlayerDoubleFirePresent");
		public GameObject PLAYER_POINT_PRESENT_PREFAB = (GameObject) Resources.Load("Prefabs/Player/PlayerPointPresent");		
	}
	
	/// <summary>
	/// Names the enemy flight curves and supplies four points per curve. Adding a curve means
	/// adding its name to CurveExists and a case to all four getters; a name missing from a getter
	/// yields the point (pos.x, 0) for that getter.
	/// </summary>
	public class Curves
	{
		//S shaped curve right
		public const string CURVE_S = "CURVE_S";
		//S shaped curve left
		public const string CURVE_SR = "CURVE_SR";

		//Back To Back curve
		public const string CURVE_BTB = "CURVE_BTB";

		//Back To Back curve right
		public const string CURVE_BTB_R = "CURVE_BTB_R";

		//Top To Top curve
		public const string CURVE_TBT = "CURVE_TBT";

		//Top To Top curve right
		public const string CURVE_TBT_R = "CURVE_TBT_R";

		//Half of a pipe
		public const string CURVE_HALFPIPE = "CURVE_HALFPIPE";
		//The most amazing loop
		public const string CURVE_LOOP = "CURVE_LOOP";
		/// <summary>
		/// The FROM_RIGHT and FROM_LEFT great loops are x-mirrors of each other in every getter,
		/// e.g. P0 is (5, -2) for one and (-5, -2) for the other.
		/// </summary>
		public const string CURVE_LOOP_GREAT = "CURVE_LOOP_GREAT";
		public const string CURVE_LOOP_GREAT_FROM_RIGHT = "CURVE_LOOP_GREAT_FROM_RIGHT";
		public const string CURVE_LOOP_GREAT_FROM_LEFT = "CURVE_LOOP_GREAT_FROM_LEFT";
		
		public const string CURVE_LOOP_SMALL = "CURVE_LOOP_SMALL";
		//Hard turning curve (Cusp)
		public const string CURVE_CUSP = "CURVE_CUSP";
		/// <summary>
		/// Paired with CURVE_RLR_TOP_OUT_LEFT: every point of one is the other's with x negated,
		/// e.g. P2 is (15, 5) here and (-15, 5) there.
		/// </summary>
		public const string CURVE_LRL_TOP_OUT_RIGHT = "CURVE_LRL_TOP_OUT_RIGHT";
		public const string CURVE_RLR_TOP_OUT_LEFT = "CURVE_RLR_TOP_OUT_LEFT";

		//Use this so that a reference is never null
		public const string NO_CURVE = "NO_CURVE";

		//Check if the Curve type is defined in GameConsts
		public static bool CurveExists(string PsCurveType)
		{
			// Returns true only for the fifteen curve constants listed in the switch and logs a
			// warning for anything else. NO_CURVE is not listed, so it returns false and warns
			// even though every point getter handles it. A null argument matches no case and logs
			// with an empty value, since concatenating null gives an empty string.
			bool lbResult = false;

			switch (PsCurveType)
			{
				case CURVE_S:
				case CURVE_SR:
				case CURVE_BTB:
				case CURVE_BTB_R:
				case CURVE_TBT:
				case CURVE_TBT_R:
				case CURVE_HALFPIPE:
				case CURVE_LOOP:
				case CURVE_LOOP_GREAT:
				case CURVE_LOOP_GREAT_FROM_RIGHT:
				case CURVE_LOOP_GREAT_FROM_LEFT:
				case CURVE_LOOP_SMALL:
				case CURVE_CUSP:
				case CURVE_LRL_TOP_OUT_RIGHT:
				case CURVE_RLR_TOP_OUT_LEFT:
					lbResult = true;
					break;
				default:
					lbResult = false;
					Debug.LogWarning("Unknown curve type. Value: '" + PsCurveType + "'");
					break;
			}

			return lbResult;
		}

		//Return the first limiting point of a curve
		public static Vector2 GetP0(string PsCurveType, Vector3 pos)
		{
			// Fixed points for the curve's start; the y values are absolute while x is relative to
			// the caller's position.
			Vector2 lvResult = new Vector2(0f, 0f); //Safety first

			// Each mirrored pair keeps the rule that its points are the other's with every x
			// negated and y unchanged: S and SR, BTB and BTB_R, TBT and TBT_R, the two great
			// loops, and LRL with RLR. Editing one side without the other breaks that symmetry.
			switch (PsCurveType)
			{
				case CURVE_S:
					lvResult.x = -2.5f;
					lvResult.y = 6f;
					break;
				case CURVE_SR:
					lvResult.x = 2.5f;
					lvResult.y = 6f;				
					break;
				// BTB starts low at y -8 and TBT high at y 8; across the four getters their points
				// are the same up to the sign of y.
				case CURVE_BTB:
					lvResult.x = (-2.5f);
					lvResult.y = (-8f);				
					break;
				case CURVE_BTB_R:
					lvResult.x = 2.5f;
					lvResult.y = (-8f);				
					break;
				case CURVE_TBT:
					lvResult.x = (-2.5f);
					lvResult.y = 8f;			
					break;
				case CURVE_TBT_R:
					lvResult.x = 2.5f;
					lvResult.y = 8f;					
					break;
				case CURVE_HALFPIPE:
					lvResult.x = (-2.5f);
					lvResult.y = (-8f);					
					break;
				case CURVE_CUSP:
					lvResult.x = (-7f);
					lvResult.y = 7f;
					break;
				case CURVE_LOOP_SMALL:
					lvResult.x = (-7f);
					lvResult.y = 5f;
					break;
				case CURVE_LOOP:
					lvResult.x = (-5f);
					lvResult.y = 5f;
					break;
				case CURVE_LOOP_GREAT:
					lvResult.x = (-2.5f);
					lvResult.y = 5f;
					break;
				case CURVE_LOOP_GREAT_FROM_RIGHT:
					lvResult.x = (5f);
					lvResult.y = (-2f);
					break;
				case CURVE_LOOP_GREAT_FROM_LEFT:
					lvResult.x = (-5f);
					lvResult.y = (-2f);
					break;
				case CURVE_LRL_TOP_OUT_RIGHT:
					lvResult.x = (-5f);
					lvResult.y = 0f;
					break;
				case CURVE_RLR_TOP_OUT_LEFT:
					lvResult.x = (5f);
					lvResult.y = 0f;
					break;
				// NO_CURVE places its points down a vertical line at pos.x: y 12, 4, -4 and -12
				// across P0 to P3, each 8 apart.
				case NO_CURVE:
					lvResult.x = 0f;
					lvResult.y = 12f;
					break;
			}
			// Only x is shifted; y stays fixed and pos.y and pos.z are ignored. For example
			// CURVE_S with pos.x = 1 gives P0 = (-1.5, 6). A type with no case, null included,
			// gives (pos.x, 0).
			lvResult.x = lvResult.x + pos.x;

			return lvResult;
		}

		//Return the second limiting point of a curve
		public static Vector2 GetP1(string PsCurveType, Vector3 pos)
		{
			// Second point for the same curve; for CUSP, LOOP_SMALL and LOOP it is the x-mirror of
			// the third point at the same y, e.g. (13, -2) here and (-13, -2) in GetP2 for
			// CURVE_LOOP.
			Vector2 lvResult = new Vector2(0f, 0f); //Safety first

			switch (PsCurveType)
			{
				case CURVE_S:
					lvResult.x = -2.5f;
					lvResult.y = 0f;
					break;

				case CURVE_SR:
					lvResult.x = 2.5f;
					lvResult.y = 0f;
					break;

				case CURVE_BTB:
					lvResult.x = -2f;
					lvResult.y = 8f;
					break;

				case CURVE_BTB_R:
					lvResult.x = 2f;
					lvResult.y = 8f;
					break;

				case CURVE_TBT:
					lvResult.x = -2f;
					lvResult.y = -8f;
					break;

				case CURVE_TBT_R:
					lvResult.x = 2f;
					lvResult.y = -8f;
					break;

				// HALFPIPE is symmetric about x = 0: P0 (-2.5, -8) and P3 (2.5, -8) on the
				// outside, P1 (-1.5, 6) and P2 (1.5, 6) inside.
				case CURVE_HALFPIPE:
					lvResult.x = -1.5f;
					lvResult.y = 6f;
					break;

				case CURVE_CUSP:
					lvResult.x = (7f);
					lvResult.y = (-2f);
					break;

				case CURVE_LOOP_SMALL:
					lvResult.x = (11f);
					lvResult.y = (-2f);
					break;

				case CURVE_LOOP:
					lvResult.x = (13f);
					lvResult.y = (-2f);
					break;

				case CURVE_LOOP_GREAT:
					lvResult.x = (15f);
					lvResult.y = (0f);
					break;

				case CURVE_LOOP_GREAT_FROM_RIGHT:
					lvResult.x = (-4f);
					lvResult.y = (10f);
					break;
				case CURVE_LOOP_GREAT_FROM_LEFT:
					lvResult.x = (4f);
					lvResult.y = (10f);
					break;

				case CURVE_LRL_TOP_OUT_RIGHT:
					lvResult.x = (0f);
					lvResult.y = (2.5f);
					break;
				case CURVE_RLR_TOP_OUT_LEFT:
					lvResult.x = (0f);
					lvResult.y = (2.5f);
					break;
				case NO_CURVE:
					lvResult.x = 0f;
					lvResult.y = 4f;
					break;

			}
			// Same offset rule as GetP0: x plus pos.x, y absolute.
			lvResult.x = lvResult.x + pos.x;

			return lvResult;
		}

		//Return the thrid limiting point of a curve
		public static Vector2 GetP2(string PsCurveType, Vector3 pos)
		{
			// Third point; it must be read with the same type and position passed to the other
			// three getters.
			Vector2 lvResult = new Vector2(0f, 0f); //Safety first
			switch (PsCurveType)
			{
				case CURVE_S:
					lvResult.x = 2.5f;
					lvResult.y = 6f;
					break;
				case CURVE_SR:
					lvResult.x = (-2.5f);
					lvResult.y = 6f;
					break;
				case CURVE_BTB:
					lvResult.x = 2f;
					lvResult.y = 8f;
					break;
				case CURVE_BTB_R:
					lvResult.x = (-2f);
					lvResult.y = 8f;
					break;
				case CURVE_TBT:
					lvResult.x = 2f;
					lvResult.y = (-8f);
					break;
				case CURVE_TBT_R:
					lvResult.x = (-2f);
					lvResult.y = (-8f);
					break;
				case CURVE_HALFPIPE:
					lvResult.x = 1.5f;
					lvResult.y = 6f;
					break;
				case CURVE_CUSP:
					lvResult.x = (-7f);
					lvResult.y = (-2f);
					break;
				case CURVE_LOOP_SMALL:
					lvResult.x = (-11f);
					lvResult.y = (-2f);
					break;
				case CURVE_LOOP:
					lvResult.x = (-13f);
					lvResult.y = (-2f);
					break;
				case CURVE_LOOP_GREAT:
					lvResult.x = (-15f);
					lvResult.y = 0f;
					break;
				case CURVE_LOOP_GREAT_FROM_RIGHT:
					lvResult.x = (-4f);
					lvResult.y = (-10f);
					break;
				case CURVE_LOOP_GREAT_FROM_LEFT:
					lvResult.x = (4f);
					lvResult.y = (-10f);
					break;
				case CURVE_LRL_TOP_OUT_RIGHT:
					lvResult.x = (15f);
					lvResult.y = (5f);
					break;
				case CURVE_RLR_TOP_OUT_LEFT:
					lvResult.x = (-15f);
					lvResult.y = (5f);
					break;
				case NO_CURVE:
					lvResult.x = 0f;
					lvResult.y = (-4f);
					break;
			}
			lvResult.x = lvResult.x + pos.x;
			return lvResult;
		}

		//Return the fourth limiting point of a curve
		public static Vector2 GetP3(string PsCurveType, Vector3 pos)
		{
			// Fourth point; for S and SR it ends at y -6, below the start at y 6, while the loops
			// and CUSP end at the same height they start.
			Vector2 lvResult = new Vector2(0f, 0f); //Safety first

			switch (PsCurveType)
			{
				case CURVE_S:
					lvResult.x = 2.5f;
					lvResult.y = (-6f);
					break;
				case CURVE_SR:
					lvResult.x = (-2.5f);
					lvResult.y = (-6f);
					break;
				case CURVE_BTB:
					lvResult.x = 2.5f;
					lvResult.y = (-8f);
					break;
				case CURVE_BTB_R:
					lvResult.x = (-2.5f);
					lvResult.y = (-8f);
					break;
				case CURVE_TBT:
					lvResult.x = 2.5f;
					lvResult.y = 8f;
					break;
				case CURVE_TBT_R:
					lvResult.x = (-2.5f);
					lvResult.y = 8f;
					break;
				case CURVE_HALFPIPE:
					lvResult.x = 2.5f;
					lvResult.y = (-8f);
					break;
				case CURVE_CUSP:
					lvResult.x = 7f;
					lvResult.y = 7f;
					break;
				case CURVE_LOOP_SMALL:
					lvResult.x = 7f;
					lvResult.y = 5f;
					break;
				case CURVE_LOOP:
					lvResult.x = 5f;
					lvResult.y = 5f;
					break;
				// CURVE_LOOP_GREAT ends at x 5 while it starts at x -2.5, so unlike LOOP and
				// LOOP_SMALL its two ends are not x-mirrors of each other.
				case CURVE_LOOP_GREAT:
					lvResult.x = 5f;
					lvResult.y = 5f;
					break;
				case CURVE_LOOP_GREAT_FROM_RIGHT:
					lvResult.x = 5f;
					lvResult.y = 2f;
					break;
				case CURVE_LOOP_GREAT_FROM_LEFT:
					lvResult.x = (-5f);
					lvResult.y = 2f;
					break;
				case CURVE_LRL_TOP_OUT_RIGHT:
					lvResult.x = (-10f);
					lvResult.y = (-10f);
					break;
				case CURVE_RLR_TOP_OUT_LEFT:
					lvResult.x = 10f;
					lvResult.y = (-10f);
					break;
				case NO_CURVE:
					lvResult.x = 0f;
					lvResult.y = (-12f);
					break;
			}
			// Applied after the switch so every case, and the zero point left for an unmatched
			// type, gets the same horizontal offset.
			lvResult.x = lvResult.x + pos.x;
			return lvResult;
		}
	}
}
