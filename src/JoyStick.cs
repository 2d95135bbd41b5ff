using System;
using System.Runtime.InteropServices;

namespace DRAVEVIO.Robotics.Dcl
{
	//#################################################################################
	//#################################################################################
	public class JoyStick : FPBase
	{
		/// <summary>
		/// Joystick axes.
		/// </summary>
		public enum AxesId : int
		{
			/// <summary>
			/// Axis 1.
			/// </summary>
			kX = 0,
			/// <summary>
			/// Axis 2.
			/// </summary>
			kY = 1,
			/// <summary>
			/// Axis 3.
			/// </summary>
			kZ = 2
		};

		/// <summary>
		/// Joystick axes label.
		/// </summary>
		public enum AxesLabel : int
		{
			/// <summary>
			/// No label.
			/// </summary>
			None = 0,
			/// <summary>
			/// Axis 1.
			/// </summary>
			Axes1 = 1,
			/// <summary>
			/// Axis 2.
			/// </summary>
			Axes2 = 2,
			/// <summary>
			/// Axis 3.
			/// </summary>
			Axes3 = 3,
			/// <summary>
			/// Axis 4.
			/// </summary>
			Axes4 = 4,
			/// <summary>
			/// Axis 5.
			/// </summary>
			Axes5 = 5,
			/// <summary>
			/// Axis 6.
			/// </summary>
			Axes6 = 6,
			/// <summary>
			/// Axis 7.
			/// </summary>
			Axes7 = 7,
			/// <summary>
			/// Axis 8.
			/// </summary>
			Axes8 = 8,
			/// <summary>
			/// Axis 9.
			/// </summary>
			Axes9 = 9,
			/// <summary>
			/// Axis 10.
			/// </summary>
			Axes10 = 10,
			/// <summary>
			/// Axis 11.
			/// </summary>
			Axes11 = 11,
			/// <summary>
			/// Axis 12.
			/// </summary>
			Axes12 = 12,
			/// <summary>
			/// X axis.
			/// </summary>
			X = 20,
			/// <summary>
			/// Y axis.
			/// </summary>
			Y = 21,
			/// <summary>
			/// Z axis.
			/// </summary>
			Z = 22,
			/// <summary>
			/// Robot arm.
			/// </summary>
			Arm = 23
		};

		/// <summary>
		/// Joystick axes direction type.
		/// </summary>
		public enum DirectionType : int
		{
			/// <summary>
			/// Positive direction.
			/// </summary>
			Positive = 0,
			/// <summary>
			/// Negative direction.
			/// </summary>
			Negative = 1
		};

		/// <summary>
		/// Joystick axes configuration.
		/// </summary>
		public struct AxesConfiguration
		{
			/// <summary>
			/// Which axes.
			/// </summary>
			public JoyStick.AxesId Id;
			/// <summary>
			/// Joystick label.
			/// </summary>
			public JoyStick.AxesLabel Label;
			/// <summary>
			/// Joystick direction.
			/// </summary>
			public JoyStick.DirectionType Direction;
			/// <summary>
			/// Lock status.
			/// </summary>
			public bool Locked;
			/// <summary>
			/// The constructor of AxesConfiguration(init all parameters as default) .
			/// </summary>
			/// <param name="id">AxesId id.</param>
			public AxesConfiguration(JoyStick.AxesId id)
			{
				// Default label is Axes1, not None, so a fresh configuration names an axis even
				// before the device is queried.
				Label = JoyStick.AxesLabel.Axes1;
				Direction = JoyStick.DirectionType.Positive;
				Locked = false;
				Id = id;
			}
		};
		//####################################################################
		//********************* Public static methods  ***********************
		//####################################################################
		/// <summary>
		/// Locks the input of the joystick for the axes specified 
		/// as input.
		/// </summary>
		///
		/// <param name="bX">True if x axis should be locked.</param>
		/// <param name="bY">True if y axis should be locked.</param>
		/// <param name="bZ">True if z axis should be locked.</param>
		public static void Lock( bool bX , bool bY, bool bZ )
		{
			try
			{
				// Call unmanaged lock joystick 
				LockJoyStick( bX, bY, bZ );
			}
			catch (Exception sysEx)
			{
				// Exceptions from the native call are passed to ExceptionHelp with this source
				// name and method name rather than escaping raw.
				ExceptionHelp.GenerateException("Dcl.Jogging/Jogging.cs", "Lock", sysEx);
			}

			return;
		}

