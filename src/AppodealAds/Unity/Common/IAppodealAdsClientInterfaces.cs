/*
 * Listener interfaces: one receives four banner events, the other two permission responses, each
 * passed as an integer result.
 */
namespace AppodealAds.Unity.Common {
    public interface IBannerAdListener {
        void onBannerLoaded();
        void onBannerFailedToLoad();
        void onBannerShown();
        void onBannerClicked();
    }

    public interface IPermissionGrantedListener
    {
        void writeExternalStorageResponse(int result);
        void accessCoarseLocationResponse(int result);
    }
}
