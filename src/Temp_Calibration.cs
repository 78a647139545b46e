/*
 * Dialog for reading and writing a controller's temperature calibration values, with every
 * transfer going through Exchange, which also updates the connection and error labels. Display
 * Data sends 0xA2 and unpacks a 30-byte reply into the stored-value labels and the ADC box. The
 * two save buttons each split three box values into high and low bytes and send them with 0xA3 or
 * 0xA4. Return only hides the form, so the same instance and its entered values stay in place
 * between showings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TEC_Control
{
    public partial class Temp_Calibration : System.Windows.Forms.Form
    {
        int loadFileCheck = 0;
        /// <summary>
        /// Set to 1 by Read_Temp_Cal_Data, and only after a reply has been unpacked.
        /// </summary>
        int displayDataCheck = 0;
        /// <summary>
        /// Byte halves of the last S, R and Q sent by Click_Save_SRtemp.
        /// </summary>
        int sMSB, sLSB, rMSB, rLSB, qMSB, qLSB;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_Q;
        private System.Windows.Forms.NumericUpDown numericUpDown_Q;
        private System.Windows.Forms.Button button_Return;
        private System.Windows.Forms.GroupBox groupBox_Temp_Cal;
        private System.Windows.Forms.Label label_R;
        private System.Windows.Forms.Label label_S;
        private System.Windows.Forms.Label label_C;
        private System.Windows.Forms.Label label_B;
        private System.Windows.Forms.Label label_A;
        private System.Windows.Forms.Button button_Save_S_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_S;
        private System.Windows.Forms.NumericUpDown numericUpDown_ADC_Temp;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.NumericUpDown numericUpDown_A;
        private System.Windows.Forms.NumericUpDown numericUpDown_B;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.NumericUpDown numericUpDown_C;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button Save_ABC;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label Serial_Value;
        private System.Windows.Forms.Label label_Serial;
        private System.Windows.Forms.Label label_Model;
        private System.Windows.Forms.Label lblDeviceState;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.Label label_Error2;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Builds the controls, then sets both flags to 0.
        /// </summary>
        public Temp_Calibration()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            loadFileCheck = 0;
            displayDataCheck = 0;
        }

        /// <summary>
        /// Designer layout. B and C have minimums whose int array has the sign bit set in the last
        /// element, which makes them -10000, so only those two boxes can hold negatives. The other
        /// boxes keep the NumericUpDown default minimum of 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_Return = new System.Windows.Forms.Button();
            this.groupBox_Temp_Cal = new System.Windows.Forms.GroupBox();
            this.numericUpDown_Q = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label_Q = new System.Windows.Forms.Label();
            this.label_R = new System.Windows.Forms.Label();
            this.label_S = new System.Windows.Forms.Label();
            this.label_C = new System.Windows.Forms.Label();
            this.label_B = new System.Windows.Forms.Label();
            this.label_A = new System.Windows.Forms.Label();
            this.button_Save_S_R = new System.Windows.Forms.Button();
            this.numericUpDown_R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_S = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ADC_Temp = new System.Windows.Forms.NumericUpDown();
            this.label24 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.numericUpDown_A = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_B = new System.Windows.Forms.NumericUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.numericUpDown_C = new System.Windows.Forms.NumericUpDown();
            this.label32 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.Save_ABC = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Serial_Value = new System.Windows.Forms.Label();
            this.label_Serial = new System.Windows.Forms.Label();
            this.label_Model = new System.Windows.Forms.Label();
            this.lblDeviceState = new System.Windows.Forms.Label();
            this.buttonRead = new System.Windows.Forms.Button();
            this.label_Error2 = new System.Windows.Forms.Label();
            this.groupBox_Temp_Cal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Q)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_S)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ADC_Temp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_A)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_C)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout(); 
           // 
            // button_Return
            // 
            this.button_Return.Location = new System.Drawing.Point(148, 429);
            this.button_Return.Name = "button_Return";
            this.button_Return.Size = new System.Drawing.Size(84, 37);
            this.button_Return.TabIndex = 0;
            this.button_Return.Text = "Return"; 
            this.button_Return.UseVisualStyleBackColor = true;
            this.button_Return.Click += new System.EventHandler(this.Temp_Return_Click); 
           // 
            // groupBox_Temp_Cal
            // 
            this.groupBox_Temp_Cal.Controls.Add(this.numericUpDown_Q);
            this.groupBox_Temp_Cal.Controls.Add(this.label1);
            this.groupBox_Temp_Cal.Controls.Add(this.label_Q);
            this.groupBox_Temp_Cal.Controls.Add(this.label_R);
            this.groupBox_Temp_Cal.Controls.Add(this.label_S);
            this.groupBox_Temp_Cal.Controls.Add(this.label_C);
            this.groupBox_Temp_Cal.Controls.Add(this.label_B);
            this.groupBox_Temp_Cal.Controls.Add(this.label_A);
            this.groupBox_Temp_Cal.Controls.Add(this.button_Save_S_R);
            this.groupBox_Temp_Cal.Controls.Add(this.numericUpDown_R);
            this.groupBox_Temp_Cal.Controls.Add(this.numericUpDown_S);
            this.groupBox_Temp_Cal.Controls.Add(this.numericUpDown_ADC_Temp);
            this.groupBox_Temp_Cal.Controls.Add(this.label24);
            this.groupBox_Temp_Cal.Controls.Add(this.label28);
            this.groupBox_Temp_Cal.Controls.Add(this.label27);
            this.groupBox_Temp_Cal.Controls.Add(this.numericUpDown_A);
            this.groupBox_Temp_Cal.Controls.Add(this.numericUpDown_B);
            this.groupBox_Temp_Cal.Controls.Add(this.label25);
            this.groupBox_Temp_Cal.Controls.Add(this.label35);
            this.groupBox_Temp_Cal.Controls.Add(this.label26);
            this.groupBox_Temp_Cal.Controls.Add(this.label33);
            this.groupBox_Temp_Cal.Controls.Add(this.numericUpDown_C);
            this.groupBox_Temp_Cal.Controls.Add(this.label32);
            this.groupBox_Temp_Cal.Controls.Add(this.label29);
            this.groupBox_Temp_Cal.Controls.Add(this.Save_ABC);
            this.groupBox_Temp_Cal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_Temp_Cal.Location = new System.Drawing.Point(10, 113);
            this.groupBox_Temp_Cal.Name = "groupBox_Temp_Cal";
            this.groupBox_Temp_Cal.Size = new System.Drawing.Size(236, 310);
            this.groupBox_Temp_Cal.TabIndex = 62;
            this.groupBox_Temp_Cal.TabStop = false;
            this.groupBox_Temp_Cal.Text = "Temperature Calibration";
            // 
            // numericUpDown_Q
            // 
            this.numericUpDown_Q.Location = new System.Drawing.Point(70, 246);
            this.numericUpDown_Q.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_Q.Name = "numericUpDown_Q";
            this.numericUpDown_Q.Size = new System.Drawing.Size(53, 20);
            this.numericUpDown_Q.TabIndex = 71;
            this.numericUpDown_Q.Value = new decimal(new int[] {
            1238,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 249);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 70;
            this.label1.Text = "Q*10^1";
            // 
            // label_Q
            // 
            this.label_Q.AutoSize = true;
            this.label_Q.Location = new System.Drawing.Point(154, 250);
            this.label_Q.Name = "label_Q";
            this.label_Q.Size = new System.Drawing.Size(51, 13);
            this.label_Q.TabIndex = 69;
            this.label_Q.Text = "unknown";
            // 
            // label_R
            // 
            this.label_R.AutoSize = true;
            this.label_R.Location = new System.Drawing.Point(154, 222);
            this.label_R.Name = "label_R";
            this.label_R.Size = new System.Drawing.Size(51, 13);
            this.label_R.TabIndex = 68;
            this.label_R.Text = "unknown";
            // 
            // label_S
            // 
            this.label_S.AutoSize = true;
            this.label_S.Location = new System.Drawing.Point(154, 196);
            this.label_S.Name = "label_S";
            this.label_S.Size = new System.Drawing.Size(51, 13);
            this.label_S.TabIndex = 67;
            this.label_S.Text = "unknown";
            // 
            // label_C
            // 
            this.label_C.AutoSize = true;
            this.label_C.Location = new System.Drawing.Point(154, 138);
            this.label_C.Name = "label_C";
            this.label_C.Size = new System.Drawing.Size(51, 13);
            this.label_C.TabIndex = 66;
            this.label_C.Text = "unknown";
            // 
            // label_B
            // 
            this.label_B.AutoSize = true;
            this.label_B.Location = new System.Drawing.Point(154, 112);
            this.label_B.Name = "label_B";
            this.label_B.Size = new System.Drawing.Size(51, 13);
            this.label_B.TabIndex = 65;
            this.label_B.Text = "unknown";
            // 
            // label_A
            // 
            this.label_A.AutoSize = true;
            this.label_A.Location = new System.Drawing.Point(154, 90);
            this.label_A.Name = "label_A";
            this.label_A.Size = new System.Drawing.Size(51, 13);
            this.label_A.TabIndex = 64;
            this.label_A.Text = "unknown";
            // 
            // button_Save_S_R
            // 
            this.button_Save_S_R.Location = new System.Drawing.Point(82, 272);
            this.button_Save_S_R.Name = "button_Save_S_R";
            this.button_Save_S_R.Size = new System.Drawing.Size(100, 23);
            this.button_Save_S_R.TabIndex = 63;
            this.button_Save_S_R.Text = "Save SRQ ";
            this.button_Save_S_R.UseVisualStyleBackColor = true;
            this.button_Save_S_R.Click += new System.EventHandler(this.Click_Save_SRtemp);
            // 
            // numericUpDown_R
            // 
            this.numericUpDown_R.Location = new System.Drawing.Point(70, 220);
            this.numericUpDown_R.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_R.Name = "numericUpDown_R";
            this.numericUpDown_R.Size = new System.Drawing.Size(53, 20);
            this.numericUpDown_R.TabIndex = 60;
            this.numericUpDown_R.Value = new decimal(new int[] {
            4250,
            0,
            0,
            0});
            // 
            // numericUpDown_S
            // 
            this.numericUpDown_S.Location = new System.Drawing.Point(70, 194);
            this.numericUpDown_S.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_S.Name = "numericUpDown_S";
            this.numericUpDown_S.Size = new System.Drawing.Size(53, 20);
            this.numericUpDown_S.TabIndex = 59;
            this.numericUpDown_S.Value = new decimal(new int[] {
            2092,
            0,
            0,
            0});
            // 
            // numericUpDown_ADC_Temp
            // 
            this.numericUpDown_ADC_Temp.BackColor = System.Drawing.SystemColors.Info;
            this.numericUpDown_ADC_Temp.Location = new System.Drawing.Point(125, 21);
            this.numericUpDown_ADC_Temp.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_ADC_Temp.Name = "numericUpDown_ADC_Temp";
            this.numericUpDown_ADC_Temp.Size = new System.Drawing.Size(70, 20);
            this.numericUpDown_ADC_Temp.TabIndex = 56;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(61, 23);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(59, 13);
            this.label24.TabIndex = 55;
            this.label24.Text = "ADC Temp";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(14, 223);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(43, 13);
            this.label28.TabIndex = 58;
            this.label28.Text = "R*10^3";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(14, 197);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(42, 13);
            this.label27.TabIndex = 57;
            this.label27.Text = "S*10^5";
            // 
            // numericUpDown_A
            // 
            this.numericUpDown_A.CausesValidation = false;
            this.numericUpDown_A.Location = new System.Drawing.Point(70, 86);
            this.numericUpDown_A.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_A.Name = "numericUpDown_A";
            this.numericUpDown_A.Size = new System.Drawing.Size(51, 20);
            this.numericUpDown_A.TabIndex = 34;
            this.numericUpDown_A.Value = new decimal(new int[] {
            232,
            0,
            0,
            0});
            // 
            // numericUpDown_B
            // 
            this.numericUpDown_B.Location = new System.Drawing.Point(70, 110);
            this.numericUpDown_B.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_B.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.numericUpDown_B.Name = "numericUpDown_B";
            this.numericUpDown_B.Size = new System.Drawing.Size(50, 20);
            this.numericUpDown_B.TabIndex = 35;
            this.numericUpDown_B.Value = new decimal(new int[] {
            512,
            0,
            0,
            0});
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(15, 88);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(42, 13);
            this.label25.TabIndex = 36;
            this.label25.Text = "A*10^7";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(61, 70);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(64, 13);
            this.label35.TabIndex = 54;
            this.label35.Text = "New Values";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(16, 112);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(42, 13);
            this.label26.TabIndex = 37;
            this.label26.Text = "B*10^4";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(149, 70);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(73, 13);
            this.label33.TabIndex = 52;
            this.label33.Text = "Stored Values";
            // 
            // numericUpDown_C
            // 
            this.numericUpDown_C.Location = new System.Drawing.Point(70, 136);
            this.numericUpDown_C.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.numericUpDown_C.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.numericUpDown_C.Name = "numericUpDown_C";
            this.numericUpDown_C.Size = new System.Drawing.Size(52, 20);
            this.numericUpDown_C.TabIndex = 40;
            this.numericUpDown_C.Value = new decimal(new int[] {
            4681,
            0,
            0,
            0});
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(159, 54);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(41, 13);
            this.label32.TabIndex = 51;
            this.label32.Text = "TTEC4";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(15, 138);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(42, 13);
            this.label29.TabIndex = 41;
            this.label29.Text = "C*10^2";
            // 
            // Save_ABC
            // 
            this.Save_ABC.Location = new System.Drawing.Point(82, 162);
            this.Save_ABC.Name = "Save_ABC";
            this.Save_ABC.Size = new System.Drawing.Size(100, 23);
            this.Save_ABC.TabIndex = 45;
            this.Save_ABC.Text = "Save ABC ";
            this.Save_ABC.UseVisualStyleBackColor = true;
            this.Save_ABC.Click += new System.EventHandler(this.Click_Save_ABCtemp);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Serial_Value);
            this.groupBox1.Controls.Add(this.label_Serial);
            this.groupBox1.Controls.Add(this.label_Model);
            this.groupBox1.Controls.Add(this.lblDeviceState);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(234, 58);
            this.groupBox1.TabIndex = 63;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Device State";
            // 
            // Serial_Value
            // 
            this.Serial_Value.AutoSize = true;
            this.Serial_Value.Location = new System.Drawing.Point(170, 30);
            this.Serial_Value.Name = "Serial_Value";
            this.Serial_Value.Size = new System.Drawing.Size(53, 13);
            this.Serial_Value.TabIndex = 3;
            this.Serial_Value.Text = "Unknown";
            // 
            // label_Serial
            // 
            this.label_Serial.AutoSize = true;
            this.label_Serial.Location = new System.Drawing.Point(120, 30);
            this.label_Serial.Name = "label_Serial";
            this.label_Serial.Size = new System.Drawing.Size(53, 13);
            this.label_Serial.TabIndex = 2;
            this.label_Serial.Text = "Serial No.";
            // 
            // label_Model
            // 
            this.label_Model.AutoSize = true;
            this.label_Model.Location = new System.Drawing.Point(120, 12);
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
            // buttonRead
            // 
            this.buttonRead.BackColor = System.Drawing.SystemColors.Info;
            this.buttonRead.Location = new System.Drawing.Point(27, 428);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(85, 38);
            this.buttonRead.TabIndex = 101;
            this.buttonRead.Text = "Display  Data";
            this.buttonRead.UseVisualStyleBackColor = false;
            this.buttonRead.Click += new System.EventHandler(this.Read_Temp_Cal_Data);
            // 
            // label_Error2
            // 
            this.label_Error2.AutoSize = true;
            this.label_Error2.Location = new System.Drawing.Point(44, 85);
            this.label_Error2.Name = "label_Error2";
            this.label_Error2.Size = new System.Drawing.Size(10, 13);
            this.label_Error2.TabIndex = 103;
            this.label_Error2.Text = "-";
            // 
            // Temp_Calibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(270, 479);
            this.ControlBox = false;
            this.Controls.Add(this.label_Error2);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox_Temp_Cal);
            this.Controls.Add(this.button_Return);
            this.Location = new System.Drawing.Point(500, 150);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Temp_Calibration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Temperature Calibration";
            this.groupBox_Temp_Cal.ResumeLayout(false);
            this.groupBox_Temp_Cal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Q)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_S)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ADC_Temp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_A)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_C)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// ControlBox is false, so this button is the form's own way to leave; hiding keeps the
        /// instance for the next showing.
        /// </summary>
        private void Temp_Return_Click(object sender, System.EventArgs e)
        {
            this.Visible = false;
        }

        /// <summary>
        /// Sends a packet to the controller and shows whether it answered; returns the reply, or
        /// null when it did not.
        /// </summary>
        private byte[] Exchange(int replyLength, params int[] packet)
        {
            byte[] reply = PIC.Send(replyLength, packet);
            lblDeviceState.Text = reply == null ? "Disconnected" : "Connected";
            label_Error2.Text = reply == null ? "No reply from the controller" : "-";
            return reply;
        }

        /// <summary>
        /// Display Data: 0xA2 returns the controller's settings; each value is shown as the
        /// scaled integer that its box holds.
        /// </summary>
        private void Read_Temp_Cal_Data(object sender, System.EventArgs e)
        {
            // Asks for a 30-byte reply, since the indexes below go up to r[29].
            byte[] r = Exchange(30, 0xA2);
            if (r == null)
                return;
            // Two-byte values come MSB first; A, B and C are signed.
            Serial_Value.Text = (r[0] << 8 | r[1]).ToString();
            label_Model.Text = "Model: " + r[2];
            // The short cast sign-extends the value: bytes 0xFF,0x38 give 0xFF38, which shows as
            // -200.
            label_A.Text = ((short)(r[16] << 8 | r[17])).ToString();
            label_B.Text = ((short)(r[18] << 8 | r[19])).ToString();
            label_C.Text = ((short)(r[20] << 8 | r[21])).ToString();
            label_S.Text = (r[22] << 8 | r[23]).ToString();
            label_R.Text = (r[24] << 8 | r[25]).ToString();
            label_Q.Text = (r[26] << 8 | r[27]).ToString();
            // The ADC reading goes into a box rather than a label, and uses the same MSB-first
            // order.
            numericUpDown_ADC_Temp.Value = r[28] << 8 | r[29];
            displayDataCheck = 1;
        }

        /// <summary>
        /// Saves A, B and C with 0xA3; a negative value goes as 16-bit two's complement.
        /// </summary>
        private void Click_Save_ABCtemp(object sender, System.EventArgs e)
        {
            int a = (int)numericUpDown_A.Value;
            int b = (int)numericUpDown_B.Value;
            int c = (int)numericUpDown_C.Value;
            // Shift and mask give the two's-complement bytes: b = -200 has b >> 8 = -1, so the
            // high byte is 0xFF, and b & 0xFF = 0x38. A reply length of 0 means only a null result
            // counts as no answer.
            Exchange(0, 0xA3, a >> 8 & 0xFF, a & 0xFF, b >> 8 & 0xFF, b & 0xFF, c >> 8 & 0xFF, c & 0xFF);
        }

        /// <summary>
        /// Saves S, R and Q with 0xA4.
        /// </summary>
        private void Click_Save_SRtemp(object sender, System.EventArgs e)
        {
            int s = (int)numericUpDown_S.Value;
            int r = (int)numericUpDown_R.Value;
            int q = (int)numericUpDown_Q.Value;
            // S, R and Q are never negative here, because their boxes have a minimum of 0. For
            // example, s = 2092 splits into sMSB 8 and sLSB 44, since 8 × 256 + 44 = 2092.
            sMSB = s >> 8;
            sLSB = s & 0xFF;
            rMSB = r >> 8;
            rLSB = r & 0xFF;
            qMSB = q >> 8;
            qLSB = q & 0xFF;
            Exchange(0, 0xA4, sMSB, sLSB, rMSB, rLSB, qMSB, qLSB);
        }
    }
}
