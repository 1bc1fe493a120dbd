/*
 * Runs Form1 in a fresh temporary working directory, so every file it reads or writes by relative
 * path stays there. Private controls are reached by reflection, and each click is followed by a
 * message pump. Input for the box's lines goes in as text lines appended to line-events.txt, while
 * the form's timers are given time to react. Results are checked in the list box, the text boxes,
 * the files the form writes and device.log.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Melleno.Tests
{
    /// <summary>
    /// Drives Form1 as a person does: shows it, clicks its buttons, lets its timers tick, and
    /// feeds the box's lines through line-events.txt in a fresh working directory.
    /// </summary>
    public class FormJobTests : IDisposable
    {
        /// <summary>
        /// Saved so Dispose can restore it, because the current directory is shared by the whole
        /// process.
        /// </summary>
        readonly string startDirectory = Directory.GetCurrentDirectory();
        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes, so each test instance gets its own
        /// folder name.
        /// </summary>
        readonly string directory = Path.Combine(Path.GetTempPath(), "melleno-" + Guid.NewGuid().ToString("N"));
        readonly Form1 form;

        public FormJobTests()
        {
            Directory.CreateDirectory(directory);
            Directory.SetCurrentDirectory(directory);
            form = new Form1();
            form.Show();
            // Processes the messages queued by Show before any test clicks a button.
            Application.DoEvents();
        }

        public void Dispose()
        {
            // ExitReleasesTheBox leaves the form already disposed, so closing it again is skipped.
            if (!form.IsDisposed)
            {
                form.Close();
                form.Dispose();
            }
            Directory.SetCurrentDirectory(startDirectory);
            // Recursive, so any wav files and logs the form wrote are removed along with the
            // folder.
            Directory.Delete(directory, true);
        }

        /// <summary>
        /// Reads a private instance field of Form1 by name; a name that matches no field makes
        /// GetField return null, and the call then throws.
        /// </summary>
        T Field<T>(string name) =>
            (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        void Click(string button)
        {
            // PerformClick raises the Click handler; DoEvents then handles whatever the handler
            // queued.
            Field<Button>(button).PerformClick();
            Application.DoEvents();
        }

        string Text(string textBox) => Field<TextBox>(textBox).Text;

        /// <summary>
        /// The list box entries as strings, oldest first.
        /// </summary>
        string[] Log() => Field<ListBox>("listBox1").Items.Cast<object>().Select(item => item.ToString()).ToArray();

        /// <summary>
        /// The relative path resolves inside the temporary working directory set by the
        /// constructor.
        /// </summary>
        static void Event(string line) => File.AppendAllText("line-events.txt", line + "\n");

        static string[] DeviceLog() => File.ReadAllLines("device.log");

        /// <summary>Lets the form's timers tick until the condition holds, for five seconds at most.</summary>
        static void WaitFor(Func<bool> condition)
        {
            // Pump stops early once the condition holds; if it never does, this assert fails the
            // test after five seconds.
            Pump(condition, 5000);
            Assert.True(condition());
        }

        /// <summary>Lets the form's timers tick for the given time.</summary>
        static void Pump(int milliseconds) => Pump(() => false, milliseconds);

        /// <summary>
        /// Checks done before each pump. The 5 ms sleep keeps the loop from spinning while timers
        /// wait to fire.
        /// </summary>
        static void Pump(Func<bool> done, int milliseconds)
        {
            var clock = Stopwatch.StartNew();
            while (!done() && clock.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        [Fact]
        public void OpensAndClosesTheBox()
        {
            // Releasing before Command1 has opened the box is expected to report that no hardware
            // is connected.
            Click("Command2");
            Assert.Equal("硬件没连接", Log().Last());

            Click("Command1");
            Assert.Equal("开启硬件成功！", Log().Last());
            Click("Command2");
            Assert.Equal("关闭硬件成功", Log().Last());

            // The box is already closed, and HardOpen stays set: the second release fails.
            Click("Command2");
            Assert.Equal("关闭硬件失败", Log().Last());
        }

        [Fact]
        public void RecordsLineOneIntoOneWavAndStops()
        {
            // Recording before the box is open is expected to fail and to leave no 1.wav.
            Click("Command5");
            Assert.Equal("第1路录音失败", Log().Last());
            Assert.False(File.Exists("1.wav"));

            Click("Command1");
            // The outer watch starts before the start click and stops after the stop click. The
            // inner one covers only the time between the clicks. Together they bound the
            // recording's true length.
            var outer = Stopwatch.StartNew();
            Click("Command5");
            var inner = Stopwatch.StartNew();
            Assert.Equal("第1路开始录音", Log().Last());
            Thread.Sleep(500);
            inner.Stop();
            Click("Command6");
            outer.Stop();
            Assert.Equal("第1路停止录音成功", Log().Last());

            byte[] samples = File.ReadAllBytes("1.wav");
            // At 8000 one-byte samples a second, a millisecond yields 8 bytes. A 500 ms inner span
            // therefore needs at least 4000 bytes. The extra 8 allows one more millisecond.
            Assert.InRange(samples.Length, inner.ElapsedMilliseconds * 8, outer.ElapsedMilliseconds * 8 + 8);
            // 128 is the midpoint of unsigned 8-bit PCM, so the whole recording is silence.
            Assert.All(samples, sample => Assert.Equal(128, sample));
        }

        [Fact]
        public void WatchesTheHookStateOfBothLines()
        {
            Click("Command1");
            Click("Command3");
            // Command3 starts hook watching; both lines are expected to begin hung up.
            WaitFor(() => Text("textBox1") == "第1路挂机" && Text("textBox2") == "第2路挂机");

            Event("0 pickup");
            // Event index 0 drives textBox1, and index 1 drives textBox2.
            WaitFor(() => Text("textBox1") == "第1路摘机");
            Assert.Equal("第2路挂机", Text("textBox2"));

            Event("1 pickup");
            Event("0 hangup");
            WaitFor(() => Text("textBox1") == "第1路挂机" && Text("textBox2") == "第2路摘机");
        }

        [Fact]
        public void WatchesTheConnectionOfBothLines()
        {
            Click("Command1");
            Click("Command4");
            WaitFor(() => Text("textBox3") == "第1路连线" && Text("textBox4") == "第2路连线");

            // Silence counts as a broken line from 25 seconds on.
            Event("0 silent 30");
            Event("1 silent 20");
            WaitFor(() => Text("textBox3") == "第1路断线");
            Assert.Equal("第2路连线", Text("textBox4"));

            // Exactly 25 seconds reaches the threshold.
            Event("1 silent 25");
            Event("0 voice");
            WaitFor(() => Text("textBox3") == "第1路连线" && Text("textBox4") == "第2路断线");
        }

        [Fact]
        public void ListensToLineOneAndStops()
        {
            Click("Command1");
            Click("Command10");
            Click("Command15");
            // The first device.log line, left by opening the box, is skipped.
            Assert.Equal(new[] { "Lt_StartListenLine(0, 0) = true", "Lt_StopListenLine() = true" },
                DeviceLog().Skip(1));
        }

        [Fact]
        public void WatchesLineOneRing()
        {
            Click("Command1");
            Click("Command11");
            Event("1 ring");
            // Command11 watches line one only, so a ring on index 1 must add no entry.
            Pump(300);
            Assert.DoesNotContain("第1路震铃", Log());

            Event("0 ring");
            WaitFor(() => Log().Contains("第1路震铃"));

            Event("0 ringstop");
            // The count is taken after ringstop and again 300 ms later; equal counts show that no
            // further ring entries arrive.
            Pump(300);
            int rings = Log().Count(entry => entry == "第1路震铃");
            Pump(300);
            Assert.Equal(rings, Log().Count(entry => entry == "第1路震铃"));
        }

        [Fact]
        public void PlaysOneWavOnLineOneAndStops()
        {
            Click("Command1");
            Click("Command8");
            // With no 1.wav present, playback must not report success.
            Assert.DoesNotContain("第1路放音成功", Log());

            // 8000 bytes of silence make one second of audio at 8000 bytes a second.
            File.WriteAllBytes("1.wav", Enumerable.Repeat((byte)128, 8000).ToArray());
            Click("Command8");
            Assert.Equal("第1路放音成功", Log().Last());
            Click("Command17");
            // Command17 reports the playback state without changing it.
            Assert.Equal("第1路正在放音", Log().Last());
            Click("Command16");
            Click("Command17");
            Assert.Equal("第1路放音结束", Log().Last());

            // 8000 samples play for a second and then end by themselves.
            Click("Command8");
            // 1100 ms leaves a 100 ms margin beyond the one-second clip.
            Thread.Sleep(1100);
            Click("Command17");
            Assert.Equal("第1路放音结束", Log().Last());
        }

        [Fact]
        public void ShowsTheKeysDialledOnBothLines()
        {
            Click("Command1");
            Event("0 dtmf 1*#");
            Event("1 dtmf 5");
            Click("Command12");
            // Before any timer tick, the log holds exactly the open message and the two ready
            // messages.
            Assert.Equal(new[] { "开启硬件成功！", "第1路准备收拨出号码", "第2路准备收拨出号码" }, Log());

            WaitFor(() => Log().Count() == 7);
            Assert.Equal(new[] { "第1路得到用户按键1", "第1路得到用户按键10", "第1路得到用户按键11" },
                Log().Where(entry => entry.StartsWith("第1路得到")));
            Assert.Contains("第2路得到用户按键5", Log());
        }

        [Fact]
        public void ShowsTheCallerIdOnBothLines()
        {
            Click("Command1");
            Click("Command13");
            Event("0 cid 12131705 13800000000 Zhang San");
            Event("1 cid 12131706 13900000000");
            Event("0 cid 12131710 13700000000");
            // 7 entries are the open message plus two entries for each of three calls.
            WaitFor(() => Log().Count() == 7);
            string[] shown = Log();
            // Pairs entries 1–2, 3–4 and 5–6 into "time number" strings.
            var calls = Enumerable.Range(0, 3).Select(i => shown[1 + 2 * i] + " " + shown[2 + 2 * i]).ToList();
            Assert.Contains("12131706 13900000000", calls);
            Assert.Equal(new[] { "12131705 13800000000", "12131710 13700000000" },
                calls.Where(call => call != "12131706 13900000000"));
        }

        [Fact]
        public void ConvertsOneWavIntoMp3wavWav()
        {
            Click("Command1");
            Click("Command7");
            // The directory is new, so no 1.wav exists yet to convert.
            Assert.Equal("转化失败", Log().Last());

            Click("Command5");
            Thread.Sleep(200);
            Click("Command6");
            Click("Command7");
            Assert.Equal("转化成功", Log().Last());

            byte[] record = File.ReadAllBytes("1.wav");
            using (var wav = new BinaryReader(File.OpenRead("mp3wav.wav")))
            {
                Assert.Equal("RIFF", new string(wav.ReadChars(4)));
                // The RIFF size is 36 plus the data length: 4 for "WAVE", 24 for the fmt chunk and
                // 8 for the data header. A 1600-byte recording gives 1636.
                Assert.Equal(36 + record.Length, wav.ReadInt32());
                Assert.Equal("WAVEfmt ", new string(wav.ReadChars(8)));
                Assert.Equal(16, wav.ReadInt32());
                Assert.Equal(1, wav.ReadInt16());     // PCM
                Assert.Equal(1, wav.ReadInt16());     // mono
                Assert.Equal(8000, wav.ReadInt32());  // samples a second
                Assert.Equal(8000, wav.ReadInt32());  // bytes a second
                Assert.Equal(1, wav.ReadInt16());     // bytes a sample
                Assert.Equal(8, wav.ReadInt16());     // bits a sample
                Assert.Equal("data", new string(wav.ReadChars(4)));
                Assert.Equal(record.Length, wav.ReadInt32());
                // Asking for one byte more than the data length returns only what is left.
                // Equality therefore also proves that the file ends right after the data.
                Assert.Equal(record, wav.ReadBytes(record.Length + 1));
            }
        }

        [Fact]
        public void ExitReleasesTheBox()
        {
            Click("Command1");
            Click("Command9");
            Assert.True(form.IsDisposed);
            // Exit must dispose the form, and the last device call must release the card.
            Assert.Equal("Lt_ReleaseCard() = true", DeviceLog().Last());
        }
    }
}
