using System;

namespace DRAVEVIO.Robotics.Dcl.Example
{
	/// <summary>
	/// Locks and unlocks joystick axes, then prints the lock status and each axis' configuration.
	/// </summary>
	internal static class Program
	{
		private static void Main()
		{
			JoyStick.Lock(true, false, true);
			bool[] status = JoyStick.GetLockStatus();
			Console.WriteLine(String.Format("Locked: X {0}, Y {1}, Z {2}", status[0], status[1], status[2]));

			JoyStick.Unlock(JoyStick.AxesId.kX);
			foreach (JoyStick.AxesConfiguration config in JoyStick.GetConfiguration())
			{
				Console.WriteLine(String.Format("{0}: label {1}, direction {2}, locked {3}",
					config.Id, config.Label, config.Direction, config.Locked));
			}
		}
	}
}
