// Stand-ins for two camera image effects that Menu adds and removes (SSAOPro, and
// VignetteAndChromaticAberration from the standard assets); nothing is rendered, so they do nothing.
using UnityEngine;

public class SSAOPro : MonoBehaviour
{
}

namespace UnityStandardAssets.ImageEffects
{
	public class VignetteAndChromaticAberration : MonoBehaviour
	{
	}
}
