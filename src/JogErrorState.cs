namespace DRAVEVIO.Robotics.Dcl
{


	/// <summary>
	/// Values run in the same order as JogErrorState, starting at 0 for Ok, so the two enums line
	/// up by number.
	/// </summary>
	internal enum RobOperationalErrorState
	{
		RobOperationalErrorState_Ok = 0,
		RobOperationalErrorState_Unvalid_Uncalibrated_Jog_Motion_Type,
		RobOperationalErrorState_Unit_Not_Active,
		RobOperationalErrorState_Robhold_Mismatch,
		RobOperationalErrorState_Unnorm_Quat,
		RobOperationalErrorState_Wobj_Mech_Not_Found,
		RobOperationalErrorState_Erroneuos_Tool_Mass,
		RobOperationalErrorState_Unvalid_Jog_Motion_Type
	};

	/// <summary>
	/// The enum value that indicates the reasons of Jogging error.
	/// </summary> 
	public enum JogErrorState
	{
		/// <summary>
		///No error.
		/// </summary>	
		OK,

		/// <summary>
		///The jog motion type is not calibrated
		/// </summary>		
		InvalidUncalibratedJogMotionType,

		/// <summary>
		///mechunit is Not active
		/// </summary>
		UnitNotActive,


		/// <summary>
		///There's a mismatich between robdata.holdtype and motor on/off state
		/// </summary>
		RobholdMismatch,


		/// <summary>
		///The quartarnion is not normalized
		/// </summary>
		UnnormalizedQuartarnion,

		/// <summary>
		///wobj_mech is not found
		/// </summary>
		WobjMechNotFound,

		/// <summary>
		///Invalid tool mass
		/// </summary>
		InvalidToolMass,

		/// <summary>
		///jog motion type is not valid for jogging
		/// </summary>	
		InvalidJogMotionType
	};
}
