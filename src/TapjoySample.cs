using System;
using UnityEngine;

/// <summary>
/// Asks Tapjoy for a full-screen ad and shows it when content is available.
/// </summary>
public class TapjoySample : MonoBehaviour, ITapjoyEvent {

	public void fullscreedad () {
		TapjoyEvent fullScreenAd = new TapjoyEvent("FullScreenAd", this);
		fullScreenAd.Send();
	}

	public void SendEventSucceeded (TapjoyEvent tapjoyEvent, bool contentIsAvailable) {
		if (contentIsAvailable) {
			tapjoyEvent.Show();
		}
	}

	public void SendEventFailed (TapjoyEvent tapjoyEvent, String error) {
		Debug.Log("Tapjoy event failed: " + error);
	}
}
