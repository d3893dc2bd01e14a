/*
 * Declares the two callbacks a listener gets when sending a TapjoyEvent succeeds or fails.
 */
using System;
using UnityEngine;

public interface ITapjoyEvent
{
		void SendEventSucceeded (TapjoyEvent tapjoyEvent, bool contentIsAvailable);
		void SendEventFailed (TapjoyEvent tapjoyEvent, String error);
}
