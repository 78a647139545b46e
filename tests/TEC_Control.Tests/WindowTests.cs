/*
 * Tests drive the main window and both calibration windows through their named controls, with a
 * FakeController answering for the PIC over loopback TCP. Each test creates a fake, which points
 * PIC.Address at its own port, then shows a window and clicks buttons by name. It then checks the
 * packets the fake recorded, in arrival order, and the texts or values the window shows.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

// PIC.Address is static, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TEC_Control.Tests
{
	public class WindowTests
	{
		/// <summary>
		/// Controls.Find searches the whole control tree, and Single throws when the name is
		/// missing or used twice, so a renamed control fails the test.
		/// </summary>
		static T Get<T>(Form window, string name) where T : Control
		{
			return (T)window.Controls.Find(name, true).Single();
		}

		static string Text(Form window, string name)
		{
			return Get<Control>(window, name).Text;
		}

		static void Set(Form window, string name, int value)
		{
			Get<NumericUpDown>(window, name).Value = value;
		}

		static void Click(Form window, string name)
		{
			Get<Button>(window, name).PerformClick();
		}

		/// <summary>
		/// Windows are shown before any click, because PerformClick only raises Click when the
		/// button can be selected, and that needs a visible form.
		/// </summary>
		static Form Shown(Form window)
		{
			window.Show();
			return window;
		}

		/// <summary>
		/// A 0xA2 reply: serial 1234, model 3, max I factor 97, current offset 300, m 452, c 49,
		/// ADCi 700, thermistor 45/44, bridge 43/42, A 232, B -512, C -4681, S 2092, R 4250,
		/// Q 1238, ADC Temp 2000.
		/// </summary>
		static readonly byte[] Settings = {
			0x04, 0xD2, 3, 97, 0x01, 0x2C, 0x01, 0xC4, 0x00, 0x31, 0x02, 0xBC, 45, 44, 43, 42,
			0x00, 0xE8, 0xFE, 0x00, 0xED, 0xB7, 0x08, 0x2C, 0x10, 0x9A, 0x04, 0xD6, 0x07, 0xD0 };

		/// <summary>
		/// One click must make exactly one exchange, a lone 0xA2 command byte, and every field of
		/// the reply must land in its own control.
		/// </summary>
		[Fact]
		public void ReadPicValuesFillsEveryBox()
		{
			using (FakeController controller = new FakeController(Settings))
			using (Form window = Shown(new Calibration1()))
			{
				Click(window, "button_Read_PIC_Values");
				Assert.Equal(new byte[] { 0xA2 }, controller.Received.Single());
				Assert.Equal("Connected", Text(window, "lblDeviceState"));
				Assert.Equal("Model: 3", Text(window, "label_Model"));
				Assert.Equal("1234", Text(window, "Serial_Value"));
				Assert.Equal("97", Text(window, "label_MaxI_F"));
				Assert.Equal("300", Text(window, "label_I_Offset"));
				Assert.Equal("452", Text(window, "label_Slope_m"));
				Assert.Equal("49", Text(window, "label_Inter_c"));
				Assert.Equal(700, Get<NumericUpDown>(window, "numericUpDown_ADCi").Value);
				Assert.Equal("45", Text(window, "textBox_Exg_Therm"));
				Assert.Equal("44", Text(window, "textBox_Dflt_Therm"));
				Assert.Equal("43", Text(window, "textBox_Exg_Bridge"));
				Assert.Equal("42", Text(window, "textBox_Dflt_Bridge"));
			}
		}

		/// <summary>
		/// Two-byte values are read high byte first as signed: B's bytes 0xFE, 0x00 must show as
		/// -512, not 65024.
		/// </summary>
		[Fact]
		public void DisplayDataShowsSignedCoefficients()
		{
			using (FakeController controller = new FakeController(Settings))
			using (Form window = Shown(new Temp_Calibration()))
			{
				Click(window, "buttonRead");
				Assert.Equal(new byte[] { 0xA2 }, controller.Received.Single());
				Assert.Equal("Connected", Text(window, "lblDeviceState"));
				Assert.Equal("Model: 3", Text(window, "label_Model"));
				Assert.Equal("1234", Text(window, "Serial_Value"));
				Assert.Equal("232", Text(window, "label_A"));
				Assert.Equal("-512", Text(window, "label_B"));
				Assert.Equal("-4681", Text(window, "label_C"));
				Assert.Equal("2092", Text(window, "label_S"));
				Assert.Equal("4250", Text(window, "label_R"));
				Assert.Equal("1238", Text(window, "label_Q"));
				Assert.Equal(2000, Get<NumericUpDown>(window, "numericUpDown_ADC_Temp").Value);
			}
		}

		/// <summary>
		/// An empty reply means the fake echoes only the command byte, which these save buttons
		/// expect.
		/// </summary>
		[Fact]
		public void EachSetUpButtonSendsItsPacket()
		{
			using (FakeController controller = new FakeController())
			using (Form window = Shown(new Calibration1()))
			{
				Set(window, "numericUpDown_Serial_No_Cal", 1234);
				Set(window, "numericUpDown_m", 452);
				Set(window, "numericUpDown_c", 300);
				Set(window, "numericUpDown_Max_I_F", 97);
				Set(window, "numericUpDown_Ioffset_Cal", 256);
				Set(window, "numericUpDown_Therm", 45);
				Set(window, "numeric_Bridge", 43);
				foreach (string button in new[] { "button_Save_Serial_No", "button_Save_M_C", "button_Max_I_F",
					"button_Set_Therm", "button_Save_Dflt_Therm", "button_Set_Exg_Bridge", "button_Save_Dflt_Bridge" })
					Click(window, button);
				// Values go high byte first: serial 1234 becomes 0x04, 0xD2; in 0xA0, m (452:
				// 0x01, 0xC4) comes before c (300: 0x01, 0x2C). The thermistor value 45 is sent by
				// two buttons, each with its own command.
				Assert.Equal(new[] {
					new byte[] { 0x9F, 0x04, 0xD2 },
					new byte[] { 0xA0, 0x01, 0xC4, 0x01, 0x2C },
					new byte[] { 0xA1, 97, 0x01, 0x00 },
					new byte[] { 0x96, 45 },
					new byte[] { 0x97, 45 },
					new byte[] { 0x9B, 43 },
					new byte[] { 0x9C, 43 } }, controller.Received);
				Assert.Equal("Connected", Text(window, "lblDeviceState"));
			}
		}

		[Fact]
		public void SaveAbcAndSrqSendTheirPackets()
		{
			using (FakeController controller = new FakeController())
			using (Form window = Shown(new Temp_Calibration()))
			{
				Set(window, "numericUpDown_A", 1000);
				Set(window, "numericUpDown_B", -512);
				Set(window, "numericUpDown_C", 4681);
				Set(window, "numericUpDown_S", 2092);
				Set(window, "numericUpDown_R", 4250);
				Set(window, "numericUpDown_Q", 1238);
				Click(window, "Save_ABC");
				Click(window, "button_Save_S_R");
				// A's 1000 becomes 0x03, 0xE8; B's -512 goes out in two's complement as 0xFE,
				// 0x00; C's 4681 becomes 0x12, 0x49.
				Assert.Equal(new[] {
					new byte[] { 0xA3, 0x03, 0xE8, 0xFE, 0x00, 0x12, 0x49 },
					new byte[] { 0xA4, 0x08, 0x2C, 0x10, 0x9A, 0x04, 0xD6 } }, controller.Received);
			}
		}

		[Fact]
		public void NoAnswerChangesNothingButTheState()
		{
			// Nothing listens on the port of a fake that was just stopped.
			new FakeController().Dispose();
			// PIC.Address still names the stopped fake's port, so each connection is refused and
			// both windows report Disconnected.
			using (Form setUp = Shown(new Calibration1()))
			using (Form tempCal = Shown(new Temp_Calibration()))
			{
				Click(setUp, "button_Read_PIC_Values");
				Assert.Equal("Disconnected", Text(setUp, "lblDeviceState"));
				Click(tempCal, "buttonRead");
				Assert.Equal("Disconnected", Text(tempCal, "lblDeviceState"));
				// A failed read leaves label_Error2 showing something other than "-"; the good
				// read further down sets it back to "-".
				Assert.NotEqual("-", Text(tempCal, "label_Error2"));

				// A reply cut short counts as no answer, and leaves the boxes alone.
				using (new FakeController(1, 2))
					Click(setUp, "button_Read_PIC_Values");
				Assert.Equal("Disconnected", Text(setUp, "lblDeviceState"));
				// The serial box keeps its first text, since a short reply writes no fields.
				Assert.Equal("Unknown", Text(setUp, "Serial_Value"));

				using (new FakeController(Settings))
					Click(tempCal, "buttonRead");
				Assert.Equal("-", Text(tempCal, "label_Error2"));
			}
		}

		[Fact]
		public void MainWindowShowsTheSameWindowAgain()
		{
			using (Form main = Shown(Program.MainWindow()))
			{
				Button setUpButton = main.Controls.OfType<Button>().Single(b => b.Text == "Set Up && Calibration");
				setUpButton.PerformClick();
				// The calibration window is found among the open forms because MainWindow keeps no
				// reference to it.
				Calibration1 setUp = Application.OpenForms.OfType<Calibration1>().Single(f => f.Visible);
				Set(setUp, "numericUpDown_m", 500);
				// Return only hides the window, so the next click shows the same instance, still
				// holding the 500 set before.
				Click(setUp, "button_Return");
				Assert.False(setUp.Visible);
				setUpButton.PerformClick();
				Assert.True(setUp.Visible);
				Assert.Equal(500, Get<NumericUpDown>(setUp, "numericUpDown_m").Value);
			}
		}
	}
}