		/// <summary>
		/// Locks the input of the joystick for the axes specified 
		/// as input.
		/// </summary>
		///
		/// <param name="axes">The axes to lock.</param>
		public static void Lock( AxesId axes )
		{
			try
			{
				// Call unamnaged lock joystick axes
				LockJoyStickAxes( axes, true);
			}
			catch (Exception sysEx)
			{
				ExceptionHelp.GenerateException("Dcl.Jogging/Jogging.cs", "Lock", sysEx);
			}

			return;
		}

		/// <summary>
		/// Unlocks the input of the joystick for the axes specified 
		/// as input.
		/// </summary>
		///
		/// <param name="axes">The axes to unlock.</param>
		public static void Unlock( AxesId axes )
		{
			try
			{
				// Call unamnaged lock joystick axes
				LockJoyStickAxes( axes, false);
			}
			catch (Exception sysEx)
			{
				ExceptionHelp.GenerateException("Dcl.Jogging/Jogging.cs", "Unlock", sysEx);
			}

			return;
		}

		/// <summary>
		/// Gets the lock status of the joystick.
		/// </summary>
		///
		/// <returns>A bool array which represents the status of
		/// each axes.</returns>
		public static bool[] GetLockStatus()
		{
			// Index 0, 1 and 2 hold the lock status of X, Y and Z, in the order of AxesId.
			bool[] status = new bool[3];
			try
			{
				// Set to false so that if the native call throws, the returned array reads as all
				// axes unlocked.
				status[0] = status[1] = status[2] = false;
				// And Call unmanaged get lock status
				GetJoyStickLockStatus( ref status[0], ref status[1], 
              ref status[2] );
			}
			catch (Exception sysEx)
			{
				ExceptionHelp.GenerateException("Dcl.Jogging/Jogging.cs", "GetLockStatus", sysEx);
			}

			return status;
		}
		/// <summary>
		/// Gets the lock status of the joystick.
		/// </summary>
		///
		/// <param name="bX">To store the current locking status of x
		///  axis.</param>
		/// <param name="bY">To store the current locking status of y
		///  axis.</param>
		/// <param name="bZ">To store the current locking status of z
		///  axis.</param>
		public static void GetLockStatus( ref bool bX,
		    ref bool bY, ref bool bZ )
		{
			try
			{
				// Call unmanaged get lock status
				GetJoyStickLockStatus( ref bX, ref bY, 
				    ref bZ );
			}
			catch (Exception sysEx)
			{
				ExceptionHelp.GenerateException("Dcl.Jogging/Jogging.cs", "GetLockStatus", sysEx);
			}

			return;
		}
		/// <summary>
		/// Gets the joystick axes configuration for X, Y and Z axes.
		/// </summary>
		///
		/// <returns>An arry containing the configuration of x,y and z 
		/// axes.</returns>
		public static JoyStick.AxesConfiguration[] GetConfiguration()
		{
			// Entries follow AxesId order: index 0 is X, 1 is Y, 2 is Z.
			JoyStick.AxesConfiguration[] aConfig = new JoyStick.AxesConfiguration[3];
			try
			{
				// If one axis query throws, the later entries keep the default struct value (Id
				// kX, Label None, Positive, unlocked), not the constructor defaults.
				aConfig[0] = GetConfiguration( JoyStick.AxesId.kX );
				aConfig[1] = GetConfiguration( JoyStick.AxesId.kY );
				aConfig[2] = GetConfiguration( JoyStick.AxesId.kZ );
			}
			catch (Exception sysEx)
			{
				ExceptionHelp.GenerateException("Dcl.Jogging/Jogging.cs", "GetConfiguration", sysEx);
			}
                        
            return aConfig;
		}

