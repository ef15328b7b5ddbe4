namespace RD002
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.m_OpenReaderBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.m_PortID = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_txtHcomm = new System.Windows.Forms.TextBox();
            this.m_CloseReaderBtn = new System.Windows.Forms.Button();
            this.m_ReadRFIDBtn = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.m_txtRFID = new System.Windows.Forms.TextBox();
            this.m_SetCardBtn = new System.Windows.Forms.Button();
            this.m_ClearCardBtn = new System.Windows.Forms.Button();
            this.m_GetHandId = new System.Windows.Forms.Button();
            this.m_txtHandId = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.m_DoorId = new System.Windows.Forms.ComboBox();
            this.m_SetHandIdBtn = new System.Windows.Forms.Button();
            this.m_ManagerCard = new System.Windows.Forms.Button();
            this.m_CardType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.m_txtCustomer = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.m_GetType = new System.Windows.Forms.Button();
            this.m_SetRTCBtn = new System.Windows.Forms.Button();
            this.m_GetRTCBtn = new System.Windows.Forms.Button();
            this.m_txtRTC = new System.Windows.Forms.TextBox();
            this.m_txtStatus = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.OKBtn = new System.Windows.Forms.Button();
            this.ClearBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_OpenReaderBtn
            // 
            this.m_OpenReaderBtn.Location = new System.Drawing.Point(12, 12);
            this.m_OpenReaderBtn.Name = "m_OpenReaderBtn";
            this.m_OpenReaderBtn.Size = new System.Drawing.Size(99, 46);
            this.m_OpenReaderBtn.TabIndex = 0;
            this.m_OpenReaderBtn.Text = "Open Reader";
            this.m_OpenReaderBtn.UseVisualStyleBackColor = true;
            this.m_OpenReaderBtn.Click += new System.EventHandler(this.m_OpenReaderBtn_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(124, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "读卡器串口号";
            // 
            // m_PortID
            // 
            this.m_PortID.FormattingEnabled = true;
            this.m_PortID.Location = new System.Drawing.Point(218, 11);
            this.m_PortID.Name = "m_PortID";
            this.m_PortID.Size = new System.Drawing.Size(97, 20);
            this.m_PortID.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(117, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 22);
            this.label2.TabIndex = 3;
            this.label2.Text = "Open打开的句柄";
            // 
            // m_txtHcomm
            // 
            this.m_txtHcomm.Enabled = false;
            this.m_txtHcomm.Location = new System.Drawing.Point(218, 38);
            this.m_txtHcomm.Name = "m_txtHcomm";
            this.m_txtHcomm.Size = new System.Drawing.Size(97, 21);
            this.m_txtHcomm.TabIndex = 4;
            // 
            // m_CloseReaderBtn
            // 
            this.m_CloseReaderBtn.Location = new System.Drawing.Point(329, 13);
            this.m_CloseReaderBtn.Name = "m_CloseReaderBtn";
            this.m_CloseReaderBtn.Size = new System.Drawing.Size(93, 45);
            this.m_CloseReaderBtn.TabIndex = 5;
            this.m_CloseReaderBtn.Text = "Close Reader";
            this.m_CloseReaderBtn.UseVisualStyleBackColor = true;
            this.m_CloseReaderBtn.Click += new System.EventHandler(this.m_CloseReaderBtn_Click);
            // 
            // m_ReadRFIDBtn
            // 
            this.m_ReadRFIDBtn.Location = new System.Drawing.Point(13, 76);
            this.m_ReadRFIDBtn.Name = "m_ReadRFIDBtn";
            this.m_ReadRFIDBtn.Size = new System.Drawing.Size(98, 32);
            this.m_ReadRFIDBtn.TabIndex = 6;
            this.m_ReadRFIDBtn.Text = "读RFID号码";
            this.m_ReadRFIDBtn.UseVisualStyleBackColor = true;
            this.m_ReadRFIDBtn.Click += new System.EventHandler(this.m_ReadRFIDBtn_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(137, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "手牌RFID:";
            // 
            // m_txtRFID
            // 
            this.m_txtRFID.Location = new System.Drawing.Point(117, 87);
            this.m_txtRFID.MaxLength = 8;
            this.m_txtRFID.Name = "m_txtRFID";
            this.m_txtRFID.Size = new System.Drawing.Size(100, 21);
            this.m_txtRFID.TabIndex = 8;
            this.m_txtRFID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtRFID_KeyPress);
            // 
            // m_SetCardBtn
            // 
            this.m_SetCardBtn.Location = new System.Drawing.Point(224, 76);
            this.m_SetCardBtn.Name = "m_SetCardBtn";
            this.m_SetCardBtn.Size = new System.Drawing.Size(91, 32);
            this.m_SetCardBtn.TabIndex = 9;
            this.m_SetCardBtn.Text = "发卡操作";
            this.m_SetCardBtn.UseVisualStyleBackColor = true;
            this.m_SetCardBtn.Click += new System.EventHandler(this.m_SetCardBtn_Click);
            // 
            // m_ClearCardBtn
            // 
            this.m_ClearCardBtn.Location = new System.Drawing.Point(329, 76);
            this.m_ClearCardBtn.Name = "m_ClearCardBtn";
            this.m_ClearCardBtn.Size = new System.Drawing.Size(93, 32);
            this.m_ClearCardBtn.TabIndex = 10;
            this.m_ClearCardBtn.Text = "销卡操作";
            this.m_ClearCardBtn.UseVisualStyleBackColor = true;
            this.m_ClearCardBtn.Click += new System.EventHandler(this.m_ClearCardBtn_Click);
            // 
            // m_GetHandId
            // 
            this.m_GetHandId.Location = new System.Drawing.Point(13, 124);
            this.m_GetHandId.Name = "m_GetHandId";
            this.m_GetHandId.Size = new System.Drawing.Size(98, 32);
            this.m_GetHandId.TabIndex = 11;
            this.m_GetHandId.Text = "读手牌码";
            this.m_GetHandId.UseVisualStyleBackColor = true;
            this.m_GetHandId.Click += new System.EventHandler(this.m_GetHandId_Click);
            // 
            // m_txtHandId
            // 
            this.m_txtHandId.Location = new System.Drawing.Point(117, 132);
            this.m_txtHandId.MaxLength = 4;
            this.m_txtHandId.Name = "m_txtHandId";
            this.m_txtHandId.Size = new System.Drawing.Size(100, 21);
            this.m_txtHandId.TabIndex = 13;
            this.m_txtHandId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtHandId_KeyPress);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(118, 118);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "手牌号0000-FFFF";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(229, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "门禁通道限制";
            // 
            // m_DoorId
            // 
            this.m_DoorId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_DoorId.FormattingEnabled = true;
            this.m_DoorId.Location = new System.Drawing.Point(224, 132);
            this.m_DoorId.Name = "m_DoorId";
            this.m_DoorId.Size = new System.Drawing.Size(97, 20);
            this.m_DoorId.TabIndex = 15;
            // 
            // m_SetHandIdBtn
            // 
            this.m_SetHandIdBtn.Location = new System.Drawing.Point(329, 124);
            this.m_SetHandIdBtn.Name = "m_SetHandIdBtn";
            this.m_SetHandIdBtn.Size = new System.Drawing.Size(93, 31);
            this.m_SetHandIdBtn.TabIndex = 16;
            this.m_SetHandIdBtn.Text = "写手牌码";
            this.m_SetHandIdBtn.UseVisualStyleBackColor = true;
            this.m_SetHandIdBtn.Click += new System.EventHandler(this.m_SetHandIdBtn_Click);
            // 
            // m_ManagerCard
            // 
            this.m_ManagerCard.Location = new System.Drawing.Point(328, 169);
            this.m_ManagerCard.Name = "m_ManagerCard";
            this.m_ManagerCard.Size = new System.Drawing.Size(93, 31);
            this.m_ManagerCard.TabIndex = 22;
            this.m_ManagerCard.Text = "发经理卡";
            this.m_ManagerCard.UseVisualStyleBackColor = true;
            this.m_ManagerCard.Click += new System.EventHandler(this.m_ManagerCard_Click);
            // 
            // m_CardType
            // 
            this.m_CardType.FormattingEnabled = true;
            this.m_CardType.Location = new System.Drawing.Point(223, 177);
            this.m_CardType.Name = "m_CardType";
            this.m_CardType.Size = new System.Drawing.Size(97, 20);
            this.m_CardType.TabIndex = 21;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(228, 163);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 13);
            this.label6.TabIndex = 20;
            this.label6.Text = "卡类型";
            // 
            // m_txtCustomer
            // 
            this.m_txtCustomer.Enabled = false;
            this.m_txtCustomer.Location = new System.Drawing.Point(116, 177);
            this.m_txtCustomer.Name = "m_txtCustomer";
            this.m_txtCustomer.Size = new System.Drawing.Size(100, 21);
            this.m_txtCustomer.TabIndex = 19;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(141, 163);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(62, 13);
            this.label7.TabIndex = 18;
            this.label7.Text = "客户码";
            // 
            // m_GetType
            // 
            this.m_GetType.Location = new System.Drawing.Point(12, 169);
            this.m_GetType.Name = "m_GetType";
            this.m_GetType.Size = new System.Drawing.Size(98, 32);
            this.m_GetType.TabIndex = 17;
            this.m_GetType.Text = "读类型码";
            this.m_GetType.UseVisualStyleBackColor = true;
            this.m_GetType.Click += new System.EventHandler(this.m_GetType_Click);
            // 
            // m_SetRTCBtn
            // 
            this.m_SetRTCBtn.Location = new System.Drawing.Point(328, 209);
            this.m_SetRTCBtn.Name = "m_SetRTCBtn";
            this.m_SetRTCBtn.Size = new System.Drawing.Size(93, 31);
            this.m_SetRTCBtn.TabIndex = 24;
            this.m_SetRTCBtn.Text = "更新读卡器时间";
            this.m_SetRTCBtn.UseVisualStyleBackColor = true;
            this.m_SetRTCBtn.Click += new System.EventHandler(this.m_SetRTCBtn_Click);
            // 
            // m_GetRTCBtn
            // 
            this.m_GetRTCBtn.Location = new System.Drawing.Point(12, 209);
            this.m_GetRTCBtn.Name = "m_GetRTCBtn";
            this.m_GetRTCBtn.Size = new System.Drawing.Size(98, 32);
            this.m_GetRTCBtn.TabIndex = 23;
            this.m_GetRTCBtn.Text = "获取读卡器时间";
            this.m_GetRTCBtn.UseVisualStyleBackColor = true;
            this.m_GetRTCBtn.Click += new System.EventHandler(this.m_GetRTCBtn_Click);
            // 
            // m_txtRTC
            // 
            this.m_txtRTC.Location = new System.Drawing.Point(117, 214);
            this.m_txtRTC.Name = "m_txtRTC";
            this.m_txtRTC.Size = new System.Drawing.Size(203, 21);
            this.m_txtRTC.TabIndex = 25;
            // 
            // m_txtStatus
            // 
            this.m_txtStatus.Location = new System.Drawing.Point(27, 248);
            this.m_txtStatus.Name = "m_txtStatus";
            this.m_txtStatus.Size = new System.Drawing.Size(381, 21);
            this.m_txtStatus.TabIndex = 26;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(27, 282);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(372, 66);
            this.label8.TabIndex = 27;
            this.label8.Text = "  先选择读卡器串口号，通过硬件设备管理器可以看到，如果串口号\r\n 有效，Open Reader操作将返回大于0的句柄号\r\n\r\n   执行发卡操作前，先读取RDID号，通过数据库检索判断是否为可用\r\n状态，如果是可用，将读到的RFID号发送到读卡器进行配对发卡";
            // 
            // OKBtn
            // 
            this.OKBtn.Location = new System.Drawing.Point(76, 351);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(75, 23);
            this.OKBtn.TabIndex = 28;
            this.OKBtn.Text = "确定";
            this.OKBtn.UseVisualStyleBackColor = true;
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // ClearBtn
            // 
            this.ClearBtn.Location = new System.Drawing.Point(260, 351);
            this.ClearBtn.Name = "ClearBtn";
            this.ClearBtn.Size = new System.Drawing.Size(75, 23);
            this.ClearBtn.TabIndex = 29;
            this.ClearBtn.Text = "取消";
            this.ClearBtn.UseVisualStyleBackColor = true;
            this.ClearBtn.Click += new System.EventHandler(this.ClearBtn_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(438, 383);
            this.Controls.Add(this.ClearBtn);
            this.Controls.Add(this.OKBtn);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.m_txtStatus);
            this.Controls.Add(this.m_txtRTC);
            this.Controls.Add(this.m_SetRTCBtn);
            this.Controls.Add(this.m_GetRTCBtn);
            this.Controls.Add(this.m_ManagerCard);
            this.Controls.Add(this.m_CardType);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.m_txtCustomer);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.m_GetType);
            this.Controls.Add(this.m_SetHandIdBtn);
            this.Controls.Add(this.m_DoorId);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.m_txtHandId);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.m_GetHandId);
            this.Controls.Add(this.m_ClearCardBtn);
            this.Controls.Add(this.m_SetCardBtn);
            this.Controls.Add(this.m_txtRFID);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.m_ReadRFIDBtn);
            this.Controls.Add(this.m_CloseReaderBtn);
            this.Controls.Add(this.m_txtHcomm);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_PortID);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_OpenReaderBtn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "RF002发卡器C#演示";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button m_OpenReaderBtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox m_PortID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox m_txtHcomm;
        private System.Windows.Forms.Button m_CloseReaderBtn;
        private System.Windows.Forms.Button m_ReadRFIDBtn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox m_txtRFID;
        private System.Windows.Forms.Button m_SetCardBtn;
        private System.Windows.Forms.Button m_ClearCardBtn;
        private System.Windows.Forms.Button m_GetHandId;
        private System.Windows.Forms.TextBox m_txtHandId;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox m_DoorId;
        private System.Windows.Forms.Button m_SetHandIdBtn;
        private System.Windows.Forms.Button m_ManagerCard;
        private System.Windows.Forms.ComboBox m_CardType;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox m_txtCustomer;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button m_GetType;
        private System.Windows.Forms.Button m_SetRTCBtn;
        private System.Windows.Forms.Button m_GetRTCBtn;
        private System.Windows.Forms.TextBox m_txtRTC;
        private System.Windows.Forms.TextBox m_txtStatus;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.Button ClearBtn;
    }
}
