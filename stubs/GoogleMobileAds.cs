// Stand-in for the ad plug-in's types that Clients.cs names; nothing here calls them.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest { }
	public class AdFailedToLoadEventArgs : EventArgs { }
	public class CustomNativeEventArgs : EventArgs { }
}
