// Stand-in for NGUI's TweenAlpha: fades an object: the alpha of its panel, or else of the widgets on it and below it.
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	public float alpha
	{
		get
		{
			UIPanel panel = GetComponent<UIPanel>();
			if (panel != null) return panel.alpha;
			UIWidget[] aWidget = GetComponentsInChildren<UIWidget>(true);
			return aWidget.Length > 0 ? aWidget[0].alpha : 0f;
		}
		set
		{
			UIPanel panel = GetComponent<UIPanel>();
			if (panel != null) { panel.alpha = value; return; }
			foreach (UIWidget widget in GetComponentsInChildren<UIWidget>(true)) widget.alpha = value;
		}
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		alpha = from + (to - from) * factor;
	}

	// Fades from the current alpha to `alpha` over `duration` seconds (at once when the duration is 0).
	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha comp = Begin<TweenAlpha>(go, duration);
		comp.from = comp.alpha;
		comp.to = alpha;
		if (duration <= 0f)
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
}
