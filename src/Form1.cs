using System;
using System.Text;
using System.Windows.Forms;

namespace Melleno
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Set to true only when Lt_InitialCard succeeds in Command1_Click.
        /// </summary>
        bool HardOpen;
        String ciddt;
        String cidtel;
        String cidname;


         /// <summary>
         /// InitializeComponent creates the controls and attaches every Click, Tick, Load and
         /// FormClosing handler, so no handler can run before it.
         /// </summary>
         public Form1()
        {
            InitializeComponent();

        }

         private void Command1_Click(object sender, EventArgs e)
         {
             bool bRet;


             // The three arguments are UserId, UserIdSn and UserPass, all passed as 0.
             bRet = Module.Lt_InitialCard(0, 0, 0);
             if (bRet)
             {
                 listBox1.Items.Add("开启硬件成功！");
                 HardOpen = true;
             }
             else
             {
                 listBox1.Items.Add("开启硬件失败！");
             }
         }

         private void Command5_Click(object sender, EventArgs e)
         {
             bool bRet;
             // A relative path, so the file lands in the process's current working directory;
             // Command8_Click plays it back and Command7_Click converts it under the same name.
             string sFile = "1.wav";
             bRet = Module.Lt_StartRecordFile(0, 0, sFile);
             if (bRet)
             {
                 listBox1.Items.Add("第1路开始录音");
             }
             else
             {
                 listBox1.Items.Add("第1路录音失败");
             }

         }

         private void Command2_Click(object sender, EventArgs e)
         {
             bool bRet;
             // Lt_ReleaseCard is called here only after a successful open; otherwise only a "not
             // connected" entry is logged.
             if (HardOpen)
             {
                 bRet = Module.Lt_ReleaseCard();
                 if (bRet)
                 {
                     listBox1.Items.Add("关闭硬件成功");
                 }
                 else
                 {
                     listBox1.Items.Add("关闭硬件失败");
                 }
             }
             else
             {
                 listBox1.Items.Add("硬件没连接");
             }
         }

         private void Command6_Click(object sender, EventArgs e)
         {
             Module.Lt_StopRecordFile(0, 0);
             listBox1.Items.Add("第1路停止录音成功");
         }

         private void Command3_Click(object sender, EventArgs e)
         {
             // The designer sets no Interval for timer1, so the WinForms default of 100 ms
             // applies; nothing in this form disables it again, so hook state keeps refreshing.
             timer1.Enabled = true;
         }

         private void Command10_Click(object sender, EventArgs e)
         {
             Module.Lt_StartListenLine(0, 0);
         }

         private void Command4_Click(object sender, EventArgs e)
         {
             timer4.Enabled = true;
         }

         private void timer4_Tick(object sender, EventArgs e)
         {
             bool silent;
             silent = Module.Lt_CheckSilenceDelay(0, 0, 25);
             if (silent)
             {
                 textBox3.Text = "第1路断线";

             }
             else
             {
                 textBox3.Text = "第1路连线";
             }

             silent = Module.Lt_CheckSilenceDelay(0, 1, 25);
             if (silent)
             {
                 textBox4.Text = "第2路断线";

             }
             else
             {
                 textBox4.Text = "第2路连线";
             }


         }

         private void Command15_Click(object sender, EventArgs e)
         {
             Module.Lt_StopListenLine();
         }

         private void Command11_Click(object sender, EventArgs e)
         {
             timer2.Enabled = true;
         }

         private void timer2_Tick(object sender, EventArgs e)
         {
                
              // If the call keeps returning true across several ticks, each of those ticks adds
              // another entry.
              if (Module.Lt_PhoneIsRing(0, 0))
            {
                listBox1.Items.Add("第1路震铃");
            }
         }

         private void timer1_Tick(object sender, EventArgs e)
         {
             bool pickedUp;
             pickedUp = Module.Lt_PhoneIsPickUp(0, 0);
             if (!pickedUp)
             {
                 textBox1.Text = "第1路挂机";

             }
             else
             {
                 textBox1.Text = "第1路摘机";
             }

             pickedUp = Module.Lt_PhoneIsPickUp(0, 1);
             if (!pickedUp)
             {
                 textBox2.Text = "第2路挂机";

             }
             else
             {
                 textBox2.Text = "第2路摘机";
             }
         }

         private void Command8_Click(object sender, EventArgs e)
         {
            // The last argument is StartPos, here 0. Only success is logged.
            if(Module.Lt_StartPlayFile(0, 0, "1.wav", 0))
            {
                listBox1.Items.Add("第1路放音成功");
            }
         }

         private void Command12_Click(object sender, EventArgs e)
         {
            // Both lines are armed before timer5 starts polling them, and timer5_Tick re-arms a
            // line after each key it reads.
            Module.Lt_ReadyReceiveDtmf(0, 0);
            listBox1.Items.Add("第1路准备收拨出号码");

            Module.Lt_ReadyReceiveDtmf(0, 1);
            listBox1.Items.Add("第2路准备收拨出号码");

            timer5.Enabled = true;
         }

         private void timer5_Tick(object sender, EventArgs e)
         {
            int idkey;

            idkey = Module.Lt_GetDtmfStr(0, 0);
            // Values under 200 count as a received key: for example, 5 logs "第1路得到用户按键5" and
            // re-arms the line. A value of 200 or more is ignored until the next tick.
            if (idkey < 200)
            {
                listBox1.Items.Add("第1路得到用户按键" + idkey);
                Module.Lt_ReadyReceiveDtmf(0, 0);
            }

            idkey = Module.Lt_GetDtmfStr(0, 1);
            if (idkey < 200)
            {
                listBox1.Items.Add("第2路得到用户按键" + idkey);
                Module.Lt_ReadyReceiveDtmf(0, 1);
            }
         }

         private void Command16_Click(object sender, EventArgs e)
         {
             Module.Lt_StopPlayFile(0, 0);
         }

         private void Command13_Click(object sender, EventArgs e)
         {
             Module.Lt_ReadyReceiveCid(0, 0);
             Module.Lt_ReadyReceiveCid(0, 1);
             // timer3 ticks every 10 ms, while the other timers run at the 100 ms default.
             timer3.Enabled = true;
         }

         private void timer3_Tick(object sender, EventArgs e)
         {
            // New buffers are built on every tick with capacity 32 and maximum capacity 200, and
            // the native call writes the date-time, number and name into them as ANSI text.
            StringBuilder ciddtStr = new StringBuilder(32, 200);
            StringBuilder cidNumStr = new StringBuilder(32, 200);
            StringBuilder cidNameStr = new StringBuilder(32, 200);

            bool cidReceived;
            cidReceived = Module.Lt_GetCidStr(0, 0, ciddtStr, cidNumStr, cidNameStr);
            if (cidReceived)
            {
                // ListBox shows each StringBuilder through ToString, so the date-time and number
                // appear as text; the name buffer is filled but not logged.
                listBox1.Items.Add(ciddtStr);
                listBox1.Items.Add(cidNumStr);

                Module.Lt_ReadyReceiveCid(0, 0);
            }

            StringBuilder ciddtStr2 = new StringBuilder(32, 200);
            StringBuilder cidNumStr2 = new StringBuilder(32, 200);
            StringBuilder cidNameStr2 = new StringBuilder(32, 200);

            bool cidReceived2;
            cidReceived2 = Module.Lt_GetCidStr(0, 1, ciddtStr2, cidNumStr2, cidNameStr2);
            if (cidReceived2)
            {
                listBox1.Items.Add(ciddtStr2);
                listBox1.Items.Add(cidNumStr2);

                Module.Lt_ReadyReceiveCid(0, 1);
            }
         }

         private void Command17_Click(object sender, EventArgs e)
         {
            if (Module.Lt_CheckPlayFileEnd(0, 0))
            {
                listBox1.Items.Add("第1路放音结束");
            }
            else
            {
                listBox1.Items.Add("第1路正在放音");
            }
         }

         private void Command7_Click(object sender, EventArgs e)
         {
             bool bRet;
             // Reads 1.wav, the name Command5_Click records to, and writes mp3wav.wav, with both
             // paths relative to the working directory.
             bRet = Module.Lt_ConvertRecordFileToWavFile("1.wav", "mp3wav.wav");
             if (bRet)
             {
                 listBox1.Items.Add("转化成功");
             }
             else
             {
                 listBox1.Items.Add("转化失败");
             }
         }

         private void Command9_Click(object sender, EventArgs e)
         {
             // Both branches close the form; the only difference is the "not connected" entry when
             // HardOpen is false.
             if (HardOpen)
             {
                 Close();
             }
             else
             {
                 listBox1.Items.Add("硬件没连接");
                 Close();
             }
         }

         private void label2_Click(object sender, EventArgs e)
         {

         }

         private void Form1_Load(object sender, EventArgs e)
         {
         }

         private void label3_Click(object sender, EventArgs e)
         {

         }

         private void Form1_FormClosing(object sender, FormClosingEventArgs e)
         {
             bool bRet;
             // Runs on every close, including the one from Command9_Click, and calls
             // Lt_ReleaseCard whether or not HardOpen is set.
             bRet = Module.Lt_ReleaseCard();
             if (bRet)
             {
                 listBox1.Items.Add("关闭硬件成功");
             }
             else
             {
                 listBox1.Items.Add("关闭硬件失败");
             }
         }
    }
}
