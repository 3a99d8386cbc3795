// Stand-in for the analytics plug-in: no network, each event is written to the log.
using UnityEngine;

/// <summary>
/// LogEvent writes the builder's four fields to the log in place of sending a hit.
/// </summary>
public class GoogleAnalyticsV3 : MonoBehaviour
{
	public void LogEvent(EventHitBuilder builder)
	{
		Debug.Log("Analytics event: " + builder.category + ", " + builder.action + ", " + builder.label + ", " + builder.value);
	}
}

public class EventHitBuilder
{
	internal string category;
	internal string action;
	internal string label;
	internal long value;

	public EventHitBuilder SetEventCategory(string eventCategory)
	{
		category = eventCategory;
		return this;
	}

	public EventHitBuilder SetEventAction(string eventAction)
	{
		action = eventAction;
		return this;
	}

	public EventHitBuilder SetEventLabel(string eventLabel)
	{
		label = eventLabel;
		return this;
	}

	public EventHitBuilder SetEventValue(long eventValue)
	{
		value = eventValue;
		return this;
	}
}
