/*
 * Calls the native DuplicateSound_Init entry point once, skipping later calls via a static flag.
 */
using System.Runtime.InteropServices;
using UnityEngine;

public class WiiUDuplicateSound
{
	[DllImport("DuplicateSound", EntryPoint = "DuplicateSound_Init")]
	private static extern void DuplicateSound_Init();

	public static void StartDuplicatingSoundToGamePad()
	{
		if (!initialized)
		{
			DuplicateSound_Init();
			initialized = true;
		}
	}

	/// <summary>
	/// Set after the first call and never reset.
	/// </summary>
	private static bool initialized;
}
