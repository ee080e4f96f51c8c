using UnityEngine;
namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Represents positions on the screen for banner ads.
	/// </summary>
	public enum AdPosition
	{
		// Banner ad positioned at the top of the screen.
		Top,
		// Banner ad positioned at the bottom of the screen.
		Bottom,
		/// <summary>
		/// Banner ad positioned at the top-left of the screen.
		/// </summary>
		TopLeft,
		
		/// <summary>
		/// Banner ad positioned at the top-right of the screen.
		/// </summary>
		TopRight,
		
		/// <summary>
		/// Banner ad positioned at the bottom-left of the screen.
		/// </summary>
		BottomLeft,
		
		/// <summary>
		/// Banner ad positioned at the bottom-right of the screen.
		/// </summary>
		BottomRight
	}
	
	
}
