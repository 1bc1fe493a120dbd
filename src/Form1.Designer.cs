namespace Melleno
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
            this.components = new System.ComponentModel.Container();
            this.Command1 = new System.Windows.Forms.Button();
            this.Command5 = new System.Windows.Forms.Button();
            this.Command6 = new System.Windows.Forms.Button();
            this.Command2 = new System.Windows.Forms.Button();
            this.Command10 = new System.Windows.Forms.Button();
            this.Command3 = new System.Windows.Forms.Button();
            this.Command15 = new System.Windows.Forms.Button();
            this.Command4 = new System.Windows.Forms.Button();
            this.Command9 = new System.Windows.Forms.Button();
            this.Command7 = new System.Windows.Forms.Button();
            this.Command17 = new System.Windows.Forms.Button();
            this.Command13 = new System.Windows.Forms.Button();
            this.Command16 = new System.Windows.Forms.Button();
            this.Command12 = new System.Windows.Forms.Button();
            this.Command8 = new System.Windows.Forms.Button();
            this.Command11 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer5 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Command1
            // 
            this.Command1.Location = new System.Drawing.Point(3, 24);
            this.Command1.Name = "Command1";
            this.Command1.Size = new System.Drawing.Size(116, 30);
            this.Command1.TabIndex = 0;
            this.Command1.Text = "开启硬件";
            this.Command1.UseVisualStyleBackColor = true;
            this.Command1.Click += new System.EventHandler(this.Command1_Click);
            // 
            // Command5
            // 
            this.Command5.Location = new System.Drawing.Point(132, 24);
            this.Command5.Name = "Command5";
            this.Command5.Size = new System.Drawing.Size(116, 30);
            this.Command5.TabIndex = 1;
            this.Command5.Text = "开始录音";
            this.Command5.UseVisualStyleBackColor = true;
            this.Command5.Click += new System.EventHandler(this.Command5_Click);
            // 
            // Command6
            // 
            this.Command6.Location = new System.Drawing.Point(132, 62);
            this.Command6.Name = "Command6";
            this.Command6.Size = new System.Drawing.Size(116, 30);
            this.Command6.TabIndex = 3;
            this.Command6.Text = "停止录音";
            this.Command6.UseVisualStyleBackColor = true;
            this.Command6.Click += new System.EventHandler(this.Command6_Click);
            // 
            // Command2
            // 
            this.Command2.Location = new System.Drawing.Point(3, 62);
            this.Command2.Name = "Command2";
            this.Command2.Size = new System.Drawing.Size(116, 30);
            this.Command2.TabIndex = 2;
            this.Command2.Text = "关闭硬件";
            this.Command2.UseVisualStyleBackColor = true;
            this.Command2.Click += new System.EventHandler(this.Command2_Click);
            // 
            // Command10
            // 
            this.Command10.Location = new System.Drawing.Point(132, 99);
            this.Command10.Name = "Command10";
            this.Command10.Size = new System.Drawing.Size(116, 30);
            this.Command10.TabIndex = 5;
            this.Command10.Text = "通话监听开始";
            this.Command10.UseVisualStyleBackColor = true;
            this.Command10.Click += new System.EventHandler(this.Command10_Click);
            // 
            // Command3
            // 
            this.Command3.Location = new System.Drawing.Point(3, 99);
            this.Command3.Name = "Command3";
            this.Command3.Size = new System.Drawing.Size(116, 30);
            this.Command3.TabIndex = 4;
            this.Command3.Text = "摘挂机检测";
            this.Command3.UseVisualStyleBackColor = true;
            this.Command3.Click += new System.EventHandler(this.Command3_Click);
            // 
            // Command15
            // 
            this.Command15.Location = new System.Drawing.Point(132, 136);
            this.Command15.Name = "Command15";
            this.Command15.Size = new System.Drawing.Size(116, 30);
            this.Command15.TabIndex = 7;
            this.Command15.Text = "通话监听停止";
            this.Command15.UseVisualStyleBackColor = true;
            this.Command15.Click += new System.EventHandler(this.Command15_Click);
            // 
            // Command4
            // 
            this.Command4.Location = new System.Drawing.Point(3, 136);
            this.Command4.Name = "Command4";
            this.Command4.Size = new System.Drawing.Size(116, 30);
            this.Command4.TabIndex = 6;
            this.Command4.Text = "是否接电话线";
            this.Command4.UseVisualStyleBackColor = true;
            this.Command4.Click += new System.EventHandler(this.Command4_Click);
            // 
            // Command9
            // 
            this.Command9.Location = new System.Drawing.Point(132, 283);
            this.Command9.Name = "Command9";
            this.Command9.Size = new System.Drawing.Size(116, 30);
            this.Command9.TabIndex = 15;
            this.Command9.Text = "退出";
            this.Command9.UseVisualStyleBackColor = true;
            this.Command9.Click += new System.EventHandler(this.Command9_Click);
            // 
            // Command7
            // 
            this.Command7.Location = new System.Drawing.Point(3, 283);
            this.Command7.Name = "Command7";
            this.Command7.Size = new System.Drawing.Size(116, 30);
            this.Command7.TabIndex = 14;
            this.Command7.Text = "转换文件";
            this.Command7.UseVisualStyleBackColor = true;
            this.Command7.Click += new System.EventHandler(this.Command7_Click);
            // 
            // Command17
            // 
            this.Command17.Location = new System.Drawing.Point(132, 248);
            this.Command17.Name = "Command17";
            this.Command17.Size = new System.Drawing.Size(116, 30);
            this.Command17.TabIndex = 13;
            this.Command17.Text = "检查放音状态";
            this.Command17.UseVisualStyleBackColor = true;
            this.Command17.Click += new System.EventHandler(this.Command17_Click);
            // 
            // Command13
            // 
            this.Command13.Location = new System.Drawing.Point(3, 248);
            this.Command13.Name = "Command13";
            this.Command13.Size = new System.Drawing.Size(116, 30);
            this.Command13.TabIndex = 12;
            this.Command13.Text = "来电显示收号";
            this.Command13.UseVisualStyleBackColor = true;
            this.Command13.Click += new System.EventHandler(this.Command13_Click);
            // 
            // Command16
            // 
            this.Command16.Location = new System.Drawing.Point(132, 210);
            this.Command16.Name = "Command16";
            this.Command16.Size = new System.Drawing.Size(116, 30);
            this.Command16.TabIndex = 11;
            this.Command16.Text = "停止放音";
            this.Command16.UseVisualStyleBackColor = true;
            this.Command16.Click += new System.EventHandler(this.Command16_Click);
            // 
            // Command12
            // 
            this.Command12.Location = new System.Drawing.Point(3, 210);
            this.Command12.Name = "Command12";
            this.Command12.Size = new System.Drawing.Size(116, 30);
            this.Command12.TabIndex = 10;
            this.Command12.Text = "拨出号码显示";
            this.Command12.UseVisualStyleBackColor = true;
            this.Command12.Click += new System.EventHandler(this.Command12_Click);
            // 
            // Command8
            // 
            this.Command8.Location = new System.Drawing.Point(132, 173);
            this.Command8.Name = "Command8";
            this.Command8.Size = new System.Drawing.Size(116, 30);
            this.Command8.TabIndex = 9;
            this.Command8.Text = "开始放音";
            this.Command8.UseVisualStyleBackColor = true;
            this.Command8.Click += new System.EventHandler(this.Command8_Click);
            // 
            // Command11
            // 
            this.Command11.Location = new System.Drawing.Point(3, 173);
            this.Command11.Name = "Command11";
            this.Command11.Size = new System.Drawing.Size(116, 30);
            this.Command11.TabIndex = 8;
            this.Command11.Text = "振铃检测";
            this.Command11.UseVisualStyleBackColor = true;
            this.Command11.Click += new System.EventHandler(this.Command11_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(272, 33);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(114, 21);
            this.textBox1.TabIndex = 16;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(406, 33);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(114, 21);
            this.textBox2.TabIndex = 17;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(272, 68);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(114, 21);
            this.textBox3.TabIndex = 19;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(406, 68);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(114, 21);
            this.textBox4.TabIndex = 18;
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(270, 99);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(259, 220);
            this.listBox1.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(270, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 21;
            this.label1.Text = "摘挂机和状态显示";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer4
            // 
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer5
            // 
            this.timer5.Tick += new System.EventHandler(this.timer5_Tick);
            // 
            // timer3
            // 
            this.timer3.Interval = 10;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(64, 338);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 12);
            this.label2.TabIndex = 22;
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 324);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(281, 48);
            this.label3.TabIndex = 23;
            this.label3.Text = "录通科技： 网址：http://www.recorder-vendor.example\r\nQQ: 10000001\u300010000002，\r\n联系电话： (86)10  13000000001   13000000002，\r\nemail：contact@recorder-vendor.example";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(543, 383);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.Command9);
            this.Controls.Add(this.Command7);
            this.Controls.Add(this.Command17);
            this.Controls.Add(this.Command13);
            this.Controls.Add(this.Command16);
            this.Controls.Add(this.Command12);
            this.Controls.Add(this.Command8);
            this.Controls.Add(this.Command11);
            this.Controls.Add(this.Command15);
            this.Controls.Add(this.Command4);
            this.Controls.Add(this.Command10);
            this.Controls.Add(this.Command3);
            this.Controls.Add(this.Command6);
            this.Controls.Add(this.Command2);
            this.Controls.Add(this.Command5);
            this.Controls.Add(this.Command1);
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "录通电话录音盒和录音卡开发示例";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button Command1;
        private System.Windows.Forms.Button Command5;
        private System.Windows.Forms.Button Command6;
        private System.Windows.Forms.Button Command2;
        private System.Windows.Forms.Button Command10;
        private System.Windows.Forms.Button Command3;
        private System.Windows.Forms.Button Command15;
        private System.Windows.Forms.Button Command4;
        private System.Windows.Forms.Button Command9;
        private System.Windows.Forms.Button Command7;
        private System.Windows.Forms.Button Command17;
        private System.Windows.Forms.Button Command13;
        private System.Windows.Forms.Button Command16;
        private System.Windows.Forms.Button Command12;
        private System.Windows.Forms.Button Command8;
        private System.Windows.Forms.Button Command11;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer4;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer5;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
    }
}