		/// <summary>
		/// Gets the joystick axes configuration .
		/// </summary>
		///
		/// <param name="axes">The axes to query for information.</param>
		///
		/// <returns>The corresponding axes configuration.</returns>
		public static JoyStick.AxesConfiguration GetConfiguration(JoyStick.AxesId axes )
		{
			int hRes = 0;
			try
			{
				bool bDir = false;
				bool bLocked = false;
				JoyStick.AxesLabel label = JoyStick.AxesLabel.Axes1;
				// Starts from the constructor defaults so any field not set below keeps a known
				// value.
				JoyStick.AxesConfiguration aConfig = new JoyStick.AxesConfiguration(axes);
				// A return code of zero or more counts as success; only then are the out values
				// copied into the result.
				if ((hRes = GetJoyStickConf( axes, ref label,
					      ref bDir, ref bLocked )) >= 0)
				{
					// The native layer reports direction as a bool named reversed; true maps to
					// Negative, and false leaves the constructor default Positive.
					if (bDir)
					{
						aConfig.Direction = JoyStick.DirectionType.Negative;
					}
					aConfig.Locked = bLocked;
					aConfig.Label = label;

					return aConfig;
				}
			}
			catch (Exception sysEx)
			{
				ExceptionHelp.GenerateException("Dcl.Jogging/Jogging.cs", "GetConfiguration", sysEx);
			}
			// Reached when GetJoyStickConf returns a negative code or when the catch above ran; in
			// the catch case hRes may still be 0.
			ExceptionHelp.GenerateException("Dcl.Jogging/Jogging.cs", "GetConfiguration", (ReturnCodeRobAPI)hRes, null, GetLastErrorGeneral(hRes));
			// Fallback result when the query fails: label Axes1, Positive direction, unlocked,
			// carrying the requested id.
			return new JoyStick.AxesConfiguration(axes);
		}

		/// <summary>
		/// Hidden constructor.
		/// </summary>
		private JoyStick ()
		{
		}
		//######################################################################
		//****************** Unmanaged dll dependencies  *********************
		//######################################################################	
		[DllImport("AdaptDevice.dll")]
		private static extern int GetJoyStickConf( JoyStick.AxesId aType,
			ref JoyStick.AxesLabel label, ref bool reversed, 
			ref bool locked );
		[DllImport("AdaptDevice.dll")]
		private static extern void LockJoyStick( bool bX, bool bY,
			bool bZ );
		[DllImport("AdaptDevice.dll")]
		private static extern void LockJoyStickAxes( JoyStick.AxesId axes,
			bool bLock );
		[DllImport("AdaptDevice.dll")]
		private static extern void GetJoyStickLockStatus( ref bool bX, 
			ref bool bY, ref bool bZ );
		[DllImport("AdaptDevice.dll")]
		internal static extern int GetLastErrorInfoGeneral(ref IntPtr refLastErr);
		[DllImport("AdaptDevice.dll")]
		internal static extern void FreeString(IntPtr str);
		//#################### helper Methods ###################
		/// <summary>
		/// Get the error string set through SetLastErrorInfoGeneral() 
		/// in RobAPI.
		/// </summary>
		/// <param name="hRes">RobAPI return code.</param>
		/// <returns>The error string.</returns>
		internal static string GetLastErrorGeneral(int hRes)
		{
			// Default text, kept when the native error lookup fails or throws, so the caller
			// always gets a message naming the code.
			string message = String.Format(
				 "RobAPI return code: {0}", hRes.ToString());
			try
			{
				IntPtr lastErr = IntPtr.Zero;
				if(GetLastErrorInfoGeneral(ref lastErr) >= 0)
				{
					// On success the native side hands back a Unicode string buffer, which is
					// copied into a managed string before it is released.
					message = Marshal.PtrToStringUni(lastErr);
					// FreeString releases the native buffer after the copy; releasing it first
					// would leave PtrToStringUni reading freed memory.
					FreeString(lastErr);
				}
			}
			catch (Exception sysEx)
			{
				// Exceptions here are only traced, not rethrown, because this helper runs while an
				// error is already being reported.
				ExceptionHelp.TraceHandledSystemExceptions("Dcl.Jogging/Jogging.cs", "GetLastErrorGeneral", sysEx);
			}
			return message;
		}
	}// class
} // namespace DRAVEVIO.Robotics.Dcl
