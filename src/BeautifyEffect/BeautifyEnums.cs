using UnityEngine;

namespace BeautifyEffect
{
	/// <summary>
	/// "Best Quality" preserves some details (like flickering in steady situations) at the cost of more flickering in panning or strong camera movement situations.
	/// "Best Performance" sacrifices some details in order to nearly eliminate flickering in panning or camera movement.
	/// </summary>
	public enum BEAUTIFY_QUALITY {BestQuality, BestPerformance}

	/// <summary>
	/// Unity stores enums as their integers, so keep these explicit values when presets are added.
	/// </summary>
	public enum BEAUTIFY_PRESET {Soft=10, Medium=20, Strong=30, Exaggerated=40, Custom=999}
}
