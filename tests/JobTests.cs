/*
 * Runs the built game as a separate process through Game.Run and checks what it prints. Each test
 * sends a ';'-separated script of commands such as frames, click, touch, drag, key, screen,
 * objects and log. The checks cover the printed screens, object lists, log lines and scene
 * changes, and sometimes the savedata file left in the working folder. Saved progress is set up
 * beforehand with Game.NewFolder and Game.Progress, so each run starts from a known disk state,
 * and a run given no folder gets a fresh one. Extra arguments choose the starting scene, the
 * platform or the language.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// One test a job of the game, run from the host as a user would.
public class MenuTests
{
	[Fact]
	public void Mission_tiles_open_when_the_mission_before_is_complete()
	{
		// Levels 1 to 4 make up the first mission, so finishing them opens Fog, while the mission
		// after Fog stays locked.
		string output = Game.Run("frames 2;screen", Game.NewFolder(Game.Progress(1, 2, 3, 4)));
		// Tiles are 360 pixels wide in a row at y 480; the third appears with its lock image and
		// disabled.
		Assert.Contains("Button \"\" [SpaceshipOne_Mission_Base] (0, 480, 360, 240)\n", output);
		Assert.Contains("Button \"\" [SpaceshipOne_Mission_Fog] (360, 480, 360, 240)\n", output);
		Assert.Contains("Button \"\" [SpaceshipOne_Mission_Dark_Lock] (720, 480, 360, 240) disabled\n", output);
	}

	[Fact]
	public void Boards_work_only_while_signed_in()
	{
		string output = Game.Run("frames 2;screen;click button_round_active_green;click LeaderboardImage;click AchievementImage;log;click button_round_active_red;screen");
		// Splitting on "click:" puts the screen printed before the first click first and the one
		// after the last click last, so the first and last parts show the boards disabled while
		// signed out.
		string[] screens = output.Split("click:");
		Assert.Contains("[LeaderboardImage] (0, 1680, 180, 180) disabled", screens[0]);
		Assert.Contains("Signed in as LocalPlayer", output);
		Assert.Contains("Leaderboard UI", output);
		// 0/100 because no level is finished yet; each finished level adds 25, as the sign-in
		// tests show.
		Assert.Contains("Achievements UI: <ACHIEVEMENT_ID_BASE> 0/100", output);
		Assert.Contains("[LeaderboardImage] (0, 1680, 180, 180) disabled", screens[screens.Length - 1]);
	}

	[Fact]
	public void Buttons_open_the_screens_and_exit_or_back_key_quits()
	{
		string output = Game.Run("frames 2;click SettingImage;click ExitImage;click GameboardImage;click ExitImage;click AboutImage;click ExitImage;click ExitImage");
		// Each ExitImage goes back to the menu, and the last one, pressed on the menu itself,
		// quits; the pattern needs the scenes in this order and quit as the final line.
		Assert.Matches("scene: Settings\n.*\nscene: Menu\n.*\nscene: GameBoard\n.*\nscene: Menu\n.*\nscene: About\n.*\nscene: Menu\n.*\nquit\n$", output);
		Assert.EndsWith("quit\n", Game.Run("frames 2;key Escape"));
	}

	[Fact]
	public void Signs_in_at_start_when_auto_sign_in_is_on()
	{
		// AutoLogin is kept in the savedata, so it alone decides whether a run signs in before any
		// click.
		GameProgress progress = new GameProgress();
		progress.AutoLogin = true;
		Assert.Contains("Signed in as LocalPlayer", Game.Run("frames 2;log", Game.NewFolder(progress.ToString())));
		Assert.DoesNotContain("Signed in", Game.Run("frames 2;log", Game.NewFolder(new GameProgress().ToString())));
	}
}

public class SignInTests
{
	[Fact]
	public void Sign_in_brings_the_service_up_to_the_disk_and_sign_out_ends_it()
	{
		// With levels 1 and 2 finished on disk, signing in sends one increment of 25 for each
		// finished level, 25 and then 50 of 100, printed on adjacent log lines.
		string output = Game.Run("frames 2;click button_round_active_green;log;click button_round_active_red;log", Game.NewFolder(Game.Progress(1, 2)));
		Assert.Contains("IncrementAchievement <ACHIEVEMENT_ID_BASE> +25 -> 25/100\nPlayGames: IncrementAchievement <ACHIEVEMENT_ID_BASE> +25 -> 50/100\n", output);
		Assert.Contains("Signed out", output);
	}

	[Fact]
	public void A_second_sign_in_with_the_same_progress_leaves_the_service_steps()
	{
		// Twenty finished levels, then sign in, out and in again: 20 increments in all shows that
		// the second sign-in sends none, since the service already holds the same progress.
		string folder = Game.NewFolder(Game.Progress(Enumerable.Range(1, 20).ToArray()));
		string output = Game.Run("frames 2;click button_round_active_green;click button_round_active_red;click button_round_active_green;log", folder);
		Assert.Equal(20, Regex.Matches(output, "IncrementAchievement").Count);
		Assert.Contains("<ACHIEVEMENT_ID_FOG> +25 -> 50/100", output);
		// The last mission is not reached from the one before it.
		Assert.DoesNotContain("<ACHIEVEMENT_ID_INVASION>", output);
	}
}

public class MissionMapTests
{
	[Fact]
	public void A_mission_tile_then_a_level_plays_that_level_in_its_mission()
	{
		// Level buttons are numbered within the mission, so Fog lists Level 1 to Level 4, and its
		// Level 2 is level 6; every level plays in the scene Level_01.
		string output = Game.Run("frames 2;click Mission_Fog;screen;click Level 2;objects;screen;drag 1000 0 5;frames 600;objects", Game.NewFolder(Game.Progress(1, 2, 3, 4)));
		Assert.Contains("Label \"Fog\"", output);
		Assert.Contains("Button \"Level 4\"", output);
		Assert.DoesNotContain("Button \"Level 5\"", output);
		Assert.Contains("scene: Level_01", output);
		// Level 6 is Fog's second: its file gives 40 s, its mission the red background, and fogs come.
		Assert.Contains("Background_01 [Untagged] (0, 0) SpriteRenderer sprite=BackgroundRed", output);
		Assert.Contains("Label \"40\"", output);
		// Fog clones may have more than one name, so only the Fog prefix and the clone suffix are
		// matched.
		Assert.Matches("Fog[A-Za-z]*\\(Clone\\)", output);
		// A separate run: ExitImage on the mission map goes back to the menu.
		Assert.EndsWith("scene: Menu\n", Game.Run("frames 2;click Mission_Base;click ExitImage"));
	}
}

public class LevelTests
{
	/// <summary>
	/// Opens the first mission and starts its level 1; each test appends its own commands.
	/// </summary>
	const string PlayLevel1 = "frames 2;click Mission_Base;click Level 1;";

	static float PlayerX(string output)
	{
		// Takes the x of the last Player entry printed by an objects command, read with the
		// invariant culture so that '.' is the decimal point.
		MatchCollection matches = Regex.Matches(output, "Player \\[Player\\] \\((-?[0-9.]+),");
		return float.Parse(matches[matches.Count - 1].Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
	}

	[Fact]
	public void The_status_bar_counts_down_and_ticks_in_the_last_ten_seconds()
	{
		string output = Game.Run(PlayLevel1 + "drag 1000 0 5;frames 900;log;screen;frames 600;log");
		// Only output after the ambient sound starts counts: the part up to the status bar of the
		// screen command must hold no tick, and the part after it holds the 12 label, the green
		// bar and at least ten ticks from the remaining 600 frames.
		string[] parts = output.Split("sound: GameAmbiente")[1].Split("[TopBarBack]");
		Assert.DoesNotContain("sound: ButtonPush", parts[0]);
		Assert.Contains("Label \"12\"", parts[1]);
		Assert.Contains("[green_bar]", parts[1]);
		Assert.True(Regex.Matches(parts[1], "sound: ButtonPush").Count >= 10);
	}

	[Fact]
	public void The_ship_moves_by_touch_within_the_field_and_fires_from_the_shot_buttons()
	{
		// A 20-pixel drag moves the ship only a little, to between 0.5 and 1, while a 1000-pixel
		// drag ends at 2.6, where the field stops it.
		Assert.InRange(PlayerX(Game.Run(PlayLevel1 + "drag 20 0;frames 1;objects")), 0.5f, 1f);
		string output = Game.Run(PlayLevel1 + "objects;drag 1000 0 5;frames 1;objects");
		Assert.Equal(2.6f, PlayerX(output));
		// The shield rides on the ship.
		Assert.Contains("Shield [Untagged] (0, -3)", output);
		Assert.Contains("Shield [Untagged] (2.6, -3)", output);
		// A touch at 90, 1750 lands on a shot button, so a player shot appears.
		Assert.Contains("PlayerShot(Clone)", Game.Run(PlayLevel1 + "touch 90 1750;objects"));
	}

	[Fact]
	public void On_the_desktop_the_arrow_keys_move_the_ship_and_fire1_fires_and_the_editor_clicks_fire()
	{
		// On WindowsPlayer, holding the Horizontal axis at 1 for 100 frames carries the ship to
		// about 2.5, just short of the 2.6 edge, and Fire1 shoots.
		string output = Game.Run(PlayLevel1 + "axis Horizontal 1;frames 100;objects;button Fire1;objects", null, "--platform", "WindowsPlayer");
		Assert.InRange(PlayerX(output), 2.5f, 2.55f);
		Assert.Contains("PlayerShot(Clone)", output);
		// In the editor the shot buttons are clickable.
		Assert.Contains("PlayerShot(Clone)", Game.Run(PlayLevel1 + "click ShotButton;objects", null, "--platform", "WindowsEditor"));
	}

	[Fact]
	public void Pause_stops_the_game_and_the_speaker_turns_the_sound_off()
	{
		string output = Game.Run(PlayLevel1 + "frames 48;touch 90 330;frames 200;screen;touch 90 330;frames 50;screen;log;touch 990 330;frames 300;screen;log");
		// A touch at 90, 330 pauses, so 200 frames later the timer still reads 29 and StartButton
		// shows. A second touch resumes, giving 28 with PauseButton. The touch at 990, 330 turns
		// the speaker off, so the log after the last screen holds no sound line.
		string[] screens = output.Split("Texture \"\" [TopBarBack]");
		Assert.Contains("Label \"29\"", screens[1]);
		Assert.Contains("[StartButton]", screens[1]);
		Assert.Contains("Label \"28\"", screens[2]);
		Assert.Contains("[PauseButton]", screens[2]);
		Assert.Contains("[SpeakerButtonOff]", screens[3]);
		Assert.Contains("Label \"100\"", screens[3]);
		Assert.DoesNotContain("sound:", screens[3]);
	}
}

public class EndOfLevelTests
{
	[Fact]
	public void When_the_time_ends_the_level_is_saved_unlocked_stepped_and_posted_then_next_level()
	{
		string folder = Game.NewFolder();
		// Plays level 1 to its end while signed in, then takes Next level; the savedata must begin
		// with level 1 marked finished.
		string output = Game.Run("frames 2;click button_round_active_green;click Mission_Base;click Level 1;drag 1000 0 5;frames 1700;screen;log;click Next level;frames 2;screen", folder);
		Assert.Contains("Label \"Level finished\"", output);
		Assert.Contains("Button \"Mission map\"", output);
		Assert.Contains("Button \"Main menu\"", output);
		Assert.Contains("IncrementAchievement <ACHIEVEMENT_ID_BASE> +25 -> 25/100", output);
		Assert.Contains("SubmitScore <LEADERBOARD_ID_BASE>", output);
		Assert.StartsWith("1:3|1,1,0:1,0,0", File.ReadAllText(Path.Combine(folder, "savedata")));
		// The next level is level 2, of 35 s.
		Assert.Contains("Label \"35\"", output.Substring(output.LastIndexOf("scene: Level_01")));
		// A mission's last level posts to that mission's board.
		string last = Game.Run("frames 2;click button_round_active_green;click Mission_Camouflage;click Level 4;drag 1000 0 5;frames 2700;log", Game.NewFolder(Game.Progress(Enumerable.Range(1, 19).ToArray())));
		Assert.Contains("SubmitScore <LEADERBOARD_ID_CAMOUFLAGE>", last);
	}

	[Fact]
	public void When_the_ship_is_destroyed_the_game_over_window_offers_its_choices()
	{
		// Without steering, 1500 frames end in game over, and Play again must leave the run in
		// Level_01.
		string output = Game.Run("frames 2;click Mission_Base;click Level 1;frames 1500;screen;click Play again");
		Assert.Contains("Label \"Game over\"", output);
		Assert.Contains("Button \"Mission map\"", output);
		Assert.Contains("Button \"Main menu\"", output);
		Assert.EndsWith("scene: Level_01\n", output);
	}
}

public class ScreenTests
{
	[Fact]
	public void Settings_are_saved_and_read_back_at_the_next_start()
	{
		string folder = Game.NewFolder();
		// The speaker goes off, a click at 540, 1050 sets the slider to 5.5, and the red button
		// turns auto sign-in on, which the green button shown afterwards and the signed-in next
		// run both confirm; the savedata ends with these settings.
		string output = Game.Run("frames 2;click SettingImage;click SpeakerButton;clickat 540 1050;click button_round_active_red;screen;click ExitImage", folder);
		Assert.Contains("Button \"\" [SpeakerButtonOff]", output);
		Assert.Contains("Slider \"5.5\"", output);
		Assert.Contains("Button \"\" [button_round_active_green]", output);
		Assert.EndsWith("scene: Menu\n", output);
		Assert.EndsWith("|0,1,5.5\n", File.ReadAllText(Path.Combine(folder, "savedata")));
		Assert.Contains("Signed in as LocalPlayer", Game.Run("frames 2;log", folder));
		// Started straight in Settings, Escape quits rather than going back.
		Assert.EndsWith("quit\n", Game.Run("frames 2;key Escape", null, "Settings"));
	}

	[Fact]
	public void The_game_board_lists_every_object_and_scrolls_by_touch()
	{
		// Started in GameBoard; the drag scrolls the list, so the EnemyFast picture moves from y
		// 720 to 520.
		string output = Game.Run("frames 2;screen;drag 0 4 1;frames 1;screen;click ExitImage", null, "GameBoard");
		string[] screens = output.Split("Label \"\" [TitleImage]");
		Assert.Equal(60, Regex.Matches(screens[1], "\\[SmileyYellow").Count);
		// Each row is a smiley at x 5, then the object's picture at x 113, then its name.
		Assert.Contains("Texture \"\" [SmileyYellowSad] (5, 720, 103, 103)\nTexture \"\" [EnemyFast] (113, 720, 103, 103)\nLabel \"Enemy\"", screens[1]);
		Assert.Contains("Texture \"\" [SmileyYellowLaugh]", screens[1]);
		Assert.Contains("Texture \"\" [SmileyYellowNormal]", screens[1]);
		Assert.Contains("Label \"Present\"", screens[1]);
		Assert.Contains("Texture \"\" [EnemyFast] (113, 520, 103, 103)", screens[2]);
		Assert.EndsWith("scene: Menu\n", output);
	}

	[Fact]
	public void About_shows_its_texts_and_opens_the_website_and_the_rating()
	{
		// Started in About; Website and Rate each print an open line, in that order.
		string output = Game.Run("frames 2;screen;click Website;click Rate;log;click ExitImage", null, "About");
		Assert.Contains("Label \"Version: 2.12\"", output);
		Assert.Contains("Texture \"\" [JalleroLogo]", output);
		Assert.Contains("open: http://www.gamestudio.example\nopen: market://details?id=com.example.SpaceShipOneApp\n", output);
		Assert.EndsWith("scene: Menu\n", output);
	}

	[Fact]
	public void The_play_games_test_screen_answers_each_button_in_its_message_line()
	{
		string folder = Game.NewFolder();
		// Started in the test screen given as the argument; each button writes its result to the
		// message label shown by the next screen. FinishLevel finishes level 1, so NextLev then
		// reads 2 and the mission state 25 %.
		string output = Game.Run("frames 2;click FinishLevel;screen;click NextLev;screen;click PostScore;screen;click RProgress;screen;click User;screen;click Sound;screen;click ResSave;click NextLev;screen", folder, "TestGooglePlay");
		Assert.Contains("Label \"Finish Level ok\"", output);
		Assert.Contains("Label \"NextLevel: 2\" [] (0, 1344", output);
		Assert.Contains("Label \"Score ok\"", output);
		Assert.Contains("Label \"Mission state: 25 %\"", output);
		Assert.Contains("Label \"LocalPlayer\"", output);
		Assert.Contains("Label \"is on\"", output);
		// ResSave puts the saved levels back to the start.
		Assert.Contains("Label \"NextLevel: 1\" [] (0, 1344", output);
		// After ResSave the saved file no longer marks level 1 as finished.
		Assert.StartsWith("1:3|1,0,0:1,0,0", File.ReadAllText(Path.Combine(folder, "savedata")));
	}

	[Fact]
	public void The_achievements_screen_signs_in_and_shows_them()
	{
		// This achievement counts to 4 rather than to 100.
		Assert.Contains("Achievements UI: <ACHIEVEMENT_ID_INVASION> 0/4", Game.Run("frames 2;log", null, "Achievements"));
	}

	[Fact]
	public void Texts_come_in_english_where_the_language_has_no_file_of_its_own()
	{
		// Dutch has no file of its own, so About shows the English text.
		Assert.Contains("Label \"Version: 2.12\"", Game.Run("frames 2;screen", null, "About", "--language", "Dutch"));
	}

	[Fact]
	public void A_language_with_a_file_of_its_own_reads_it_on_about_and_the_mission_map()
	{
		// German texts show on About and, after going back, on the mission map, with no error or
		// exception in the log.
		string output = Game.Run("frames 2;screen;click ExitImage;click Mission_Base;screen;log", null, "About", "--language", "German");
		Assert.Contains("Button \"Webseite\"", output);
		Assert.Contains("Label \"Missionskarte\"", output);
		Assert.DoesNotContain("error", output);
		Assert.DoesNotContain("exception", output);
	}
}
