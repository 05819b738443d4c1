/*
 * Runs Program.Play for set frame counts and checks the state at boundary frames. Each pair of
 * runs pins the exact frame of an event: the stop message clearing, the fail dialog, the target's
 * turn and the wood ending with one advert request.
 */
using AnimationOrTween;
using UnityEngine;
using Xunit;
using static Program;

public class Tests
{
	[Fact]
	public void PlayerMeetsT2ThenW2ThenTheFailObstacle()
	{
		Play(537);
		Assert.True(player.hur.animation.isPlaying && player.stopMsg.activeSelf);
		// Play restarts from scratch, so 537 and 538 frames bracket the frame where the stop
		// message goes away.
		Play(538);
		Assert.False(player.stopMsg.activeSelf);
		Play(662);
		Assert.False(failed.activeSelf);
		Play(663);
		Assert.True(failed.activeSelf && !player.controls.activeSelf && Time.timeScale == 0);
	}

	[Fact]
	public void TargetTurns25DegreesASecond()
	{
		Play(50);
		Assert.Equal(25, target.eulerAngles.y);
	}

	[Fact]
	public void WoodOnTheGroundEndsTheLevelHalfASecondLater()
	{
		AdNetwork.requests = 0;
		Play(74, true);
		Assert.False(failed.activeSelf);
		Play(75, true);
		Assert.True(failed.activeSelf && Time.timeScale == 0 && AdNetwork.requests == 1);
	}

	[Fact]
	public void TweenEnumsKeepTheirValues()
	{
		// Pins the numeric values of the tween enums.
		Assert.Equal(new[] { -1, 1, -1, 1, 0, 13 }, new[] { (int)Direction.Reverse, (int)Direction.Forward, (int)DisableCondition.DisableAfterReverse,
			(int)DisableCondition.DisableAfterForward, (int)EnableCondition.DoNothing, (int)Trigger.OnSelectFalse });
	}
}
