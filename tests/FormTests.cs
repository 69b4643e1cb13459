/*
 * Drives Form1 through reflection. Each test loads a shown form, sets private fields or combo
 * selections, and calls a private handler or method. It then checks the combo contents, a menu
 * item's text, or the batch and playlist files written. Handlers that end in a shell hand-off go
 * through ClickUpToShell, so the files they wrote can still be read.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static RennoLix.Tests.Forms;

namespace RennoLix.Tests
{
    public class FormTests
    {
        private static readonly string MyVideos = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/My Videos";

        [Fact]
        public void LoadFillsTheCombosAndSelectsMov()
        {
            using (Form1 form = Loaded())
            {
                Assert.Equal(4, Field<ToolStripComboBox>(form, "ComboBoxConversion").Items.Count);
                Assert.Equal(2, Field<ToolStripComboBox>(form, "ComboBoxKeepFlash").Items.Count);
                Assert.Equal(5, Field<ToolStripComboBox>(form, "ComboBoxOption").Items.Count);
                Assert.Equal("MOV", Field<ToolStripComboBox>(form, "ComboBoxConversion").SelectedItem);
            }
        }

        [Fact]
        public void SettingsChosenAreLoadedBackByTheNextForm()
        {
            using (Form1 form = Loaded())
            {
                // This is set by item text, while the check below reads the index, so this item is
                // expected at index 1.
                Field<ToolStripComboBox>(form, "ComboBoxKeepFlash").SelectedItem = "Encode and keep the Flash file";
                Field<ToolStripComboBox>(form, "ComboBoxOption").SelectedIndex = 3;
            }
            // The first form is disposed before this one loads, so these values must come back
            // from what the first form stored.
            using (Form1 form = Loaded())
            {
                Assert.Equal(1, Field<ToolStripComboBox>(form, "ComboBoxKeepFlash").SelectedIndex);
                Assert.Equal(3, Field<ToolStripComboBox>(form, "ComboBoxOption").SelectedIndex);
            }
        }

        [Fact]
        public void ConvertWritesRunBatWithTheEscapedInputAndOutputFiles()
        {
            using (Form1 form = Loaded())
            {
                // Worked example of the escaping expected below: each % is doubled for the batch
                // file and the double quotes are dropped, giving "/videos/50%% final.flv". The
                // .mp4 output keeps the same stem.
                SetField(form, "_filename", "/videos/50% \"final\".flv");
                Field<ToolStripComboBox>(form, "ComboBoxConversion").SelectedItem = "MP4";

                ClickUpToShell(form, "btConvert_Click");

                string[] lines = File.ReadAllLines("C:\\Program Files\\QuavaZo Converter\\run.bat");
                Assert.Equal("set INPUT_FILE=\"/videos/50%% final.flv\"", lines[0]);
                Assert.Equal("set OUTPUT_FILE=\"/videos/50%% final.mp4\"", lines[1]);
            }
        }

        [Fact]
        public void ChoosingAnotherFormatChangesTheOutputFile()
        {
            using (Form1 form = Loaded())
            {
                SetField(form, "_filename", "/videos/clip.flv");

                Field<ToolStripComboBox>(form, "ComboBoxConversion").SelectedItem = "AVI";

                // The menu item's text follows the selection at once, with .flv swapped for .avi.
                Assert.Equal("Output file:/videos/clip.avi", Field<ToolStripMenuItem>(form, "toolStripMenuItem2").Text);
            }
        }

        [Fact]
        public void PlayAllListsJustTheAviFilesOfMyVideos()
        {
            foreach (string name in new[] { "one.avi", "TWO.AVI", "three.flv", "four.mov" })
            {
                File.WriteAllText(Path.Combine(MyVideos, name), "");
            }
            using (Form1 form = Loaded())
            {
                ClickUpToShell(form, "btnPlayAll_Click");
            }

            string[] listed = File.ReadAllLines(Path.Combine(Application.StartupPath, "temp3mu.m3u"));
            // Backslashes become slashes first because Path.GetFileName under Mono splits only on
            // '/'. Ordinal order puts "TWO.AVI" before "one.avi", since 'T' sorts below 'o'. The
            // uppercase name shows that the .avi filter ignores case.
            Assert.Equal(new[] { "TWO.AVI", "one.avi" }, listed.Select(line => Path.GetFileName(line.Replace('\\', '/'))).OrderBy(name => name, StringComparer.Ordinal));
        }

        [Fact]
        public void ConversionAfterADownloadWritesItsOwnBatchFile()
        {
            using (Form1 form = Loaded())
            {
                // The returned batch file name is not fixed, so only its folder and .bat suffix
                // are checked before the file is read back.
                string batch = (string)Call(form, "WriteBatchfile2", MyVideos + "/clip.flv", ".3gp");

                Assert.StartsWith("C:\\Program Files\\QuavaZo Converter\\", batch);
                Assert.EndsWith(".bat", batch);
                Assert.Equal("set OUTPUT_FILE=\"" + MyVideos + "/clip.3gp\"", File.ReadAllLines(batch)[1]);
            }
        }
    }
}
