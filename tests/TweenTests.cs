/*
 * Tests for Unity effect components: each test builds objects, advances time through Host, and
 * checks transform scale, position or rotation at set times. A fresh class instance per test runs
 * Host.Reset first.
 */
using UnityEngine;
using Xunit;

public class TweenTests {

	public TweenTests () {
		Host.Reset();
	}

	/// <summary>
	/// Compares only x and y, rounded to two decimal places, so z and tiny float drift are ignored.
	/// </summary>
	static void near (float x, float y, Vector3 actual) {
		Assert.Equal(x, actual.x, 2);
		Assert.Equal(y, actual.y, 2);
	}

	[Fact]
	public void ButtonsPulseAgainAndAgain () {
		Transform fbe = Program.make<FBE>("FBE").transform;
		Transform scale = Program.make<ScaleBtnEffect>("ScaleBtnEffect").transform;
		Host.Frame(Program.dt);
		// Even passes land at 0.5 s and 1.5 s (stretched); odd ones at 1.0 s and 2.0 s (back to
		// 1).
		for (int i = 0; i < 4; i++) {
			Host.Play(0.5f, Program.dt);
			bool stretched = i % 2 == 0;
			near(stretched ? 0.94f : 1, stretched ? 1.11f : 1, fbe.localScale);
			near(stretched ? 1.1f : 1, stretched ? 1.1f : 1, scale.localScale);
		}
	}

	[Fact]
	public void ArrowsBobForever () {
		GameObject[] arrows = { Program.make<LeftArrowEffect>("left"), Program.make<RightArrowEffect>("right"), Program.make<UpArrowEffect>("up") };
		foreach (GameObject arrow in arrows) {
			arrow.transform.position = new Vector3(1, 1, 0);
		}
		Host.Frame(Program.dt);
		for (int i = 0; i < 4; i++) {
			Host.Play(0.5f, Program.dt);
			float d = i % 2 == 0 ? 0.2f : 0;
			near(1 + d, 1, arrows[0].transform.position);
			near(1 - d, 1, arrows[1].transform.position);
			near(1, 1 + d, arrows[2].transform.position);
		}
	}

	[Fact]
	public void SpinnersTurn () {
		Transform loop = Program.make<LoopRotate>("LoopRotate").transform;
		Transform rotation = Program.make<Rotation>("Rotation").transform;
		Host.Frame(Program.dt);
		Host.Play(1, Program.dt);
		Assert.Equal(-295, loop.eulerAngles.z, 0);
		Assert.Equal(5 - 20, rotation.eulerAngles.z, 0);
		// One turn to -1080 takes 1080 / 295 s; then it starts again from 0.
		Host.Play(3.66f, Program.dt);
		// 4.66 s minus about 3.661 s leaves roughly 0.999 s into the new turn, near -295.
		Assert.InRange(loop.eulerAngles.z, -296, -294);
		Host.Play(800, 1);
		// No precision argument, so the angle must equal -15000 exactly.
		Assert.Equal(-15000, rotation.eulerAngles.z);
	}

	[Fact]
	public void SlideEffectTurnsOnceThenGoes () {
		GameObject slide = new GameObject("slide");
		slide.Attach(new SlideEffect(90, 1, 0, "z"));
		Host.Frame(Program.dt);
		// The flag is static, so it is read from the type, not from this object.
		Assert.False(SlideEffect.isSlideEffectDone);
		Host.Play(1, Program.dt);
		Assert.Equal(45, slide.transform.eulerAngles.z, 0);
		Assert.False(SlideEffect.isSlideEffectDone);
		Host.Play(0.6f, Program.dt);
		Assert.Equal(90, slide.transform.eulerAngles.z);
		Assert.True(SlideEffect.isSlideEffectDone);
		Assert.Null(slide.GetComponent<SlideEffect>());
	}
}
