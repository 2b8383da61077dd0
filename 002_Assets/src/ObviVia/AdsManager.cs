/*
 * Plays reward videos and interstitial images through the Google Mobile Ads plugin and tracks the
 * server-pushed reward offers that go with them. Update queues offers from NOTIFY_NEW_AD and
 * writes the gold and token totals from reward replies. ShowAd starts one ad at a time, guarded by
 * m_showingAdType. The plugin's close callbacks clear that guard, run the caller's callback,
 * settle the head offer and load the next ad. A load is also started whenever ShowAd finds no ad
 * ready.
 */
using UnityEngine;
using System;
using GoogleMobileAds.Api;

namespace ObviVia
{
    /// <summary>
    /// 广告管理: 服务器推送的奖励广告列表, 通过广告平台播放视频广告和图片广告
    /// </summary>
    public class AdsManager : MonoSingleton<AdsManager>
    {
        /// <summary>
        /// 广告播放完毕的回调
        /// </summary>
        public delegate void AdsOverDelegate();

        public const int AD_TYPE_VIDEO = 0;     // 视频广告, 看完领取服务器推送的奖励
        public const int AD_TYPE_IMAGE = 1;     // 图片广告

        // 广告位ID, 在预设上设置
        public string videoAdUnitId = string.Empty;
        public string imageAdUnitId = string.Empty;

        /// <summary>
        /// Only index 0 is read or removed, and new offers are appended, so offers are handled in
        /// arrival order.
        /// </summary>
        private ValueVector m_adList = new ValueVector();   // 服务器推送的奖励广告, 第一个为当前广告
        private InterstitialAd m_imageAd = null;
        private AdsOverDelegate m_adsOver = null;
        private int m_showingAdType = -1;                   // 正在播放的广告类型, -1 为没有播放
        /// <summary>
        /// Set by the reward callback; at close time it decides whether the video counts as
        /// watched.
        /// </summary>
        private bool m_rewarded = false;

        public override void Awake()
        {
            base.Awake();
            gameObject.name = "AdsManager";
            DontDestroyOnLoad(gameObject);
        }

        void Start()
        {
            // The handlers go on the shared plugin instance and come off in OnDestroy, so that
            // instance does not keep calling into a destroyed manager.
            RewardBasedVideoAd.Instance.OnAdRewarded += HandleVideoAdRewarded;
            RewardBasedVideoAd.Instance.OnAdClosed += HandleVideoAdClosed;
            RequestVideoAd();
            RequestImageAd();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            RewardBasedVideoAd.Instance.OnAdRewarded -= HandleVideoAdRewarded;
            RewardBasedVideoAd.Instance.OnAdClosed -= HandleVideoAdClosed;
            if (m_imageAd != null)
            {
                m_imageAd.Destroy();
                m_imageAd = null;
            }
        }

        void Update()
        {
            // 服务器推送新的奖励广告
            if (Global.g_NetManager().newMessage(pb.PROTOCOL.NOTIFY_NEW_AD))
            {
                ValueMap vm = Global.g_NetManager().receiveMessage(pb.PROTOCOL.NOTIFY_NEW_AD);
                foreach (Value ad in vm["ad"].AsValueVector())
                {
                    m_adList.Add(ad);
                }
            }
            // 领取广告奖励的结果
            if (Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_GET_AD_REWARD))
            {
                ValueMap vm = Global.g_NetManager().receiveMessage(pb.PROTOCOL.CMD_GET_AD_REWARD);
                if (vm["status_code"].AsInt() == (int)pb.STATUSCODE.E_SUCCESS)
                {
                    // Gold and token are overwritten with the server's totals, not added to.
                    Global.g_PlayerManager().PlayerInfoList["gold"] = new Value(vm["gold"].AsInt());
                    Global.g_PlayerManager().PlayerInfoList["token"] = new Value(vm["token"].AsInt());
                }
                else
                {
                    Debug.LogWarning("Get ad reward failed, status code = " + vm["status_code"].AsInt());
                }
            }
            if (Global.g_NetManager().newMessage(pb.PROTOCOL.CMD_GIVE_UP_AD))
            {
                // The give-up reply is only taken off the queue; its content is not used.
                Global.g_NetManager().receiveMessage(pb.PROTOCOL.CMD_GIVE_UP_AD);
            }
        }

        /// <summary>
        /// 有服务器推送的奖励广告, 并且视频广告已加载好
        /// </summary>
        public bool HasAdNow()
        {
            // Example: with one queued offer and a loaded video, this still returns false while an
            // image ad is showing, because m_showingAdType is 1.
            return m_adList.Count > 0 && m_showingAdType < 0 && RewardBasedVideoAd.Instance.IsLoaded();
        }

