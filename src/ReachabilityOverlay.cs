/*
 * Shows an offline notice while the app's reachability is Offline. After a successful no-ads
 * purchase it hides itself and stops listening to reachability.
 */
using UnityEngine;
using DG.Tweening;
using TMPro;

public class ReachabilityOverlay : MonoBehaviour, IReachabilityListener {

	AppEntity _reachabilityListener;

	static IAPService iapService { get { return AppServices.iapService; } }
	static UserDataService userDataService { get { return AppServices.userDataService; } }

	void Awake()
	{
		_reachabilityListener = Contexts.sharedInstance.app.CreateEntity();
		_reachabilityListener.AddReachabilityListener(this);
		iapService.OnPurchase += onPurchase;

		// The notice shows while the reachability reports Offline, also when it did so before this
		// overlay woke.
		var app = Contexts.sharedInstance.app;
		gameObject.SetActive(app.hasReachability && app.reachability.value == Reachability.Offline);
	}

	void OnDestroy()
	{
		// The null-conditional call is needed because onPurchase may already have destroyed and
		// cleared the listener.
		_reachabilityListener?.Destroy();
		iapService.OnPurchase -= onPurchase;
	}

	public void OnReachability(AppEntity entity, Reachability value)
	{
		gameObject.SetActive(value == Reachability.Offline);
	}

	void onPurchase(IIAPProduct product, bool success)
	{
		if (product is NoAdsIAPProduct && success) {
			gameObject.SetActive(false);

			// The listener is cleared after destroying it, so a later purchase event or OnDestroy
			// does not destroy it twice.
			if (_reachabilityListener != null) {
				_reachabilityListener.Destroy();
				_reachabilityListener = null;
			}
		}
	}

}
