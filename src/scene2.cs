using UnityEngine;

/// <summary>
/// Brings in the pieces of the two puzzles one at a time: each step makes the next piece active.
/// </summary>
public class scene2 : MonoBehaviour {

	/// <summary>
	/// The distance_formula pieces in placing order, the first active from the start.
	/// </summary>
	public GameObject[] distancePieces;

	/// <summary>
	/// The k1 pieces in placing order, the first active from the start.
	/// </summary>
	public GameObject[] k1Pieces;

	public void lu2 () {
		distancePieces[1].SetActive(true);
	}

	public void lu3 () {
		distancePieces[2].SetActive(true);
	}

	public void lu4 () {
		distancePieces[3].SetActive(true);
	}

	public void lu5 () {
		distancePieces[4].SetActive(true);
	}

	public void lu6 () {
		distancePieces[5].SetActive(true);
	}

	public void lu7 () {
		distancePieces[6].SetActive(true);
	}

	public void lu8 () {
		distancePieces[7].SetActive(true);
	}

	public void lu9 () {
		distancePieces[8].SetActive(true);
	}

	public void lu10 () {
		distancePieces[9].SetActive(true);
	}

	public void lu11 () {
		distancePieces[10].SetActive(true);
	}

	public void lu12 () {
		distancePieces[11].SetActive(true);
	}

	public void lu13 () {
		distancePieces[12].SetActive(true);
	}

	public void lu14 () {
		distancePieces[13].SetActive(true);
	}

	public void lu15 () {
		distancePieces[14].SetActive(true);
	}

	public void mouse () {
		k1Pieces[1].SetActive(true);
	}

	public void mouse1 () {
		k1Pieces[2].SetActive(true);
	}

	public void mouse2 () {
		k1Pieces[3].SetActive(true);
	}

	public void mouse3 () {
		k1Pieces[4].SetActive(true);
	}

	public void mouse4 () {
		k1Pieces[5].SetActive(true);
	}

	public void mouse5 () {
		k1Pieces[6].SetActive(true);
	}

	public void mouse6 () {
		k1Pieces[7].SetActive(true);
	}

	public void mouse7 () {
		k1Pieces[8].SetActive(true);
	}

	public void mouse8 () {
		k1Pieces[9].SetActive(true);
	}

	public void mouse9 () {
		k1Pieces[10].SetActive(true);
	}

	public void mouse10 () {
		k1Pieces[11].SetActive(true);
	}

	public void mouse11 () {
		k1Pieces[12].SetActive(true);
	}

	public void mouse12 () {
		k1Pieces[13].SetActive(true);
	}

	public void mouse13 () {
		k1Pieces[14].SetActive(true);
	}
}
