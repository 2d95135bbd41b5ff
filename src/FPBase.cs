namespace DRAVEVIO.Robotics.Dcl
{
	/// <summary>
	/// Base class of the teach pendant's device classes, such as JoyStick.
	/// </summary>
	public class FPBase
	{
	}
}
