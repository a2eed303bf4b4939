/*
 * Declares a two-value quality setting, Mobile or Standard.
 */
using UnityEngine;

namespace AmplifyColor
{
	public enum Quality
	{
		Mobile,
		Standard
	}
}
