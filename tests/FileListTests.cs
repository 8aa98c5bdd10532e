using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VideoConverter.Tests
{
    public class FileListTests
    {
        private static readonly String Documents = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        private static String[] MakeFiles(params String[] names)
        {
            String str_folder = MainScreenUi.MakeFolder();
            String[] files = names.Select(name => Path.Combine(str_folder, name)).ToArray();
            foreach (String file in files)
                File.WriteAllText(file, "video");
            return files;
        }

        [Fact]
        public void StartShowsTheFormatsWithAviChosenAndTheDocumentsFolder()
        {
            using (MainScreenUi ui = new MainScreenUi())
            {
                ComboBox cmb = ui.Field<ComboBox>("cmbOutputFormat");
                Assert.Equal(new[] { "AVI", "FLV", "MP3", "MP4", "MPG", "SWF", "WMV" }, ui.Do(() => cmb.Items.Cast<String>().ToArray()));
                Assert.Equal("AVI", ui.Do(() => cmb.Text));
                Assert.Equal(Documents, ui.Do(() => ui.Field<TextBox>("txtOutputFolder").Text));
            }
        }

        [Fact]
        public void AddFilesListsEachFileOnceWithItsOutputFile()
        {
            String[] files = MakeFiles("first clip.avi", "second.flv");
            using (MainScreenUi ui = new MainScreenUi())
            {
                ui.AddFiles(files);
                ui.AddFiles(files[0]);

                Assert.Equal(new[] {
                    files[0] + " | " + Documents + "\\first clip.avi.avi |  - ",
                    files[1] + " | " + Documents + "\\second.flv.avi |  - " }, ui.Rows());
            }
        }

        [Fact]
        public void RemoveFileDropsTheSelectedRow()
        {
            String[] files = MakeFiles("one.avi", "two.avi");
            using (MainScreenUi ui = new MainScreenUi())
            {
                ui.AddFiles(files);
                ui.Do(() => ui.Field<ListView>("lstFileList").Items[0].Selected = true);
                ui.Screen.EndInvoke(ui.Click("btnRemoveFiles"));

                Assert.Equal(new[] { files[1] + " | " + Documents + "\\two.avi.avi |  - " }, ui.Rows());
            }
        }

        [Fact]
        public void AnotherFormatRenamesEveryOutputFile()
        {
            String[] files = MakeFiles("one.avi", "two.wmv");
            using (MainScreenUi ui = new MainScreenUi())
            {
                ui.AddFiles(files);
                ui.Do(() => ui.Field<ComboBox>("cmbOutputFormat").SelectedItem = "MP3");

                Assert.Equal(new[] {
                    files[0] + " | " + Documents + "\\one.avi.mp3 |  - ",
                    files[1] + " | " + Documents + "\\two.wmv.mp3 |  - " }, ui.Rows());
            }
        }

        [Fact]
        public void BrowseMovesEveryOutputFileIntoTheChosenFolder()
        {
            String[] files = MakeFiles("one.avi", "two.avi");
            String str_folder = MainScreenUi.MakeFolder();
            using (MainScreenUi ui = new MainScreenUi())
            {
                ui.AddFiles(files);
                ui.Browse(str_folder);

                Assert.Equal(str_folder, ui.Do(() => ui.Field<TextBox>("txtOutputFolder").Text));
                Assert.Equal(new[] {
                    files[0] + " | " + str_folder + "\\one.avi.avi |  - ",
                    files[1] + " | " + str_folder + "\\two.avi.avi |  - " }, ui.Rows());
            }
        }

        [Fact]
        public void CloseEndsTheApplication()
        {
            using (MainScreenUi ui = new MainScreenUi())
            {
                ui.Click("btnClose");

                Assert.True(ui.WaitForExit(10000));
                Assert.True(ui.Screen.IsDisposed);
            }
        }
    }
}
