using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace VideoConverter.Tests
{
    public class ConvertTests
    {
        private static int Run(String str_program, String str_arguments)
        {
            ProcessStartInfo psi = new ProcessStartInfo(str_program, str_arguments);
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            using (Process proc = Process.Start(psi))
            {
                proc.StandardError.ReadToEnd();
                proc.WaitForExit();
                return proc.ExitCode;
            }
        }

        // A process of that name is there and has not ended (a zombie has).
        private static bool Running(String str_name)
        {
            return Run("pgrep", "-x -r R,S,D,T " + str_name) == 0;
        }

        private static String MakeClip(String str_folder, String str_name, int int_seconds, String str_size)
        {
            String str_clip = Path.Combine(str_folder, str_name);
            Assert.Equal(0, Run("ffmpeg", "-nostdin -v error -f lavfi -i testsrc=duration=" + int_seconds + ":size=160x120 -f lavfi -i sine=duration=" + int_seconds +
                " -s " + str_size + " -q:v 31 -y \"" + str_clip + "\""));
            return str_clip;
        }

        [Fact]
        public void ConvertEndsEachFileAt100PercentWithOutputsThatPlay()
        {
            String str_folder = MainScreenUi.MakeFolder();
            // Large enough frames that each conversion spans several ticks of the progress timer.
            String[] clips = {
                MakeClip(str_folder, "first clip.avi", 4, "1280x720"),
                MakeClip(str_folder, "second.avi", 4, "1280x720") };
            using (MainScreenUi ui = new MainScreenUi())
            {
                ui.Browse(str_folder);
                ui.Do(() => ui.Field<ComboBox>("cmbOutputFormat").SelectedItem = "MP4");
                ui.AddFiles(clips);
                ui.Click("btnConvert");

                Assert.Equal("Converting is finished.", ui.CloseMessageBox());
                Assert.Equal(new[] {
                    clips[0] + " | " + str_folder + "\\first clip.avi.mp4 | 100%",
                    clips[1] + " | " + str_folder + "\\second.avi.mp4 | 100%" }, ui.Rows());
                Assert.Equal("100%", ui.Do(() => ui.Screen.prbStatus.CustomText));
            }
            Assert.Equal(0, Run("ffprobe", "-v error \"" + clips[0] + ".mp4\""));
            Assert.Equal(0, Run("ffprobe", "-v error \"" + clips[1] + ".mp4\""));
        }

        [Fact]
        public void ConvertWithNoFilesSaysSo()
        {
            using (MainScreenUi ui = new MainScreenUi())
            {
                IAsyncResult click = ui.Click("btnConvert");

                Assert.Equal("There are no files to convert.", ui.CloseMessageBox());
                ui.Screen.EndInvoke(click);
            }
        }

        [Fact]
        public void AnUnreadableFileOrAnOutputThatCannotBeReplacedEndsAsXAndTheNextStillConverts()
        {
            String str_folder = MainScreenUi.MakeFolder();
            String str_broken = Path.Combine(str_folder, "broken.avi");
            File.WriteAllText(str_broken, "not a video");
            String str_kept = MakeClip(str_folder, "kept.avi", 2, "160x120");
            File.WriteAllText(str_kept + ".mp3", "kept");
            Assert.Equal(0, Run("chattr", "+i \"" + str_kept + ".mp3\""));
            String str_clip = MakeClip(str_folder, "clip.avi", 2, "160x120");
            try
            {
                using (MainScreenUi ui = new MainScreenUi())
                {
                    ui.Browse(str_folder);
                    ui.Do(() => ui.Field<ComboBox>("cmbOutputFormat").SelectedItem = "MP3");
                    ui.AddFiles(str_broken, str_kept, str_clip);
                    ui.Click("btnConvert");

                    Assert.Equal("Converting is finished.", ui.CloseMessageBox());
                    Assert.Equal(new[] {
                        str_broken + " | " + str_folder + "\\broken.avi.mp3 |  X ",
                        str_kept + " | " + str_folder + "\\kept.avi.mp3 |  X ",
                        str_clip + " | " + str_folder + "\\clip.avi.mp3 | 100%" }, ui.Rows());
                }
            }
            finally
            {
                Run("chattr", "-i \"" + str_kept + ".mp3\"");
            }
            Assert.False(File.Exists(str_broken + ".mp3"));
            Assert.Equal("kept", File.ReadAllText(str_kept + ".mp3"));
            Assert.Equal(0, Run("ffprobe", "-v error \"" + str_clip + ".mp3\""));
        }

        [Fact]
        public void StopEndsALongConversionAndGivesTheControlsBack()
        {
            String str_folder = MainScreenUi.MakeFolder();
            String str_clip = MakeClip(str_folder, "long.avi", 30, "1280x720");
            using (MainScreenUi ui = new MainScreenUi())
            {
                ui.Browse(str_folder);
                ui.Do(() => ui.Field<ComboBox>("cmbOutputFormat").SelectedItem = "MP4");
                ui.AddFiles(str_clip);
                ui.Click("btnConvert");
                for (int i = 0; i < 100 && !Running("ffmpeg"); i++)
                    System.Threading.Thread.Sleep(100);
                Assert.True(ui.Do(() => ui.Field<Button>("btnStop").Enabled));

                Stopwatch watch = Stopwatch.StartNew();
                IAsyncResult click = ui.Click("btnStop");
                Assert.Equal("Converting was canceled by user.", ui.CloseMessageBox());
                ui.Screen.EndInvoke(click);

                Assert.True(watch.Elapsed.TotalSeconds < 5);
                Assert.False(Running("avutil-50.exe"));
                Assert.False(Running("ffmpeg"));
                foreach (String str_button in new[] { "btnAddFiles", "btnRemoveFiles", "btnOutputFolderBrowse", "btnConvert" })
                    Assert.True(ui.Do(() => ui.Field<Button>(str_button).Enabled), str_button);
                Assert.True(ui.Do(() => ui.Field<ComboBox>("cmbOutputFormat").Enabled));
                Assert.False(ui.Do(() => ui.Field<Button>("btnStop").Enabled));
            }
        }
    }
}
