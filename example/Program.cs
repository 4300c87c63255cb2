/*
 * Main runs its sections one after another in a single scene and never calls Host.Reset. So the
 * clock keeps counting, and active objects from earlier sections keep getting Update through later
 * ones. The helpers build objects with make and lay out the puzzle pieces under their outlines.
 * They move the pointer in screen pixels, at 100 a world unit, and fill a TsAdsManager's fields
 * before the frame that sends it Start. The tests call the same helpers after their own
 * Host.Reset.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using ChartboostSDK;

/// <summary>
/// The start, and the shortest host: Unity's scenes are not written, so it builds one scene in code
/// from the scripts of src/, plays its frames and delivers the pointer messages of a player's press,
/// drag and release, printing what each job did. The tests build their scenes through it too.
/// </summary>
public static class Program {

	/// <summary>
	/// Seconds a frame.
	/// </summary>
	public const float dt = 0.02f;

	static void Main () {
		Console.WriteLine("== bgScrollling, speed 0.1, frames of 2.5 s");
		GameObject bg = background();
		// 12.5 s in frames of 2.5 s is Math.Round(12.5 / 2.5) = 5 frames, each with Time.deltaTime
		// 2.5.
		Host.Play(12.5f, 2.5f);
		Material material = bg.GetComponent<Renderer>().sharedMaterial;
		// GameObject.Find matches only active objects, so these reads work while the particle
		// objects are still active.
		Console.WriteLine("at " + Time.time + " s the offset is " + material.GetTextureOffset("_MainTex").x + "; particles at order " + GameObject.Find("collision").GetComponent<Renderer>().sortingOrder + ", playing " + GameObject.Find("partical1").GetComponent<ParticleSystem>().isPlaying);
		// SetActive(false) sends OnDisable to the background's components before marking it
		// inactive; the material is read again to show what that did.
		bg.SetActive(false);
		Console.WriteLine("disabled, the offset is back to " + material.GetTextureOffset("_MainTex").x);

		Console.WriteLine("== ScrollScript");
		GameObject scroll = make<ScrollScript>("scroll");
		// Play(1, dt) is 50 frames; a script's first frame sends Start and then Update, so all 50
		// frames move it.
		Host.Play(1, dt);
		Console.WriteLine("after 1 s at x " + scroll.transform.position.x);

		Console.WriteLine("== Pulsing buttons, bobbing arrows and spinners");
		GameObject[] effects = { make<FBE>("FBE"), make<ScaleBtnEffect>("ScaleBtnEffect"), make<LeftArrowEffect>("LeftArrowEffect"), make<RightArrowEffect>("RightArrowEffect"), make<UpArrowEffect>("UpArrowEffect"), make<LoopRotate>("LoopRotate"), make<Rotation>("Rotation") };
		// One frame first, so every effect has had Start before the timed runs.
		Host.Frame(dt);
		// The waits add up: 0.5, 1 and 1.5 s past that first frame, then 3.16 s more, which is 158
		// frames.
		foreach (float seconds in new float[] { 0.5f, 0.5f, 0.5f, 3.16f }) {
			Host.Play(seconds, dt);
			Console.WriteLine("-- after " + seconds + " s more:");
			foreach (GameObject o in effects) {
				Transform t = o.transform;
				Console.WriteLine(o.name + ": position " + t.position.x + ", " + t.position.y + "; scale " + t.localScale.x + " by " + t.localScale.y + "; z " + t.eulerAngles.z);
			}
		}
		// 760 frames of a whole second each, so Time.deltaTime is 1 in every Update here.
		Host.Play(760, 1);
		Console.WriteLine("after 760 s more, Rotation stands at z " + effects[6].transform.eulerAngles.z);

		Console.WriteLine("== SlideEffect, 90 on z in 1 s");
		GameObject slide = new GameObject("slide");
		// SlideEffect takes constructor arguments, which AddComponent's new() constraint can't
		// pass, so Attach adds it.
		slide.Attach(new SlideEffect(90, 1, 0, "z"));
		Host.Frame(dt);
		Console.WriteLine("started: isSlideEffectDone " + SlideEffect.isSlideEffectDone);
		// Four half-second runs cover 2 s, past the 1 s of the slide; a component given to Destroy
		// is removed only at the end of a frame.
		for (int i = 0; i < 4; i++) {
			Host.Play(0.5f, dt);
			Console.WriteLine("z " + slide.transform.eulerAngles.z + ", isSlideEffectDone " + SlideEffect.isSlideEffectDone + ", component there " + (slide.GetComponent<SlideEffect>() != null));
		}

		Console.WriteLine("== The two puzzles");
		scene2 s = puzzles();
		GameObject first = s.distancePieces[0];
		// A 1-second tween from x 0 to 5; after 0.5 s the piece is grabbed mid-tween.
		iTween.MoveTo(first, iTween.Hash("position", new Vector3(5, 0, 0), "time", 1));
		Host.Play(0.5f, dt);
		first.SendMessage("OnMouseDown");
		Host.Play(0.5f, dt);
		Console.WriteLine("grabbed while tweening, " + first.name + " stays at x " + first.transform.position.x);
		first.SendMessage("OnMouseUp");
		Host.Frame(dt);
		// The first piece of each puzzle; each outline sits 3 units above its piece and is found
		// by the piece's name plus "a".
		foreach (GameObject piece in new GameObject[] { first, s.k1Pieces[0] }) {
			tk2dSprite outline = GameObject.Find(piece.name + "a").GetComponent<tk2dSprite>();
			grab(piece, outline.transform.position - new Vector3(0.5f, 0, 0));
			Console.WriteLine(piece.name + " dragged short of its outline: order " + piece.GetComponent<tk2dSprite>().SortingOrder + ", outline alpha " + outline.color.a);
			letGo(piece);
			Console.WriteLine("let go: back at " + piece.transform.position.x + ", " + piece.transform.position.y + ", order " + piece.GetComponent<tk2dSprite>().SortingOrder + ", outline alpha " + outline.color.a + ", cn " + GameManager.Instance.cn + ", umt " + GameManager.Instance.umt);
		}
		// solve needs each placed piece to make the next one active: SendMessage does nothing on
		// an inactive object, so a piece still inactive would not move.
		solve(s.distancePieces);
		solve(s.k1Pieces);
		Console.WriteLine("cn " + GameManager.Instance.cn + ", umt " + GameManager.Instance.umt);

		Console.WriteLine("== TsAdsManager");
		ads(AMPosition.Top, GameType.Game2D, AccountName.JalvaNex);
		// Host.Frame sends the new manager Start. The second manager's settings differ, but the
		// tests expect only the first manager to set the ads up, so the banner printed below keeps
		// the Top position.
		Host.Frame(dt);
		ads(AMPosition.Bottom, GameType.Game3D, AccountName.RenbeBex);
		Host.Frame(dt);
		Console.WriteLine("banner " + TsAdsManager.banner.adUnitId + " at " + TsAdsManager.banner.position + ", loaded child-directed " + TsAdsManager.banner.loaded.childDirected + ", shown " + TsAdsManager.banner.shown);
		Console.WriteLine("interstitial " + TsAdsManager.interstitial.adUnitId + " loaded " + (TsAdsManager.interstitial.loaded != null) + "; Unity Ads " + Advertisement.gameId + "; Chartboost cached " + Chartboost.cached.Count);
		TsAdsManager.ShowUnityAd();
		TsAdsManager.ShowAdmobInterstitial();
		TsAdsManager.ShowChartboost();
		TsAdsManager.HideAdmob();
		Console.WriteLine("videos " + Advertisement.shown + ", interstitials " + TsAdsManager.interstitial.shown + ", Chartboost " + Chartboost.shown.Count + ", banner after HideAdmob " + TsAdsManager.banner.shown);
		TsAdsManager.VisibleAdmob();
		Console.WriteLine("banner after VisibleAdmob " + TsAdsManager.banner.shown);
		TsAdsManager.RateUs();
		TsAdsManager.LoadMoreFun();
		// With the exit dialog up, the tests expect RateUs and LoadMoreFun to open nothing;
		// lastURL is cleared first to tell that apart from the earlier calls.
		GameManager.Instance.b_ExitDialogEnable = true;
		Application.lastURL = null;
		TsAdsManager.RateUs();
		TsAdsManager.LoadMoreFun();
		Console.WriteLine("with the exit dialog up, opened: " + (Application.lastURL ?? "nothing"));
	}

	/// <summary>
	/// new() lets AddComponent construct T; the object joins Host.scene active, and the component
	/// gets Start only on the next Host.Frame.
	/// </summary>
	public static GameObject make<T> (string name) where T : Component, new() {
		GameObject o = new GameObject(name);
		o.AddComponent<T>();
		return o;
	}

	/// <summary>
	/// The scrolling background, with its two particle systems.
	/// </summary>
	public static GameObject background () {
		// Each particle object gets a Renderer too, so its sortingOrder can be read.
		foreach (string name in new string[] { "collision", "partical1" }) {
			make<ParticleSystem>(name).AddComponent<Renderer>();
		}
		GameObject bg = make<Renderer>("background");
		// speed is set before any frame, so the script's Start and Update see 0.1.
		bg.AddComponent<bgScrollling>().speed = 0.1f;
		return bg;
	}

	/// <summary>
	/// scene2 with fifteen pieces of each puzzle, each below its outline: distance_formula's df1 to
	/// df15, k1's kp1 to kp15. Only the first of each is active; a frame starts them.
	/// </summary>
	public static scene2 puzzles () {
		scene2 s = make<scene2>("scene2").GetComponent<scene2>();
		s.distancePieces = pieces<distance_formula>("df", 0);
		s.k1Pieces = pieces<k1>("kp", -6);
		// This frame sends Start to scene2 and the two first pieces; the other pieces get theirs
		// on the first frame after they are made active.
		Host.Frame(dt);
		return s;
	}

	/// <summary>
	/// Example for k1 with i = 4: outline kp5a at (4, -3) with alpha 0, and piece kp5 at (4, -6)
	/// with order 10, inactive.
	/// </summary>
	static GameObject[] pieces<T> (string prefix, float y) where T : Component, new() {
		GameObject[] list = new GameObject[15];
		for (int i = 0; i < list.Length; i++) {
			GameObject outline = make<tk2dSprite>(prefix + (i + 1) + "a");
			outline.transform.position = new Vector3(i, y + 3, 0);
			outline.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
			list[i] = make<tk2dSprite>(prefix + (i + 1));
			list[i].transform.position = new Vector3(i, y, 0);
			list[i].GetComponent<tk2dSprite>().SortingOrder = 10;
			list[i].AddComponent<BoxCollider>();
			list[i].AddComponent<T>();
			list[i].SetActive(i == 0);
		}
		return list;
	}

	/// <summary>
	/// Presses the pointer on the piece and drags it to a world point, a frame after each.
	/// </summary>
	public static void grab (GameObject piece, Vector3 to) {
		// Screen pixels are world units times 100, the inverse of Camera.ScreenToWorldPoint; the
		// press lands on the piece itself.
		Input.mousePosition = piece.transform.position * 100;
		piece.SendMessage("OnMouseDown");
		Host.Frame(dt);
		Input.mousePosition = to * 100;
		piece.SendMessage("OnMouseDrag");
		Host.Frame(dt);
	}

	public static void letGo (GameObject piece) {
		piece.SendMessage("OnMouseUp");
		Host.Frame(dt);
	}

	/// <summary>
	/// Drags each piece onto its outline in turn.
	/// </summary>
	public static void solve (GameObject[] pieces) {
		foreach (GameObject piece in pieces) {
			grab(piece, GameObject.Find(piece.name + "a").transform.position);
			letGo(piece);
			Console.WriteLine(piece.name + " placed: alpha " + piece.GetComponent<tk2dSprite>().color.a + ", outline alpha " + GameObject.Find(piece.name + "a").GetComponent<tk2dSprite>().color.a + ", cn " + GameManager.Instance.cn + ", umt " + GameManager.Instance.umt);
		}
	}

	/// <summary>
	/// A TsAdsManager with its ids filled in as the Inspector would.
	/// </summary>
	public static TsAdsManager ads (AMPosition position, GameType genre, AccountName account) {
		// The fields are filled before any frame, so the Start sent by the caller's next
		// Host.Frame sees them.
		TsAdsManager m = make<TsAdsManager>("TsAdsManager").GetComponent<TsAdsManager>();
		m.PSBannerID = "banner-id";
		m.PSInterstitialID = "interstitial-id";
		m.PSUnityID = "unity-id";
		m.GooglePackage = "com.example.puzzle";
		m.BannerPosition = position;
		m.GameGenre = genre;
		m.GameAccount = account;
		return m;
	}
}
