/*
 * Calibration form that reads values from its controls, packs each into a command byte plus data
 * bytes and passes them to PIC.Send through Exchange. Exchange also updates the connection label,
 * so every button refreshes it. Read PIC Values sends 0xA2, asks for a 30-byte reply and unpacks
 * the first 16 bytes into labels, text boxes and the ADCi box. Values wider than a byte are sent
 * and read high byte first. The Return button only hides the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TEC_Control
{
	/// <summary>
	/// Summary description for Calibration.
	/// </summary>
	public partial class Calibration1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblDeviceState;
		private System.Windows.Forms.Label Serial_Value;
		private System.Windows.Forms.Label label_Serial;
		private System.Windows.Forms.Label label_Model;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// The designer caps this at 10000, so Save_Serial_No_Click can split it into two bytes.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_Serial_No_Cal;
		private System.Windows.Forms.Button button_Save_Serial_No;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button button_Read_PIC_Values;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.NumericUpDown numericUpDown_Ioffset_Cal;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown numericUpDown_ADCi;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button button_Save_M_C;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown numericUpDown_c;
		private System.Windows.Forms.NumericUpDown numericUpDown_m;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button button_Return;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		/// <summary>
		/// The designer limits this to 1..254 because Save_MaxI_F_Click sends it as one unsplit
		/// byte.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_Max_I_F;
		private System.Windows.Forms.GroupBox groupBox_Max_I_F;
		private System.Windows.Forms.Button button_Max_I_F;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label_MaxI_F;
		private System.Windows.Forms.Label label_I_Offset;
		private System.Windows.Forms.Label label_Inter_c;
		private System.Windows.Forms.Label label_Slope_m;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.GroupBox groupBox_Thermistor;
		private System.Windows.Forms.Button button_Set_Exg_Bridge;
		private System.Windows.Forms.Button button_Set_Therm;
		private System.Windows.Forms.TextBox textBox_Dflt_Bridge;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label_Thermistor;
		private System.Windows.Forms.Button button_Save_Dflt_Therm;
		/// <summary>
		/// Sent as a single byte by both the 0x96 and 0x97 handlers, so the 0..128 range keeps it
		/// in one byte.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_Therm;
		private System.Windows.Forms.TextBox textBox_Dflt_Therm;
		private System.Windows.Forms.TextBox textBox_Exg_Therm;
		private System.Windows.Forms.Button button_Save_Dflt_Bridge;
		private System.Windows.Forms.TextBox textBox_Exg_Bridge;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.NumericUpDown numeric_Bridge;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Calibration1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never creates components, so it stays null and only the null
			// check stands between this path and a NullReferenceException.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.Serial_Value = new System.Windows.Forms.Label();
			this.label_Serial = new System.Windows.Forms.Label();
			this.label_Model = new System.Windows.Forms.Label();
			this.lblDeviceState = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDown_Serial_No_Cal = new System.Windows.Forms.NumericUpDown();
			this.button_Save_Serial_No = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.button_Read_PIC_Values = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label_Inter_c = new System.Windows.Forms.Label();
			this.label_Slope_m = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.numericUpDown_ADCi = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.button_Save_M_C = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.numericUpDown_c = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_m = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label_I_Offset = new System.Windows.Forms.Label();
			this.numericUpDown_Ioffset_Cal = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.button_Return = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.numericUpDown_Max_I_F = new System.Windows.Forms.NumericUpDown();
			this.groupBox_Max_I_F = new System.Windows.Forms.GroupBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label_MaxI_F = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.button_Max_I_F = new System.Windows.Forms.Button();
			this.groupBox_Thermistor = new System.Windows.Forms.GroupBox();
			this.button_Set_Exg_Bridge = new System.Windows.Forms.Button();
			this.button_Set_Therm = new System.Windows.Forms.Button();
			this.textBox_Dflt_Bridge = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label_Thermistor = new System.Windows.Forms.Label();
			this.button_Save_Dflt_Therm = new System.Windows.Forms.Button();
			this.numericUpDown_Therm = new System.Windows.Forms.NumericUpDown();
			this.textBox_Dflt_Therm = new System.Windows.Forms.TextBox();
			this.textBox_Exg_Therm = new System.Windows.Forms.TextBox();
			this.button_Save_Dflt_Bridge = new System.Windows.Forms.Button();
			this.textBox_Exg_Bridge = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.numeric_Bridge = new System.Windows.Forms.NumericUpDown();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Serial_No_Cal)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ADCi)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_c)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_m)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Ioffset_Cal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Max_I_F)).BeginInit();
			this.groupBox_Max_I_F.SuspendLayout();
			this.groupBox_Thermistor.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Therm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numeric_Bridge)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.Serial_Value);
			this.groupBox1.Controls.Add(this.label_Serial);
			this.groupBox1.Controls.Add(this.label_Model);
			this.groupBox1.Controls.Add(this.lblDeviceState);
			this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBox1.Location = new System.Drawing.Point(12, 23);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(348, 48);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Device State";
			// 
			// Serial_Value
			// 
			this.Serial_Value.AutoSize = true;
			this.Serial_Value.Location = new System.Drawing.Point(233, 30);
			this.Serial_Value.Name = "Serial_Value";
			this.Serial_Value.Size = new System.Drawing.Size(53, 13);
			this.Serial_Value.TabIndex = 3;
			this.Serial_Value.Text = "Unknown";
			// 
			// label_Serial
			// 
			this.label_Serial.AutoSize = true;
			this.label_Serial.Location = new System.Drawing.Point(174, 31);
			this.label_Serial.Name = "label_Serial";
			this.label_Serial.Size = new System.Drawing.Size(53, 13);
			this.label_Serial.TabIndex = 2;
			this.label_Serial.Text = "Serial No.";
			// 
			// label_Model
			// 
			this.label_Model.AutoSize = true;
			this.label_Model.Location = new System.Drawing.Point(171, 10);
			this.label_Model.Name = "label_Model";
			this.label_Model.Size = new System.Drawing.Size(88, 13);
			this.label_Model.TabIndex = 1;
			this.label_Model.Text = "Model: Unknown";
			// 
			// lblDeviceState
			// 
			this.lblDeviceState.AutoSize = true;
			this.lblDeviceState.Location = new System.Drawing.Point(14, 30);
			this.lblDeviceState.Name = "lblDeviceState";
			this.lblDeviceState.Size = new System.Drawing.Size(73, 13);
			this.lblDeviceState.TabIndex = 0;
			this.lblDeviceState.Text = "Disconnected";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(4, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Serial No.";
			// 
			// numericUpDown_Serial_No_Cal
			// 
			this.numericUpDown_Serial_No_Cal.Location = new System.Drawing.Point(63, 21);
			this.numericUpDown_Serial_No_Cal.Maximum = new System.Decimal(new int[] {
																						10000,
																						0,
																						0,
																						0});
			this.numericUpDown_Serial_No_Cal.Name = "numericUpDown_Serial_No_Cal";
			this.numericUpDown_Serial_No_Cal.Size = new System.Drawing.Size(72, 20);
			this.numericUpDown_Serial_No_Cal.TabIndex = 2;
			// 
			// button_Save_Serial_No
			// 
			this.button_Save_Serial_No.Location = new System.Drawing.Point(156, 20);
			this.button_Save_Serial_No.Name = "button_Save_Serial_No";
			this.button_Save_Serial_No.Size = new System.Drawing.Size(80, 22);
			this.button_Save_Serial_No.TabIndex = 3;
			this.button_Save_Serial_No.Text = "Save 0x9F";
			this.button_Save_Serial_No.UseVisualStyleBackColor = true;
			this.button_Save_Serial_No.Click += new System.EventHandler(this.Save_Serial_No_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.button_Save_Serial_No);
			this.groupBox2.Controls.Add(this.numericUpDown_Serial_No_Cal);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Location = new System.Drawing.Point(12, 87);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(243, 49);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Set Serial Number";
			// 
			// button_Read_PIC_Values
			// 
			this.button_Read_PIC_Values.BackColor = System.Drawing.SystemColors.Info;
			this.button_Read_PIC_Values.Location = new System.Drawing.Point(283, 87);
			this.button_Read_PIC_Values.Name = "button_Read_PIC_Values";
			this.button_Read_PIC_Values.Size = new System.Drawing.Size(77, 53);
			this.button_Read_PIC_Values.TabIndex = 5;
			this.button_Read_PIC_Values.Text = "Read PIC Values";
			this.button_Read_PIC_Values.UseVisualStyleBackColor = false;
			this.button_Read_PIC_Values.Click += new System.EventHandler(this.Read_PIC_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label12);
			this.groupBox3.Controls.Add(this.label_Inter_c);
			this.groupBox3.Controls.Add(this.label_Slope_m);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.numericUpDown_ADCi);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.button_Save_M_C);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.numericUpDown_c);
			this.groupBox3.Controls.Add(this.numericUpDown_m);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Location = new System.Drawing.Point(12, 270);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(363, 146);
			this.groupBox3.TabIndex = 6;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Linear Fit Parameters for Current";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(87, 29);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(64, 13);
			this.label12.TabIndex = 19;
			this.label12.Text = "New Values";
			// 
			// label_Inter_c
			// 
			this.label_Inter_c.AutoSize = true;
			this.label_Inter_c.Location = new System.Drawing.Point(173, 73);
			this.label_Inter_c.Name = "label_Inter_c";
			this.label_Inter_c.Size = new System.Drawing.Size(51, 13);
			this.label_Inter_c.TabIndex = 18;
			this.label_Inter_c.Text = "unknown";
			// 
			// label_Slope_m
			// 
			this.label_Slope_m.AutoSize = true;
			this.label_Slope_m.Location = new System.Drawing.Point(173, 47);
			this.label_Slope_m.Name = "label_Slope_m";
			this.label_Slope_m.Size = new System.Drawing.Size(51, 13);
			this.label_Slope_m.TabIndex = 17;
			this.label_Slope_m.Text = "unknown";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(165, 108);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(191, 13);
			this.label8.TabIndex = 15;
			this.label8.Text = "Displays Value when Read PIC clicked";
			// 
			// numericUpDown_ADCi
			// 
			this.numericUpDown_ADCi.BackColor = System.Drawing.SystemColors.Info;
			this.numericUpDown_ADCi.Location = new System.Drawing.Point(87, 106);
			this.numericUpDown_ADCi.Maximum = new System.Decimal(new int[] {
																				65500,
																				0,
																				0,
																				0});
			this.numericUpDown_ADCi.Name = "numericUpDown_ADCi";
			this.numericUpDown_ADCi.Size = new System.Drawing.Size(64, 20);
			this.numericUpDown_ADCi.TabIndex = 9;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(26, 107);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(43, 17);
			this.label5.TabIndex = 8;
			this.label5.Text = "ADCi";
			// 
			// button_Save_M_C
			// 
			this.button_Save_M_C.Location = new System.Drawing.Point(241, 50);
			this.button_Save_M_C.Name = "button_Save_M_C";
			this.button_Save_M_C.Size = new System.Drawing.Size(71, 36);
			this.button_Save_M_C.TabIndex = 7;
			this.button_Save_M_C.Text = "Save  0xA0";
			this.button_Save_M_C.UseVisualStyleBackColor = true;
			this.button_Save_M_C.Click += new System.EventHandler(this.M_C_Save_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(168, 29);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(59, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "PIC Values";
			// 
			// numericUpDown_c
			// 
			this.numericUpDown_c.Location = new System.Drawing.Point(86, 71);
			this.numericUpDown_c.Maximum = new System.Decimal(new int[] {
																			1000,
																			0,
																			0,
																			0});
			this.numericUpDown_c.Name = "numericUpDown_c";
			this.numericUpDown_c.Size = new System.Drawing.Size(64, 20);
			this.numericUpDown_c.TabIndex = 3;
			this.numericUpDown_c.Value = new System.Decimal(new int[] {
																		  49,
																		  0,
																		  0,
																		  0});
			// 
			// numericUpDown_m
			// 
			this.numericUpDown_m.Location = new System.Drawing.Point(87, 45);
			this.numericUpDown_m.Maximum = new System.Decimal(new int[] {
																			1000,
																			0,
																			0,
																			0});
			this.numericUpDown_m.Name = "numericUpDown_m";
			this.numericUpDown_m.Size = new System.Drawing.Size(64, 20);
			this.numericUpDown_m.TabIndex = 2;
			this.numericUpDown_m.Value = new System.Decimal(new int[] {
																		  452,
																		  0,
																		  0,
																		  0});
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(19, 73);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(59, 13);
			this.label3.TabIndex = 1;
			this.label3.Text = "Inercept 'c'";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(19, 47);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(49, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Slope 'm'";
			// 
			// label_I_Offset
			// 
			this.label_I_Offset.AutoSize = true;
			this.label_I_Offset.Location = new System.Drawing.Point(177, 68);
			this.label_I_Offset.Name = "label_I_Offset";
			this.label_I_Offset.Size = new System.Drawing.Size(51, 13);
			this.label_I_Offset.TabIndex = 16;
			this.label_I_Offset.Text = "unknown";
			// 
			// numericUpDown_Ioffset_Cal
			// 
			this.numericUpDown_Ioffset_Cal.Location = new System.Drawing.Point(103, 66);
			this.numericUpDown_Ioffset_Cal.Maximum = new System.Decimal(new int[] {
																					  256,
																					  0,
																					  0,
																					  0});
			this.numericUpDown_Ioffset_Cal.Name = "numericUpDown_Ioffset_Cal";
			this.numericUpDown_Ioffset_Cal.Size = new System.Drawing.Size(47, 20);
			this.numericUpDown_Ioffset_Cal.TabIndex = 11;
			this.numericUpDown_Ioffset_Cal.Value = new System.Decimal(new int[] {
																					10,
																					0,
																					0,
																					0});
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(14, 70);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(72, 13);
			this.label6.TabIndex = 10;
			this.label6.Text = "Current Offset";
			// 
			// button_Return
			// 
			this.button_Return.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.button_Return.Location = new System.Drawing.Point(330, 555);
			this.button_Return.Name = "button_Return";
			this.button_Return.Size = new System.Drawing.Size(86, 36);
			this.button_Return.TabIndex = 7;
			this.button_Return.Text = "Return";
			this.button_Return.UseVisualStyleBackColor = false;
			this.button_Return.Click += new System.EventHandler(this.Return_Click);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 36);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(95, 13);
			this.label9.TabIndex = 8;
			this.label9.Text = "Max I Factor x 100";
			// 
			// numericUpDown_Max_I_F
			// 
			this.numericUpDown_Max_I_F.Location = new System.Drawing.Point(103, 34);
			this.numericUpDown_Max_I_F.Maximum = new System.Decimal(new int[] {
																				  254,
																				  0,
																				  0,
																				  0});
			this.numericUpDown_Max_I_F.Minimum = new System.Decimal(new int[] {
																				  1,
																				  0,
																				  0,
																				  0});
			this.numericUpDown_Max_I_F.Name = "numericUpDown_Max_I_F";
			this.numericUpDown_Max_I_F.Size = new System.Drawing.Size(48, 20);
			this.numericUpDown_Max_I_F.TabIndex = 9;
			this.numericUpDown_Max_I_F.Value = new System.Decimal(new int[] {
																				98,
																				0,
																				0,
																				0});
			// 
			// groupBox_Max_I_F
			// 
			this.groupBox_Max_I_F.Controls.Add(this.label11);
			this.groupBox_Max_I_F.Controls.Add(this.label_MaxI_F);
			this.groupBox_Max_I_F.Controls.Add(this.label10);
			this.groupBox_Max_I_F.Controls.Add(this.label_I_Offset);
			this.groupBox_Max_I_F.Controls.Add(this.button_Max_I_F);
			this.groupBox_Max_I_F.Controls.Add(this.numericUpDown_Max_I_F);
			this.groupBox_Max_I_F.Controls.Add(this.label9);
			this.groupBox_Max_I_F.Controls.Add(this.label6);
			this.groupBox_Max_I_F.Controls.Add(this.numericUpDown_Ioffset_Cal);
			this.groupBox_Max_I_F.Location = new System.Drawing.Point(12, 142);
			this.groupBox_Max_I_F.Name = "groupBox_Max_I_F";
			this.groupBox_Max_I_F.Size = new System.Drawing.Size(363, 108);
			this.groupBox_Max_I_F.TabIndex = 10;
			this.groupBox_Max_I_F.TabStop = false;
			this.groupBox_Max_I_F.Text = "Set Max I Factor";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(98, 16);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(59, 13);
			this.label11.TabIndex = 14;
			this.label11.Text = "New Value";
			// 
			// label_MaxI_F
			// 
			this.label_MaxI_F.AutoSize = true;
			this.label_MaxI_F.Location = new System.Drawing.Point(174, 39);
			this.label_MaxI_F.Name = "label_MaxI_F";
			this.label_MaxI_F.Size = new System.Drawing.Size(51, 13);
			this.label_MaxI_F.TabIndex = 13;
			this.label_MaxI_F.Text = "unknown";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(174, 16);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(54, 13);
			this.label10.TabIndex = 12;
			this.label10.Text = "PIC Value";
			// 
			// button_Max_I_F
			// 
			this.button_Max_I_F.Location = new System.Drawing.Point(245, 39);
			this.button_Max_I_F.Name = "button_Max_I_F";
			this.button_Max_I_F.Size = new System.Drawing.Size(67, 42);
			this.button_Max_I_F.TabIndex = 10;
			this.button_Max_I_F.Text = "Save 0xA1";
			this.button_Max_I_F.UseVisualStyleBackColor = true;
			this.button_Max_I_F.Click += new System.EventHandler(this.Save_MaxI_F_Click);
			// 
			// groupBox_Thermistor
			// 
			this.groupBox_Thermistor.Controls.Add(this.button_Set_Exg_Bridge);
			this.groupBox_Thermistor.Controls.Add(this.button_Set_Therm);
			this.groupBox_Thermistor.Controls.Add(this.textBox_Dflt_Bridge);
			this.groupBox_Thermistor.Controls.Add(this.label7);
			this.groupBox_Thermistor.Controls.Add(this.label_Thermistor);
			this.groupBox_Thermistor.Controls.Add(this.button_Save_Dflt_Therm);
			this.groupBox_Thermistor.Controls.Add(this.numericUpDown_Therm);
			this.groupBox_Thermistor.Controls.Add(this.textBox_Dflt_Therm);
			this.groupBox_Thermistor.Controls.Add(this.textBox_Exg_Therm);
			this.groupBox_Thermistor.Controls.Add(this.button_Save_Dflt_Bridge);
			this.groupBox_Thermistor.Controls.Add(this.textBox_Exg_Bridge);
			this.groupBox_Thermistor.Controls.Add(this.label13);
			this.groupBox_Thermistor.Controls.Add(this.label17);
			this.groupBox_Thermistor.Controls.Add(this.label14);
			this.groupBox_Thermistor.Controls.Add(this.label16);
			this.groupBox_Thermistor.Controls.Add(this.label20);
			this.groupBox_Thermistor.Controls.Add(this.numeric_Bridge);
			this.groupBox_Thermistor.Location = new System.Drawing.Point(19, 428);
			this.groupBox_Thermistor.Name = "groupBox_Thermistor";
			this.groupBox_Thermistor.Size = new System.Drawing.Size(305, 163);
			this.groupBox_Thermistor.TabIndex = 101;
			this.groupBox_Thermistor.TabStop = false;
			this.groupBox_Thermistor.Text = "Thermistor and Bridge Settings";
			// 
			// button_Set_Exg_Bridge
			// 
			this.button_Set_Exg_Bridge.Location = new System.Drawing.Point(138, 121);
			this.button_Set_Exg_Bridge.Name = "button_Set_Exg_Bridge";
			this.button_Set_Exg_Bridge.Size = new System.Drawing.Size(60, 24);
			this.button_Set_Exg_Bridge.TabIndex = 85;
			this.button_Set_Exg_Bridge.Text = "Set x9B";
			this.button_Set_Exg_Bridge.UseVisualStyleBackColor = true;
			this.button_Set_Exg_Bridge.Click += new System.EventHandler(this.Set_Exg_Bridge_Click);
			// 
			// button_Set_Therm
			// 
			this.button_Set_Therm.Location = new System.Drawing.Point(139, 65);
			this.button_Set_Therm.Name = "button_Set_Therm";
			this.button_Set_Therm.Size = new System.Drawing.Size(60, 24);
			this.button_Set_Therm.TabIndex = 88;
			this.button_Set_Therm.Text = "Set  x96";
			this.button_Set_Therm.UseVisualStyleBackColor = true;
			this.button_Set_Therm.Click += new System.EventHandler(this.Set_Exg_Therm_Click);
			// 
			// textBox_Dflt_Bridge
			// 
			this.textBox_Dflt_Bridge.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.textBox_Dflt_Bridge.Enabled = false;
			this.textBox_Dflt_Bridge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox_Dflt_Bridge.Location = new System.Drawing.Point(215, 98);
			this.textBox_Dflt_Bridge.Name = "textBox_Dflt_Bridge";
			this.textBox_Dflt_Bridge.Size = new System.Drawing.Size(60, 20);
			this.textBox_Dflt_Bridge.TabIndex = 93;
			this.textBox_Dflt_Bridge.Text = "0";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(9, 108);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(35, 13);
			this.label7.TabIndex = 96;
			this.label7.Text = "Offset";
			// 
			// label_Thermistor
			// 
			this.label_Thermistor.AutoSize = true;
			this.label_Thermistor.Location = new System.Drawing.Point(6, 39);
			this.label_Thermistor.Name = "label_Thermistor";
			this.label_Thermistor.Size = new System.Drawing.Size(62, 13);
			this.label_Thermistor.TabIndex = 86;
			this.label_Thermistor.Text = "Thermistor  ";
			// 
			// button_Save_Dflt_Therm
			// 
			this.button_Save_Dflt_Therm.Location = new System.Drawing.Point(213, 65);
			this.button_Save_Dflt_Therm.Name = "button_Save_Dflt_Therm";
			this.button_Save_Dflt_Therm.Size = new System.Drawing.Size(60, 24);
			this.button_Save_Dflt_Therm.TabIndex = 89;
			this.button_Save_Dflt_Therm.Text = "Save x97";
			this.button_Save_Dflt_Therm.UseVisualStyleBackColor = true;
			this.button_Save_Dflt_Therm.Click += new System.EventHandler(this.Save_Dflt_Therm_Click);
			// 
			// numericUpDown_Therm
			// 
			this.numericUpDown_Therm.Location = new System.Drawing.Point(66, 44);
			this.numericUpDown_Therm.Maximum = new System.Decimal(new int[] {
																				128,
																				0,
																				0,
																				0});
			this.numericUpDown_Therm.Name = "numericUpDown_Therm";
			this.numericUpDown_Therm.Size = new System.Drawing.Size(62, 20);
			this.numericUpDown_Therm.TabIndex = 87;
			this.numericUpDown_Therm.Value = new System.Decimal(new int[] {
																			  45,
																			  0,
																			  0,
																			  0});
			// 
			// textBox_Dflt_Therm
			// 
			this.textBox_Dflt_Therm.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.textBox_Dflt_Therm.Enabled = false;
			this.textBox_Dflt_Therm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox_Dflt_Therm.Location = new System.Drawing.Point(215, 44);
			this.textBox_Dflt_Therm.Name = "textBox_Dflt_Therm";
			this.textBox_Dflt_Therm.Size = new System.Drawing.Size(60, 20);
			this.textBox_Dflt_Therm.TabIndex = 90;
			this.textBox_Dflt_Therm.Text = "0";
			// 
			// textBox_Exg_Therm
			// 
			this.textBox_Exg_Therm.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.textBox_Exg_Therm.Enabled = false;
			this.textBox_Exg_Therm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox_Exg_Therm.Location = new System.Drawing.Point(140, 44);
			this.textBox_Exg_Therm.Name = "textBox_Exg_Therm";
			this.textBox_Exg_Therm.Size = new System.Drawing.Size(60, 20);
			this.textBox_Exg_Therm.TabIndex = 91;
			this.textBox_Exg_Therm.Text = "0";
			// 
			// button_Save_Dflt_Bridge
			// 
			this.button_Save_Dflt_Bridge.Location = new System.Drawing.Point(215, 121);
			this.button_Save_Dflt_Bridge.Name = "button_Save_Dflt_Bridge";
			this.button_Save_Dflt_Bridge.Size = new System.Drawing.Size(66, 24);
			this.button_Save_Dflt_Bridge.TabIndex = 92;
			this.button_Save_Dflt_Bridge.Text = "Save x9C";
			this.button_Save_Dflt_Bridge.UseVisualStyleBackColor = true;
			this.button_Save_Dflt_Bridge.Click += new System.EventHandler(this.Save_Dflt_Bridge_Click);
			// 
			// textBox_Exg_Bridge
			// 
			this.textBox_Exg_Bridge.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.textBox_Exg_Bridge.Enabled = false;
			this.textBox_Exg_Bridge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox_Exg_Bridge.Location = new System.Drawing.Point(140, 98);
			this.textBox_Exg_Bridge.Name = "textBox_Exg_Bridge";
			this.textBox_Exg_Bridge.Size = new System.Drawing.Size(60, 20);
			this.textBox_Exg_Bridge.TabIndex = 94;
			this.textBox_Exg_Bridge.Text = "0";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(210, 27);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(71, 13);
			this.label13.TabIndex = 95;
			this.label13.Text = "Default Value";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(6, 52);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(54, 13);
			this.label17.TabIndex = 98;
			this.label17.Text = "Sensitivity";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(6, 95);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(46, 13);
			this.label14.TabIndex = 83;
			this.label14.Text = " Bridge  ";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(136, 27);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(73, 13);
			this.label16.TabIndex = 97;
			this.label16.Text = "Existing Value";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(69, 27);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(59, 13);
			this.label20.TabIndex = 99;
			this.label20.Text = "New Value";
			// 
			// numeric_Bridge
			// 
			this.numeric_Bridge.Location = new System.Drawing.Point(66, 98);
			this.numeric_Bridge.Maximum = new System.Decimal(new int[] {
																		   128,
																		   0,
																		   0,
																		   0});
			this.numeric_Bridge.Name = "numeric_Bridge";
			this.numeric_Bridge.Size = new System.Drawing.Size(60, 20);
			this.numeric_Bridge.TabIndex = 84;
			this.numeric_Bridge.Value = new System.Decimal(new int[] {
																		 43,
																		 0,
																		 0,
																		 0});
			// 
			// Calibration1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(429, 600);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox_Thermistor);
			this.Controls.Add(this.groupBox_Max_I_F);
			this.Controls.Add(this.button_Return);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.button_Read_PIC_Values);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Location = new System.Drawing.Point(500, 150);
			this.Name = "Calibration1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Set Up & Calibration";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Serial_No_Cal)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ADCi)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_c)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_m)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Ioffset_Cal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Max_I_F)).EndInit();
			this.groupBox_Max_I_F.ResumeLayout(false);
			this.groupBox_Max_I_F.PerformLayout();
			this.groupBox_Thermistor.ResumeLayout(false);
			this.groupBox_Thermistor.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Therm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numeric_Bridge)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		/// <summary>
		/// Hiding rather than closing keeps this form object and the values last read into it for
		/// the next Show.
		/// </summary>
		private void Return_Click(object sender, System.EventArgs e)
		{
			this.Visible = false;	//hide form
		}

		/// <summary>
		/// Sends a packet to the controller and shows whether it answered; returns the reply,
		/// or null when it did not.
		/// </summary>
		private byte[] Exchange(int replyLength, params int[] packet)
		{
			// Write commands pass replyLength 0 and ignore the result, so only the label shows
			// whether they got through.
			byte[] reply = PIC.Send(replyLength, packet);
			lblDeviceState.Text = reply == null ? "Disconnected" : "Connected";
			return reply;
		}

		/// <summary>
		/// Read PIC Values: 0xA2 returns the 30 bytes of the controller's settings.
		/// </summary>
		private void Read_PIC_Click(object sender, System.EventArgs e)
		{
			// On a null reply the method returns early, and every display keeps whatever it showed
			// before.
			byte[] r = Exchange(30, 0xA2);
			if (r == null)
				return;
			// Two-byte values come MSB first.
			Serial_Value.Text = (r[0] << 8 | r[1]).ToString();
			// The model is the single byte r[2], shown unformatted after the prefix.
			label_Model.Text = "Model: " + r[2];
			label_MaxI_F.Text = r[3].ToString();
			label_I_Offset.Text = (r[4] << 8 | r[5]).ToString();
			label_Slope_m.Text = (r[6] << 8 | r[7]).ToString();
			label_Inter_c.Text = (r[8] << 8 | r[9]).ToString();
			// Example: r[10]=0x12 and r[11]=0x34 give 0x1234 = 4660. A combined value above the
			// box's Maximum of 65500 makes the Value setter throw ArgumentOutOfRangeException, and
			// the four text boxes after this line are then left unchanged.
			numericUpDown_ADCi.Value = r[10] << 8 | r[11];
			textBox_Exg_Therm.Text = r[12].ToString();
			textBox_Dflt_Therm.Text = r[13].ToString();
			textBox_Exg_Bridge.Text = r[14].ToString();
			textBox_Dflt_Bridge.Text = r[15].ToString();
		}

		private void Save_Serial_No_Click(object sender, System.EventArgs e)
		{
			int serial = (int)numericUpDown_Serial_No_Cal.Value;
			// Example: serial 1234 = 0x04D2 is sent as 0x9F, 0x04, 0xD2.
			Exchange(0, 0x9F, serial >> 8, serial & 0xFF);
		}

		private void M_C_Save_Click(object sender, System.EventArgs e)
		{
			int m = (int)numericUpDown_m.Value;
			int c = (int)numericUpDown_c.Value;
			// With the designer defaults m=452 and c=49, the packet is 0xA0, 0x01, 0xC4, 0x00,
			// 0x31.
			Exchange(0, 0xA0, m >> 8, m & 0xFF, c >> 8, c & 0xFF);
		}

		/// <summary>
		/// Saves the max I factor x 100 (one byte) and the current offset (two bytes).
		/// </summary>
		private void Save_MaxI_F_Click(object sender, System.EventArgs e)
		{
			int offset = (int)numericUpDown_Ioffset_Cal.Value;
			// Packet order is factor byte, offset high byte, offset low byte. The maximum offset
			// of 256 goes as 0x01, 0x00.
			Exchange(0, 0xA1, (int)numericUpDown_Max_I_F.Value, offset >> 8, offset & 0xFF);
		}

		private void Set_Exg_Therm_Click(object sender, System.EventArgs e)
		{
			// Sends the same thermistor value as Save_Dflt_Therm_Click, and only the command byte
			// differs (0x96 here, 0x97 there).
			Exchange(0, 0x96, (int)numericUpDown_Therm.Value);
		}

		private void Save_Dflt_Therm_Click(object sender, System.EventArgs e)
		{
			Exchange(0, 0x97, (int)numericUpDown_Therm.Value);
		}

		private void Set_Exg_Bridge_Click(object sender, System.EventArgs e)
		{
			// Pairs with Save_Dflt_Bridge_Click in the same way, using 0x9B here against 0x9C
			// there, with the same numeric_Bridge value.
			Exchange(0, 0x9B, (int)numeric_Bridge.Value);
		}

		private void Save_Dflt_Bridge_Click(object sender, System.EventArgs e)
		{
			Exchange(0, 0x9C, (int)numeric_Bridge.Value);
		}
	}
}
