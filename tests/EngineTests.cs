/*
 * Checks two scrolling scripts after Host.Reset. One is ScrollScript's position after 1 s; the
 * other is bgScrollling's texture offset, its particle systems, and the offset it restores when
 * its object is disabled.
 */
using UnityEngine;
using Xunit;

// The scene, the clock and the game's state are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class EngineTests {

	public EngineTests () {
		Host.Reset();
	}

	[Fact]
	public void ScrollScriptMovesThreeUnitsASecondTowardMinusX () {
		Transform scroll = Program.make<ScrollScript>("scroll").transform;
		Host.Play(1, Program.dt);
		// 50 frames of 0.02 s; -3 is checked to 3 decimal places.
		Assert.Equal(-3, scroll.position.x, 3);
		Assert.Equal(0, scroll.position.y);
	}

	[Fact]
	public void bgScrolllingPlaysTheParticlesScrollsAndPutsTheOffsetBack () {
		GameObject bg = Program.background();
		Material material = bg.GetComponent<Renderer>().sharedMaterial;
		// An offset set before the first frame is the one that SetActive(false), through
		// OnDisable, is expected to put back.
		material.SetTextureOffset("_MainTex", new Vector2(0.7f, 0));
		Host.Play(12.5f, 2.5f);
		Assert.Equal(0.25f, material.GetTextureOffset("_MainTex").x, 4);
		foreach (string name in new string[] { "collision", "partical1" }) {
			Assert.Equal(50, GameObject.Find(name).GetComponent<Renderer>().sortingOrder);
			Assert.True(GameObject.Find(name).GetComponent<ParticleSystem>().isPlaying);
		}
		bg.SetActive(false);
		Assert.Equal(0.7f, material.GetTextureOffset("_MainTex").x);
	}
}
