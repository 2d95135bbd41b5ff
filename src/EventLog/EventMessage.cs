using System;

namespace DRAVEVIO.Robotics.EventLog
{
	/// <summary>
	/// An event message: its type, domain, number and time.
	/// </summary>
	public class EventMessage
	{
		private EventType _type;
		private DomainType _domain;
		private int _number;
		private DateTime _time;

		/// <summary>
		/// Keeps the type, domain, number and time of the event.
		/// </summary>
		public EventMessage(EventType type, DomainType domain, int number, DateTime time)
		{
			_type = type;
			_domain = domain;
			_number = number;
			_time = time;
		}

		/// <summary>
		/// Gets the event type.
		/// </summary>
		public EventType Type
		{
			get { return _type; }
		}

		/// <summary>
		/// Gets the event domain.
		/// </summary>
		public DomainType Domain
		{
			get { return _domain; }
		}

		/// <summary>
		/// Gets the event number.
		/// </summary>
		public int Number
		{
			get { return _number; }
		}

		/// <summary>
		/// Gets the time of the event.
		/// </summary>
		public DateTime Time
		{
			get { return _time; }
		}
	}
}
