/*
 * Public enum of six source tree kinds; Absolute comes first, so it is the default.
 */
using UnityEditor.iOS.Xcode.Experimental.PBX;

namespace UnityEditor.iOS.Xcode.Experimental
{
	public enum PBXSourceTree
	{
		Absolute,
		Source,
		Group,
		Build,
		Developer,
		Sdk
	}
	
}
