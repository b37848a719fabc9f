// Stand-in for the ByteDance.Union ad SDK: the ad types that the listener interfaces name; nothing calls them.
namespace ByteDance.Union
{
	public class BUSplashAd { }
	public class BannerAd { }
	public class DrawFeedAd { }
	public class ExpressAd { }
	public class FeedAd { }
	public class InteractionAd { }
	public class NativeAd { }
}
