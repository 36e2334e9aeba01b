/*
 * Internal enum of five file kinds, NotBuildable through CopyFile.
 */
namespace UnityEditor.iOS.Xcode.Experimental.PBX
{
	internal enum PBXFileType
	{
		NotBuildable,
		Framework,
		Source,
		Resource,
		CopyFile
	}
	
}
