// Stand-in for the Tapjoy plug-in's TapjoyEvent: no ad network is reached. Send() answers at once
// that content is available, and Show() counts the ads shown.
public class TapjoyEvent
{
	public static int shown;
	readonly ITapjoyEvent callback;

	public TapjoyEvent(string eventName, ITapjoyEvent callback)
	{
		this.callback = callback;
	}

	public void Send() { callback.SendEventSucceeded(this, true); }

	public void Show() { shown++; }
}
