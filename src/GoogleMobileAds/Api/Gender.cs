namespace GoogleMobileAds.Api {
	/// <summary>
	/// Class representing the various gender options under targeting attribute.
	/// </summary>
	public enum Gender {
		/// <summary>
		/// Unknown gender.
		/// </summary>
		Unknown,

		/// <summary>
		/// Male gender.
		/// </summary>
		Male,

		/// <summary>
		/// Female gender.
		/// </summary>
		Female,
	}
}
