using UnityEngine;
namespace GoogleMobileAds.Api
{
	/**
	 * <summary>A list of possible gender demographic values.
	 */
	public enum Gender
	{
		/**
		 * <summary>Unknown gender.
		 */
			Unknown,
		/**
		 * <summary>Male gender.
		 */
			Male,
		/**
		 * <summary>Female gender.
		 */
			Female
	}
	
}
