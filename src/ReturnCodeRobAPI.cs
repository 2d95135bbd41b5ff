namespace DRAVEVIO.Robotics.Dcl
{
	/// <summary>
	/// Return code of the device layer: zero or more is success, a negative code is a failure.
	/// </summary>
	internal enum ReturnCodeRobAPI : int
	{
	};
}
