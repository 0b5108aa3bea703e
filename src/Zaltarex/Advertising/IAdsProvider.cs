/*
 * Ad provider contracts built on IAdsProvider, which declares Init, event registration and
 * unregistration, and an application-pause callback. Three derived interfaces add offer-wall,
 * rewarded-video and static-ad support. Each adds an init step, a can-show check and a show call;
 * rewarded video also has a load step. Static-ad methods take an AdsConfig.Placement, so each
 * placement is handled separately.
 */
namespace Zaltarex.Advertising
{
    public interface IAdsProvider
    {
        void Init();
        
        void RegisterEvents();
        
        void UnregisterEvents();

        void OnApplicationPause(bool isPaused);
    }

    public interface IOfferWallProvider : IAdsProvider
    {
        void InitOfferWall();
        
        bool CanShowOfferWall();
        
        void ShowOfferWall();
    }
    
    public interface IRewardedVideoAdsProvider : IAdsProvider
    {
        void InitRewardedVideo();
        
        void LoadRewardedVideo();

        bool CanShowRewardedVideo();
        
        void ShowRewardedVideo();
    }
    
    public interface IStaticAdsProvider : IAdsProvider
    {
        /// <summary>
        /// Read-only flag on the provider that tells whether clicking a static ad closes it.
        /// </summary>
        bool clickClosesStaticAd { get; }
        
        void InitStaticAd(AdsConfig.Placement placement);

        void LoadStaticAd(AdsConfig.Placement placement);
        
        bool CanShowStaticAd(AdsConfig.Placement placement);

        void ShowStaticAd(AdsConfig.Placement placement);
        
        void DestroyStaticAd(AdsConfig.Placement placement);
    }
}
