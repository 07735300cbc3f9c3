namespace ChartboostSDK {
	/// <summary>
	/// Represents the possible error that may occur when handling a click request from an SDK ad unit.
	/// </summary>
	public enum CBClickError {

		/// <summary>
		/// Represents an invalid URI present in the click request.
		/// </summary>
		UriInvalid,

		/// <summary>
		/// Represents an unrecognized URI present in the click request.
		/// </summary>
		UriUnrecognized,

		/// <summary>
		/// Represents age gating failure for an AdMob rewarded video ad.
		/// </summary>
		AgeGateFailure,

		/// <summary>
		/// Represents an internal error.
		/// </summary>
		Internal
	}
}
