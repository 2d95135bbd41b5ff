/*
 * Tests call JoyStick's static methods and read results back through GetLockStatus and
 * GetConfiguration, with lock arrays ordered X, Y, Z. Every test that reads locks sets all three
 * first, so it does not rely on state left by another test. The last test checks that a device
 * failure becomes an ExternalException.
 */
using System.Runtime.InteropServices;
using Xunit;

namespace DRAVEVIO.Robotics.Dcl.Tests
{
	/// <summary>
	/// The joystick jobs, through the device stand-in; one class, as the device's state is one
	/// per process.
	/// </summary>
	public class JoyStickTests
	{
		[Fact]
		public void LockSetsAllThreeAxes()
		{
			JoyStick.Lock(true, false, true);
			Assert.Equal(new[] { true, false, true }, JoyStick.GetLockStatus());
			JoyStick.Lock(false, true, false);
			Assert.Equal(new[] { false, true, false }, JoyStick.GetLockStatus());
		}

		[Fact]
		public void LockAndUnlockOneAxis()
		{
			JoyStick.Lock(false, false, false);
			JoyStick.Lock(JoyStick.AxesId.kZ);
			Assert.Equal(new[] { false, false, true }, JoyStick.GetLockStatus());
			JoyStick.Unlock(JoyStick.AxesId.kZ);
			Assert.Equal(new[] { false, false, false }, JoyStick.GetLockStatus());
		}

		[Fact]
		public void GetLockStatusFillsTheReferences()
		{
			// bZ starts true, so the check proves the call writes false into it.
			bool bX = false, bY = false, bZ = true;
			JoyStick.Lock(true, true, false);
			JoyStick.GetLockStatus(ref bX, ref bY, ref bZ);
			Assert.Equal(new[] { true, true, false }, new[] { bX, bY, bZ });
		}

		[Fact]
		public void GetConfigurationReadsLabelDirectionAndLock()
		{
			JoyStick.Lock(false, true, false);
			JoyStick.AxesConfiguration[] all = JoyStick.GetConfiguration();
			Assert.Equal(new[] { JoyStick.AxesId.kX, JoyStick.AxesId.kY, JoyStick.AxesId.kZ },
				new[] { all[0].Id, all[1].Id, all[2].Id });
			Assert.Equal(new[] { JoyStick.AxesLabel.X, JoyStick.AxesLabel.Y, JoyStick.AxesLabel.Z },
				new[] { all[0].Label, all[1].Label, all[2].Label });
			Assert.Equal(new[] { false, true, false }, new[] { all[0].Locked, all[1].Locked, all[2].Locked });
			JoyStick.AxesConfiguration y = JoyStick.GetConfiguration(JoyStick.AxesId.kY);
			Assert.Equal(JoyStick.DirectionType.Negative, y.Direction);
			Assert.Equal(JoyStick.DirectionType.Positive, all[0].Direction);
		}

		[Fact]
		public void DeviceFailureCarriesTheDeviceText()
		{
			ExternalException ex = Assert.Throws<ExternalException>(
				() => JoyStick.GetConfiguration((JoyStick.AxesId)7));
			Assert.Contains("No joystick axis 7", ex.Message);
			// ExceptionHelp passes the device's negative return code as ErrorCode, so -1 comes
			// straight from the device.
			Assert.Equal(-1, ex.ErrorCode);
		}
	}
}
