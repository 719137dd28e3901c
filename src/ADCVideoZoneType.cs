/// <summary>
/// Integer codes for video ad zone kinds, with None as zero.
/// </summary>
public enum ADCVideoZoneType : int {
	None = 0,
	Interstitial = 1,
	V4VC = 2,
}
