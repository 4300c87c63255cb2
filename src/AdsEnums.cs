/// <summary>
/// Where TsAdsManager puts the banner.
/// </summary>
public enum AMPosition {
	Top,
	Bottom
}

/// <summary>
/// The publisher account whose games LoadMoreFun opens.
/// </summary>
public enum AccountName {
	JalvaNex,
	GarleTec,
	BrameFen,
	TalriZa,
	BrataLio,
	SelvaLin,
	RenbeBex
}

/// <summary>
/// Game2D tags the ad requests for child-directed treatment.
/// </summary>
public enum GameType {
	Game2D,
	Game3D
}
