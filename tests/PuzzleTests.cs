/*
 * Checks the two puzzles built by Program.puzzles: solving each list in order, letting a piece go
 * short of its outline, and grabbing a piece while an iTween moves it. The constructor clears the
 * scene and sets GameManager.Instance's cn and umt to 0, since that instance outlives each test.
 */
using UnityEngine;
using Xunit;

public class PuzzleTests {

	public PuzzleTests () {
		Host.Reset();
		GameManager.Instance.cn = 0;
		GameManager.Instance.umt = 0;
	}

	[Fact]
	public void TheDistanceFormulaPuzzleIsSolvedPieceByPiece () {
		scene2 s = Program.puzzles();
		Program.solve(s.distancePieces);
		// Fifteen pieces, each counted once.
		Assert.Equal(15, GameManager.Instance.cn);
		placed<distance_formula>(s.distancePieces);
	}

	[Fact]
	public void TheK1PuzzleIsSolvedPieceByPiece () {
		scene2 s = Program.puzzles();
		Program.solve(s.k1Pieces);
		Assert.Equal(15, GameManager.Instance.umt);
		placed<k1>(s.k1Pieces);
	}

	/// <summary>
	/// A placed piece ends with alpha 0, order 0 and its T script removed, while its outline, still
	/// found by name, has alpha 1.
	/// </summary>
	static void placed<T> (GameObject[] pieces) {
		foreach (GameObject piece in pieces) {
			Assert.Equal(0, piece.GetComponent<tk2dSprite>().color.a);
			Assert.Equal(0, piece.GetComponent<tk2dSprite>().SortingOrder);
			Assert.Null(piece.GetComponent<T>());
			Assert.Equal(1, GameObject.Find(piece.name + "a").GetComponent<tk2dSprite>().color.a);
		}
	}

	[Fact]
	public void APieceLetGoShortOfItsOutlineGoesBack () {
		scene2 s = Program.puzzles();
		GameObject[] pieces = { s.distancePieces[0], s.k1Pieces[0] };
		// The order each piece takes while held: 2400 for the distance_formula piece, 1000 for the
		// k1 piece.
		int[] lifted = { 2400, 1000 };
		for (int i = 0; i < 2; i++) {
			Vector3 start = pieces[i].transform.position;
			tk2dSprite outline = GameObject.Find(pieces[i].name + "a").GetComponent<tk2dSprite>();
			Program.grab(pieces[i], outline.transform.position - new Vector3(0.5f, 0, 0));
			Assert.Equal(lifted[i], pieces[i].GetComponent<tk2dSprite>().SortingOrder);
			Assert.Equal(0.5f, outline.color.a);
			Program.letGo(pieces[i]);
			// Back exactly where it started, with its first order and a hidden outline.
			Assert.Equal(start, pieces[i].transform.position);
			Assert.Equal(10, pieces[i].GetComponent<tk2dSprite>().SortingOrder);
			Assert.Equal(0, outline.color.a);
		}
		Assert.Equal(0, GameManager.Instance.cn);
		Assert.Equal(0, GameManager.Instance.umt);
	}

	[Fact]
	public void GrabbingAPieceStopsItsTween () {
		scene2 s = Program.puzzles();
		foreach (GameObject piece in new GameObject[] { s.distancePieces[0], s.k1Pieces[0] }) {
			iTween.MoveTo(piece, iTween.Hash("position", new Vector3(5, 5, 0), "time", 1));
			Host.Play(0.5f, Program.dt);
			piece.SendMessage("OnMouseDown");
			Vector3 held = piece.transform.position;
			Host.Play(0.5f, Program.dt);
			// Grabbed at half time, so held is short of the target's x of 5, and the next 0.5 s
			// leave it there.
			Assert.NotEqual(5, held.x);
			Assert.Equal(held, piece.transform.position);
		}
	}
}
