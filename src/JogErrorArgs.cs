using System;
using DRAVEVIO.Robotics.EventLog ;


namespace DRAVEVIO.Robotics.Dcl
{

	/// <summary>
	/// Get the values of state and time and make them readable
	/// </summary>
	///
	internal class JogErrorArgs : EventMessage
	{

		private  JogErrorState _state;

		/// <summary>
		/// Event type, domain and the numeric field are left at their defaults; only the time is
		/// passed on, and the jog state is stored here.
		/// </summary>
		public JogErrorArgs(JogErrorState state, DateTime time)
			 : base(default(EventType), default(EventLog.DomainType), 0, time)
		{
			_state = state;
		}

		///<summary>
		/// Gets the jogging error state.
		///</summary>
		///
		public new JogErrorState State
		{
			get { return _state; }
		}
	}

}// End namespace
