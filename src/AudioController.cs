/// <summary>
/// Names of the sound groups the UI plays through MasterAudio.
/// </summary>
public static class AudioController
{
	public const string Pressed = "Pressed";
}