        /// <summary>
        /// 播放广告, 播放完毕后回调
        /// </summary>
        public void ShowAd(int adType, AdsOverDelegate adsOver)
        {
            // A call made while any ad is showing is dropped, and adsOver is not called.
            if (m_showingAdType >= 0)
            {
                return;
            }

            if (adType == AD_TYPE_VIDEO)
            {
                // When nothing is loaded, adsOver is never called for this attempt; a load is
                // started, so a later call can succeed.
                if (!RewardBasedVideoAd.Instance.IsLoaded())
                {
                    Debug.Log("Video ad is not loaded yet");
                    RequestVideoAd();
                    return;
                }
                // State is set before Show, so the close callback finds the right type and a
                // cleared reward flag.
                m_adsOver = adsOver;
                m_showingAdType = AD_TYPE_VIDEO;
                m_rewarded = false;
                RewardBasedVideoAd.Instance.Show();
            }
            else
            {
                // Any adType other than AD_TYPE_VIDEO takes this image path.
                if (m_imageAd == null || !m_imageAd.IsLoaded())
                {
                    Debug.Log("Image ad is not loaded yet");
                    RequestImageAd();
                    return;
                }
                m_adsOver = adsOver;
                m_showingAdType = AD_TYPE_IMAGE;
                m_imageAd.Show();
            }
        }

        /// <summary>
        /// With no queued offer this and GetCurrentAdRewardNum report GOLD and 0, so together they
        /// cannot tell a missing offer from a zero-gold one.
        /// </summary>
        public pb.REWARD_TYPE GetCurrentAdRewardType()
        {
            if (m_adList.Count == 0)
            {
                return pb.REWARD_TYPE.GOLD;
            }
            return (pb.REWARD_TYPE)m_adList[0].AsValueMap()["reward_type"].AsInt();
        }

        public int GetCurrentAdRewardNum()
        {
            if (m_adList.Count == 0)
            {
                return 0;
            }
            return m_adList[0].AsValueMap()["reward_num"].AsInt();
        }

        /// <summary>
        /// 当前广告已处理(领取或放弃), 换下一个
        /// </summary>
        public void ClearCurrentAd()
        {
            // Does nothing when no offer is queued.
            if (m_adList.Count > 0)
            {
                m_adList.RemoveAt(0);
            }
        }

        void RequestVideoAd()
        {
            AdRequest request = new AdRequest.Builder().Build();
            RewardBasedVideoAd.Instance.LoadAd(request, videoAdUnitId);
        }

        void RequestImageAd()
        {
            // Each interstitial object is loaded once. The old one is destroyed and replaced by a
            // fresh one, whose close handler is attached before loading.
            if (m_imageAd != null)
            {
                m_imageAd.Destroy();
            }
            m_imageAd = new InterstitialAd(imageAdUnitId);
            m_imageAd.AdClosed += HandleImageAdClosed;
            AdRequest request = new AdRequest.Builder().Build();
            m_imageAd.LoadAd(request);
        }

        void AdsOver()
        {
            // The callback is cleared before it runs, so it fires at most once, and a new ShowAd
            // started inside it keeps its own callback.
            AdsOverDelegate adsOver = m_adsOver;
            m_adsOver = null;
            if (adsOver != null)
            {
                adsOver();
            }
        }

        void HandleVideoAdRewarded(object sender, Reward reward)
        {
            m_rewarded = true;
        }

        void HandleVideoAdClosed(object sender, EventArgs args)
        {
            // Ignores closes that do not belong to a video started by ShowAd.
            if (m_showingAdType != AD_TYPE_VIDEO)
            {
                return;
            }
            m_showingAdType = -1;
            // On the rewarded path the caller is told first, then the dialog opens if an offer is
            // queued; the offer itself is not removed here.
            if (m_rewarded)
            {
                AdsOver();
                if (m_adList.Count > 0)
                {
                    // 看完了奖励广告, 提示领取奖励
                    AdsCompleteDialog.OpenAdsCompleteDialog();
                }
            }
            else
            {
                // Closed without a reward: the caller's callback is dropped without being called,
                // and the head offer is given up to the server and removed.
                m_adsOver = null;
                if (m_adList.Count > 0)
                {
                    // 没有看完, 放弃这个奖励广告
                    Global.g_NetManager().sendMessage(pb.PROTOCOL.CMD_GIVE_UP_AD, null);
                    ClearCurrentAd();
                }
            }
            RequestVideoAd();
        }

        void HandleImageAdClosed(object sender, EventArgs args)
        {
            if (m_showingAdType != AD_TYPE_IMAGE)
            {
                return;
            }
            // An image close always runs the callback; this type has no reward check.
            m_showingAdType = -1;
            AdsOver();
            RequestImageAd();
        }
    }
}
