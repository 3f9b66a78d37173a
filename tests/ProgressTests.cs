/*
 * Checks the saved-progress classes in memory, with no engine and no process: the next level, the
 * text form written to savedata, and merging two copies. ServiceLevels12 is a text form with
 * levels 1 and 2 finished, used as the service's copy in the merge cases.
 */
using System.Linq;
using Xunit;

// The rules of the saved progress, which the menu, sign-in and the end of a level rest on.
public class ProgressTests
{
	const string ServiceLevels12 = "1:3|1,1,0:1,1,0:1,0,0:1,0,0:2,0,0:2,0,0:2,0,0:2,0,0:3,0,0:3,0,0:3,0,0:3,0,0:4,0,0:4,0,0:4,0,0:4,0,0:5,0,0:5,0,0:5,0,0:5,0,0:6,0,0:6,0,0:6,0,0:6,0,0";

	[Fact]
	public void The_next_level_is_the_first_not_finished_and_unlocking_marks_it()
	{
		GameProgress progress = new GameProgress();
		Assert.Equal(1, progress.GetNextLevel());
		Assert.True(progress.UnlockLevelState(1));
		// UnlockLevelState answers true for a first unlock and again for level 1 unlocked twice,
		// and finishing 3 out of order leaves 2 as the next level.
		Assert.True(progress.UnlockLevelState(3));
		Assert.True(progress.UnlockLevelState(1));
		Assert.Equal(2, progress.GetNextLevel());
		Assert.Equal(1, progress.GetLevelState(3));
		Assert.Equal(0, progress.GetLevelState(2));
		// Levels map to achievements four to one: levels 1 to 4 give 1, level 5 gives 2, and level
		// 24 gives 6.
		Assert.Equal(new[] { 1, 1, 1, 1, 2, 6 }, new[] { 1, 2, 3, 4, 5, 24 }.Select(LevelProgress.GetAchievementNumberForLevel));
	}

	[Fact]
	public void The_text_form_reads_back_and_text_that_is_no_progress_gives_a_fresh_one()
	{
		GameProgress progress = new GameProgress();
		progress.UnlockLevelState(5);
		progress.Sound = false;
		progress.Speed = 7.5f;
		GameProgress read = GameProgress.FromString(progress.ToString());
		// Round trip: the progress read back writes the same text.
		Assert.Equal(progress.ToString(), read.ToString());
		Assert.Equal(1, read.GetLevelState(5));
		Assert.False(read.Sound);

		// Levels 1 and 2 are finished in ServiceLevels12, so level 3 is next.
		Assert.Equal(3, GameProgress.FromString(ServiceLevels12).GetNextLevel());
		// Empty text and an error message stored in place of progress both give the defaults:
		// level 1 next, sound on, no auto sign-in and speed 2.
		foreach (string text in new[] { string.Empty, "Ups - catch: Object reference not set" })
		{
			GameProgress fresh = GameProgress.FromString(text);
			Assert.Equal(1, fresh.GetNextLevel());
			Assert.True(fresh.Sound && !fresh.AutoLogin && fresh.Speed == 2f);
		}
	}

	[Fact]
	public void Merging_keeps_the_better_of_each_level_and_the_settings_from_disk()
	{
		GameProgress disk = new GameProgress();
		disk.UnlockLevelState(3);
		disk.Sound = false;
		disk.AutoLogin = true;

		// Sign-in: the service's copy takes in the disk's.
		GameProgress service = GameProgress.FromString(ServiceLevels12);
		service.MergeWith(disk);
		// Levels 1 and 2 from the service and 3 from disk make 4 next, while the disk's sound and
		// auto sign-in settings win.
		Assert.Equal(4, service.GetNextLevel());
		Assert.Equal(1, service.GetLevelState(3));
		Assert.True(!service.Sound && service.AutoLogin);

		// The test screen's Merge: the disk's copy takes in the service's.
		GameProgress disk2 = GameProgress.FromString(disk.ToString());
		// Merging the other way round gives the same levels and the same disk settings.
		disk2.MergeWith(GameProgress.FromString(ServiceLevels12));
		Assert.Equal(4, disk2.GetNextLevel());
		Assert.True(!disk2.Sound && disk2.AutoLogin);

		LevelProgress level = new LevelProgress(1, 0, 0);
		// MergeWith answers true when the other copy is better and changed this one, and false for
		// an equal copy; the level number stays 1.
		Assert.True(level.MergeWith(new LevelProgress(1, 1, 0)));
		Assert.False(level.MergeWith(new LevelProgress(1, 0, 0)));
		Assert.Equal(1, level.Level);
	}
}
