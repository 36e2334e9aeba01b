/*
 * Enums and plain data structs for input handling: drag and lock axes, device transport, native
 * input options, version numbers and touch kinds.
 */
namespace InControl
{
	public enum DragAxis
	{
		Both,
		Horizontal,
		Vertical
	}

	public enum LockAxis
	{
		None,
		Horizontal,
		Vertical
	}

	/// <summary>
	/// Stored as ushort rather than int.
	/// </summary>
	public enum NativeDeviceTransportType : ushort
	{
		Unknown,
		USB,
		Bluetooth
	}

	public struct NativeInputOptions
	{
		public ushort updateRate;
		public bool enableXInput;
		public bool preventSleep;
	}

	public struct NativeVersionInfo
	{
		public uint major;
		public uint minor;
		public uint patch;
		public uint build;
	}

	public enum TouchType
	{
		Direct,
		Indirect,
		Stylus,
		Mouse
	}
}
