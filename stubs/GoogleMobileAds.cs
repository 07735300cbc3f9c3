// Stand-in for the Google Mobile Ads SDK's types that src/'s client interfaces name; empty, as no
// ad is loaded here.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class AdSize
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}
}
