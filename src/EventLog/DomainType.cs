namespace DRAVEVIO.Robotics.EventLog
{
	/// <summary>
	/// The domain of an event message.
	/// </summary>
	public enum DomainType
	{
	};
}
