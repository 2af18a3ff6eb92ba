// Stands in for the Wii U's GamePad input, which this machine lacks: the host presses the buttons.
namespace UnityEngine
{
	public enum WiiUGamePadButton { Plus, Y, B }

	public enum WiiUGamePadDevice { DRC }

	public static class WiiUCore
	{
		public static WiiUGamePadDevice gamePad1Source;
	}

	public class WiiUGamePad
	{
		public bool GetButtonDown (WiiUGamePadButton button) => Input.pressed.Contains (button.ToString ().ToLower ());
	}

	public static class WiiUInput
	{
		static readonly WiiUGamePad gamePad = new WiiUGamePad ();

		public static WiiUGamePad GetGamePad () => gamePad;
	}
}
