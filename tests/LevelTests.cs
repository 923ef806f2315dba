using UnityEngine;
using Xunit;

/// <summary>The level: round set-up (J15).</summary>
public class LevelTests : SceneTest
{
	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	public void J15_GameManagerEnablesTheModeScript(int mode)
	{
		Prefs(("Mode", mode));
		GameObject player = null, fixGui = null, defeatGui = null, timeGui = null, arrow = null;
		Spawner spawner = null; Defeat defeat = null; Fix fix = null; TimeChallenge time = null;
		Host.Build(() =>
		{
			player = Obj("Player", "Player");
			spawner = player.AddComponent<Spawner>(); defeat = player.AddComponent<Defeat>();
			fix = player.AddComponent<Fix>(); time = player.AddComponent<TimeChallenge>();
			spawner.enabled = defeat.enabled = fix.enabled = time.enabled = false;
			fixGui = Obj("FixGUI"); defeatGui = Obj("DefeatGUI"); timeGui = Obj("TimeGUI"); arrow = Obj("Arrow");
			fixGui.active = defeatGui.active = timeGui.active = false;
			var gm = Obj("GameManager").AddComponent<GameManager>();
			gm.Player = player; gm.FixGUI = fixGui; gm.DefeatGUI = defeatGui; gm.TimeGUI = timeGui; gm.DirectionArrow = arrow;
		});
		Host.Frame();

		Assert.Equal(new[] { mode == 1, mode == 2, mode == 3, mode == 4 }, new[] { spawner.enabled, defeat.enabled, fix.enabled, time.enabled });
		Assert.Equal(mode == 3, fixGui.active);
		Assert.Equal(mode == 2, defeatGui.active);
		Assert.Equal(mode == 4, timeGui.active);
		Assert.Equal(mode == 3, arrow.active);
	}
}
