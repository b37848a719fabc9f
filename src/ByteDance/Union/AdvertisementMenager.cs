/*
 * Declares the value sets and callback contracts for showing ads: gain kinds earned from ads,
 * screen alignment, ad orientation and slot kinds, and listener interfaces. Each loading listener
 * pairs an OnError(code, message) callback with a success callback that hands over the loaded ad
 * or list of ads. The interaction listeners report clicks, shows and dismissals instead.
 * Implementers are called by whichever ad loader they are registered with.
 */
using System.Collections.Generic;
using UnityEngine;

public enum AdsGainType
{
     None,
     Offline,
     DayEight,
     GainBuff
}

/// <summary>
/// Nine anchors: the centre, the four edges and the four corners.
/// </summary>
public enum AlignType
{
    Middle,
    Up,
    Down,
    Left,
    Right,
    Left_Up,
    Right_Up,
    Left_Down,
    Right_Down
}

namespace ByteDance.Union
{
    public enum AdOrientation
    {
        Vertical,
        Horizontal
    }

    public enum AdSlotType
    {
        Banner,
        InteractionAd,
        Splash,
        CachedSplash,
        Feed,
        RewardVideo,
        FullScreenVideo,
        DrawFeed
    }

    public interface IDislikeInteractionListener
    {
        void OnSelected(int var1, string var2, bool enforce);

        void OnCancel();

        void OnShow();
    }

    public interface IInteractionAdInteractionListener
    {
        void OnAdClicked();

        void OnAdShow();

        void OnAdDismiss();

        void onAdRemoved();
    }
    public interface ISplashAdListener
    {
        void OnError(int code, string message);

        void OnSplashAdLoad(BUSplashAd ad);
    }
    public interface IBannerAdInteractionListener
    {
        void OnAdClicked(int var2);

        void OnAdShow(int var2);
    }
    public interface IBannerAdListener
    {
        void OnError(int code, string message);

        void OnBannerAdLoad(BannerAd ad);
    }
    public interface IDrawFeedAdListener
    {
        void OnError(int code, string message);

        void OnDrawFeedAdLoad(IList<DrawFeedAd> ads);
    }
    public interface IExpressAdListener
    {
        void OnError(int code, string message);

        void OnExpressAdLoad(List<ExpressAd> ads);
    }
    public interface IFeedAdListener
    {
        void OnError(int code, string message);

        void OnFeedAdLoad(IList<FeedAd> ads);
    }
    public interface IInteractionAdListener
    {
        void OnError(int code, string message);

        void OnInteractionAdLoad(InteractionAd ad);
    }
    public interface INativeAdListener
    {
        void OnError(int code, string message);

        /// <summary>
        /// Native loads hand over both a raw Java-side list object, usable only through Unity's
        /// Android interop, and a wrapped NativeAd.
        /// </summary>
        void OnNativeAdLoad(AndroidJavaObject list, NativeAd ad);
    }
}
