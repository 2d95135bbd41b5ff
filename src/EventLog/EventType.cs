namespace DRAVEVIO.Robotics.EventLog
{
	/// <summary>
	/// The type of an event message.
	/// </summary>
	public enum EventType
	{
	};
}
