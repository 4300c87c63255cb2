// Stand-in for Google Mobile Ads (GoogleMobileAds.Api), an ad service that is not rebuilt: it
// serves no ad and keeps what it was given, so that what the game did can be seen.
namespace GoogleMobileAds.Api {

	public enum AdPosition { Top, Bottom }

	public class AdSize {
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest {
		public bool childDirected;

		public class Builder {
			bool childDirected;

			public Builder TagForChildDirectedTreatment (bool tag) {
				childDirected = tag;
				return this;
			}

			public AdRequest Build () {
				return new AdRequest { childDirected = childDirected };
			}
		}
	}

	public class BannerView {
		public string adUnitId;
		public AdSize size;
		public AdPosition position;
		public AdRequest loaded;
		public bool shown;

		public BannerView (string adUnitId, AdSize size, AdPosition position) {
			this.adUnitId = adUnitId;
			this.size = size;
			this.position = position;
		}

		public void LoadAd (AdRequest request) {
			loaded = request;
		}

		public void Show () {
			shown = true;
		}

		public void Hide () {
			shown = false;
		}
	}

	public class InterstitialAd {
		public string adUnitId;
		public AdRequest loaded;
		public int shown;

		public InterstitialAd (string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request) {
			loaded = request;
		}

		public void Show () {
			shown++;
		}
	}
}
