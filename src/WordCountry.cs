/// <summary>
/// 외국/자국
/// </summary>
enum WordCountry {
	/// <summary>
	/// Foreign is zero, so an unset value reads as Foreign.
	/// </summary>
	Foreign, 
	Japan, 
}
