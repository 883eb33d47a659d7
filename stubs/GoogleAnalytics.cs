// Stand-in for the analytics tracker (Google Analytics Plugin for Unity v4): prints each session, event and screen instead of sending it.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsV4
{
	public static readonly GoogleAnalyticsV4 instance = new GoogleAnalyticsV4();

	public void StartSession()
	{
		Debug.Log("analytics: session started");
	}

	// Prints `analytics: event <category> / <action> / <label> / <value>`, leaving out the parts that were not set.
	public void LogEvent(EventHitBuilder builder)
	{
		List<string> parts = new List<string>();
		if (!string.IsNullOrEmpty(builder.Category)) {
			parts.Add(builder.Category);
		}
		if (!string.IsNullOrEmpty(builder.Action)) {
			parts.Add(builder.Action);
		}
		if (!string.IsNullOrEmpty(builder.Label)) {
			parts.Add(builder.Label);
		}
		if (builder.Value.HasValue) {
			parts.Add(builder.Value.Value.ToString());
		}
		Debug.Log("analytics: event " + string.Join(" / ", parts));
	}

	public void LogScreen(string title)
	{
		Debug.Log("analytics: screen " + title);
	}
}

public class EventHitBuilder
{
	internal string Category { get; private set; }
	internal string Action { get; private set; }
	internal string Label { get; private set; }
	internal long? Value { get; private set; }

	public EventHitBuilder SetEventCategory(string eventCategory)
	{
		Category = eventCategory;
		return this;
	}

	public EventHitBuilder SetEventAction(string eventAction)
	{
		Action = eventAction;
		return this;
	}

	public EventHitBuilder SetEventLabel(string eventLabel)
	{
		Label = eventLabel;
		return this;
	}

	public EventHitBuilder SetEventValue(long eventValue)
	{
		Value = eventValue;
		return this;
	}
}
