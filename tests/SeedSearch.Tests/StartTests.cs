using System.Windows.Forms;
using Xunit;

namespace SeedSearch.Tests
{
    public class StartTests : InWorkFolder
    {
        [Fact]
        public void StartWithAProfileEnablesTheWindow()
        {
            SaveProfile("Ash");

            var window = Start();

            Assert.True(Ui.Get<GroupBox>(window, "seedGroup").Enabled);
            Assert.Equal(1, Ui.Get<ComboBox>(window, "profileCombo").Items.Count);
        }

        [Fact]
        public void ProfileEditorRefusesAnEmptyName()
        {
            var editor = new PasserEditorForm(new TrainerProfile[0], SwShRNGLibrary.Language.ENG);
            Ui.Get<TextBox>(editor, "nameTextBox").Text = "   ";

            var captions = Ui.Answering(DialogResult.OK, () => Ui.Call(editor, "addButton_Click", null, null));

            Assert.Equal(new[] { "@Ŷɱͭѳ" }, captions);
            Assert.Empty(editor.profilePassers);
        }

        [Fact]
        public void SettingsWrittenOnCloseAreReadAtStart()
        {
            var window = Start();
            Ui.Get<ToolStripMenuItem>(window, "outputSearchTimeMenuItem").Checked = true;
            window.Close();

            var next = Start();

            Assert.True(Ui.Get<ToolStripMenuItem>(next, "outputSearchTimeMenuItem").Checked);
        }
    }
}
