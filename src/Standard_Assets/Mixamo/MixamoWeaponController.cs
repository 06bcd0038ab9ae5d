/*
 * Declares shared contracts with no behavior of their own: blend data looked up by control
 * parameter, a guard check on state transitions, and enums for root-motion extraction axes and
 * wrap modes.
 */
using UnityEngine;

public interface AnimationInfo {
	BlendInfo GetBlendInfo(string control_param);
}
public struct BlendInfo {
	public int weight;
	public float time;
	public int index;
}

namespace Mixamo {
	public interface TransitionHandler {
		string[] KeyControls();
		bool CanTransitionTo(string guard, string source, string destination);
	}
	public enum RootMotionRotExtractionType {None, X, Y, Z};
	public enum RootMotionExtractionType {None, Z, X, Y, XY, YZ, XZ, XYZ};
	public enum MixamoWrapMode {ClampForever, Loop};
}
