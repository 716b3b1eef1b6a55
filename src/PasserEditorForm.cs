using SwShRNGLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SeedSearch
{
    /// <summary>
    /// Dialog for adding, viewing, updating and deleting trainer profiles.
    /// </summary>
    public class PasserEditorForm : Form
    {
        private List<TrainerProfile> profiles;
        private SwShRNGLibrary.Language language;
        private IContainer components;
        private GroupBox newProfileGroupBox;
        private Button addButton;
        private IntegerUpDown newBadgesUpDown;
        private Label newBadgesLabel;
        private GroupBox newVersionGroupBox;
        private RadioButton newShieldRadioButton;
        private RadioButton newSwordRadioButton;
        private TextBox nameTextBox;
        private Label newNameLabel;
        private GroupBox editProfileGroupBox;
        private IntegerUpDown editBadgesUpDown;
        private Label editBadgesLabel;
        private ComboBox profileComboBox;
        private Button updateButton;
        private Button deleteButton;
        private Button closeButton;
        private Label newBadgesUnitLabel;
        private Label editBadgesUnitLabel;
        private Label editNameLabel;
        private Label newIdLabel;
        private IntegerUpDown newIdUpDown;
        private GroupBox editVersionGroupBox;
        private RadioButton editShieldRadioButton;
        private RadioButton editSwordRadioButton;
        private Label editIdLabel;
        private IntegerUpDown editIdUpDown;

        /// <summary>
        /// Gets an array of the current trainer profiles.
        /// </summary>
        public TrainerProfile[] profilePassers => profiles.ToArray();
        /// <summary>
        /// Creates the dialog to edit trainer profiles.
        /// </summary>
        /// <param name="profiles">Trainer profiles to edit.</param>
        /// <param name="language">Language used for the dialog text.</param>
        public PasserEditorForm(TrainerProfile[] profiles, SwShRNGLibrary.Language language)
        {
            InitializeComponent();
            this.profiles = profiles.ToList();
            this.language = language;
            if (this.language != SwShRNGLibrary.Language.JPN)
            {
                this.profileComboBox.Items[0] = StringDecoder.avm("");
                this.Text = StringDecoder.avm("");
                this.newProfileGroupBox.Text = StringDecoder.avm("Mŧɶ");
                this.editProfileGroupBox.Text = StringDecoder.avm("Aŧɫ͵");
                this.newNameLabel.Text = StringDecoder.avm("JŢɯͤ");
                this.editNameLabel.Text = StringDecoder.avm("JŢɯͤ");
                this.editBadgesLabel.Text = this.newBadgesLabel.Text = StringDecoder.avm("GťɧͥѤ");
                this.newVersionGroupBox.Text = StringDecoder.avm("CŢɯͤ");
                this.newSwordRadioButton.Text = StringDecoder.avm("");
                this.newShieldRadioButton.Text = StringDecoder.avm("");
                this.addButton.Text = StringDecoder.avm("BŦɥ");
                this.updateButton.Text = StringDecoder.avm("");
                this.deleteButton.Text = StringDecoder.avm("");
            }
            if (this.profiles.Count != 0)
            {
                this.profileComboBox.Items.Clear();
                this.editProfileGroupBox.Enabled = true;
                foreach (TrainerProfile profile in this.profiles)
                {
                    this.profileComboBox.Items.Add(profile.name);
                }
            }
            this.profileComboBox.SelectedIndex = 0;
        }
        private void PasserEditorForm_Load(object sender, EventArgs e)
        {
        }
        private void profileComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (profiles.Count != 0)
                {
                    this.editBadgesUpDown.ValueAsInt = this.profilePassers[this.profileComboBox.SelectedIndex].acquiredBadges;
                    this.editIdUpDown.ValueAsInt = this.profilePassers[this.profileComboBox.SelectedIndex].id;
                    if (this.profilePassers[this.profileComboBox.SelectedIndex].version == 0)
                    {
                        this.editSwordRadioButton.Checked = true;
                    }
                    else
                    {
                        this.editShieldRadioButton.Checked = true;
                    }
                }
            }
            catch
            {
            }
        }
        private void addButton_Click(object sender, EventArgs e)
        {
            string name = this.nameTextBox.Text.TrimEnd();
            if (name == StringDecoder.avm(""))
            {
                if (RaidDenHelper.currentLanguage == Language.JPN)
                {
                    MessageBox.Show(StringDecoder.avm(""), StringDecoder.avm(""), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                MessageBox.Show(StringDecoder.avm(""), StringDecoder.avm("@Ŷɱͭѳ"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (name.Length > 12)
            {
                if (RaidDenHelper.currentLanguage == Language.JPN)
                {
                    MessageBox.Show(StringDecoder.avm(""), StringDecoder.avm(""), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                MessageBox.Show(StringDecoder.avm(""), StringDecoder.avm("@Ŷɱͭѳ"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            else
            {
                if (profiles.Count <= 0)
                {
                    this.profileComboBox.Items.Clear();
                }
                TrainerProfile profile = new TrainerProfile
                {
                    acquiredBadges = this.newBadgesUpDown.ValueAsInt,
                    version = this.newSwordRadioButton.Checked ? 0 : 1,
                    name = this.nameTextBox.Text,
                    id = this.newIdUpDown.ValueAsInt,
                    latestEventRaid = true,
                    eventRaid = StringDecoder.avm("")
                };
                string message; string caption;
                if (language == Language.JPN)
                {
                    message = StringDecoder.avm("QŊȣ̸С") + profile.name + Environment.NewLine + StringDecoder.avm("Lŀȣ̸С") + profile.id.ToString() + Environment.NewLine + StringDecoder.avm("") + ((profile.version == 0) ? StringDecoder.avm("ゾㇾ㋈") : StringDecoder.avm("コㇿ㋩㏈")) + Environment.NewLine + StringDecoder.avm("ブ㇆㊼̣иԡ") + profile.acquiredBadges.ToString() + Environment.NewLine + Environment.NewLine + StringDecoder.avm("");
                    caption = StringDecoder.avm("碸讌");
                }
                else
                {
                    message = StringDecoder.avm("") + profile.name + Environment.NewLine + StringDecoder.avm("") + profile.id.ToString() + Environment.NewLine + StringDecoder.avm("") + ((profile.version == 0) ? StringDecoder.avm("") : StringDecoder.avm("")) + Environment.NewLine + StringDecoder.avm("") + profile.acquiredBadges.ToString() + Environment.NewLine + Environment.NewLine + StringDecoder.avm("");
                    caption = StringDecoder.avm("");
                }
                DialogResult result = MessageBox.Show(message, caption, MessageBoxButtons.OKCancel);
                if (result == DialogResult.OK)
                {
                    this.profiles.Add(profile);
                    this.profileComboBox.Items.Add(profile.name);
                    this.profileComboBox.SelectedIndex = this.profileComboBox.Items.Count - 1;
                    this.editProfileGroupBox.Enabled = true;
                    return;
                }
            }
        }
        private void deleteButton_Click(object sender, EventArgs e)
        {
            int index = this.profileComboBox.SelectedIndex;
            TrainerProfile profile = this.profiles[index];
            string message; string caption;
            if (language == Language.JPN)
            {
                message = StringDecoder.avm("QŊȣ̸С") + profile.name + Environment.NewLine + StringDecoder.avm("Lŀȣ̸С") + profile.id.ToString() + Environment.NewLine + StringDecoder.avm("") + ((profile.version == 0) ? StringDecoder.avm("ゾㇾ㋈") : StringDecoder.avm("コㇿ㋩㏈")) + Environment.NewLine + StringDecoder.avm("ブ㇆㊼̣иԡ") + profile.acquiredBadges.ToString() + Environment.NewLine + Environment.NewLine + StringDecoder.avm("");
                caption = StringDecoder.avm("碸讌");
            }
            else
            {
                message = StringDecoder.avm("") + profile.name + Environment.NewLine + StringDecoder.avm("") + profile.id.ToString() + Environment.NewLine + StringDecoder.avm("") + ((profile.version == 0) ? StringDecoder.avm("") : StringDecoder.avm("")) + Environment.NewLine + StringDecoder.avm("") + profile.acquiredBadges.ToString() + Environment.NewLine + Environment.NewLine + StringDecoder.avm("");
                caption = StringDecoder.avm("");
            }
            DialogResult result = MessageBox.Show(message, caption, MessageBoxButtons.OKCancel);
            if (result == DialogResult.OK)
            {
                this.profiles.RemoveAt(index);
                this.profileComboBox.Items.RemoveAt(index);
                if (this.profileComboBox.Items.Count <= 0)
                {
                    this.profileComboBox.Items.Add((this.language == SwShRNGLibrary.Language.JPN) ? StringDecoder.avm("ヂㇸ㊼爣㑖") : StringDecoder.avm(""));
                    this.profileComboBox.SelectedIndex = 0;
                    this.editProfileGroupBox.Enabled = false;
                }
                this.profileComboBox.SelectedIndex = Math.Min(this.profileComboBox.Items.Count - 1, index);
            }
        }
        private void updateButton_Click(object sender, EventArgs e)
        {
            int selectedIndex = this.profileComboBox.SelectedIndex;
            TrainerProfile profile = this.profilePassers[selectedIndex];
            profile.acquiredBadges = this.editBadgesUpDown.ValueAsInt;
        }
        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.newProfileGroupBox = new GroupBox();
            this.newIdLabel = new Label();
            this.newBadgesUnitLabel = new Label();
            this.addButton = new Button();
            this.newBadgesLabel = new Label();
            this.newVersionGroupBox = new GroupBox();
            this.newShieldRadioButton = new RadioButton();
            this.newSwordRadioButton = new RadioButton();
            this.nameTextBox = new TextBox();
            this.newNameLabel = new Label();
            this.editProfileGroupBox = new GroupBox();
            this.editVersionGroupBox = new GroupBox();
            this.editShieldRadioButton = new RadioButton();
            this.editSwordRadioButton = new RadioButton();
            this.editIdLabel = new Label();
            this.editBadgesUnitLabel = new Label();
            this.editNameLabel = new Label();
            this.deleteButton = new Button();
            this.updateButton = new Button();
            this.editBadgesLabel = new Label();
            this.profileComboBox = new ComboBox();
            this.closeButton = new Button();
            this.editIdUpDown = new IntegerUpDown();
            this.editBadgesUpDown = new IntegerUpDown();
            this.newIdUpDown = new IntegerUpDown();
            this.newBadgesUpDown = new IntegerUpDown();
            this.newProfileGroupBox.SuspendLayout();
            this.newVersionGroupBox.SuspendLayout();
            this.editProfileGroupBox.SuspendLayout();
            this.editVersionGroupBox.SuspendLayout();
            ((ISupportInitialize)this.editIdUpDown).BeginInit();
            ((ISupportInitialize)this.editBadgesUpDown).BeginInit();
            ((ISupportInitialize)this.newIdUpDown).BeginInit();
            ((ISupportInitialize)this.newBadgesUpDown).BeginInit();
            base.SuspendLayout();
            this.newProfileGroupBox.Controls.Add(this.newIdLabel);
            this.newProfileGroupBox.Controls.Add(this.newIdUpDown);
            this.newProfileGroupBox.Controls.Add(this.newBadgesUnitLabel);
            this.newProfileGroupBox.Controls.Add(this.addButton);
            this.newProfileGroupBox.Controls.Add(this.newBadgesUpDown);
            this.newProfileGroupBox.Controls.Add(this.newBadgesLabel);
            this.newProfileGroupBox.Controls.Add(this.newVersionGroupBox);
            this.newProfileGroupBox.Controls.Add(this.nameTextBox);
            this.newProfileGroupBox.Controls.Add(this.newNameLabel);
            this.newProfileGroupBox.Font = new Font(StringDecoder.avm(""), 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.newProfileGroupBox.ImeMode = ImeMode.NoControl;
            this.newProfileGroupBox.Location = new Point(12, 12);
            this.newProfileGroupBox.Name = StringDecoder.avm("");
            this.newProfileGroupBox.Size = new Size(188, 215);
            this.newProfileGroupBox.TabIndex = 10;
            this.newProfileGroupBox.TabStop = false;
            this.newProfileGroupBox.Text = StringDecoder.avm("ゲㇴ㋑㏁㓹㖻㙭柇倰");
            this.newIdLabel.AutoSize = true;
            this.newIdLabel.Location = new Point(6, 47);
            this.newIdLabel.Name = StringDecoder.avm("");
            this.newIdLabel.Size = new Size(21, 15);
            this.newIdLabel.TabIndex = 18;
            this.newIdLabel.Text = StringDecoder.avm("KŅ");
            this.newBadgesUnitLabel.AutoSize = true;
            this.newBadgesUnitLabel.Location = new Point(107, 72);
            this.newBadgesUnitLabel.Name = StringDecoder.avm("");
            this.newBadgesUnitLabel.Size = new Size(19, 15);
            this.newBadgesUnitLabel.TabIndex = 16;
            this.newBadgesUnitLabel.Text = StringDecoder.avm("倊");
            this.addButton.Location = new Point(9, 186);
            this.addButton.Name = StringDecoder.avm("");
            this.addButton.Size = new Size(176, 23);
            this.addButton.TabIndex = 25;
            this.addButton.Text = StringDecoder.avm("斴袌瑹逳");
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new EventHandler(this.addButton_Click);
            this.newBadgesLabel.AutoSize = true;
            this.newBadgesLabel.Location = new Point(6, 72);
            this.newBadgesLabel.Name = StringDecoder.avm("");
            this.newBadgesLabel.Size = new Size(56, 15);
            this.newBadgesLabel.TabIndex = 3;
            this.newBadgesLabel.Text = StringDecoder.avm("フ㇇㊻㍬慱");
            this.newVersionGroupBox.Controls.Add(this.newShieldRadioButton);
            this.newVersionGroupBox.Controls.Add(this.newSwordRadioButton);
            this.newVersionGroupBox.Location = new Point(6, 99);
            this.newVersionGroupBox.Name = StringDecoder.avm("");
            this.newVersionGroupBox.Size = new Size(176, 81);
            this.newVersionGroupBox.TabIndex = 22;
            this.newVersionGroupBox.TabStop = false;
            this.newVersionGroupBox.Text = StringDecoder.avm("フㇸ㊻㏥㓲");
            this.newShieldRadioButton.AutoSize = true;
            this.newShieldRadioButton.Location = new Point(6, 47);
            this.newShieldRadioButton.Name = StringDecoder.avm("");
            this.newShieldRadioButton.Size = new Size(63, 19);
            this.newShieldRadioButton.TabIndex = 14;
            this.newShieldRadioButton.TabStop = true;
            this.newShieldRadioButton.Text = StringDecoder.avm("コㇿ㋩㏈");
            this.newShieldRadioButton.UseVisualStyleBackColor = true;
            this.newSwordRadioButton.AutoSize = true;
            this.newSwordRadioButton.Checked = true;
            this.newSwordRadioButton.Location = new Point(6, 22);
            this.newSwordRadioButton.Name = StringDecoder.avm("");
            this.newSwordRadioButton.Size = new Size(52, 19);
            this.newSwordRadioButton.TabIndex = 13;
            this.newSwordRadioButton.TabStop = true;
            this.newSwordRadioButton.Text = StringDecoder.avm("ゾㇾ㋈");
            this.newSwordRadioButton.UseVisualStyleBackColor = true;
            this.nameTextBox.Location = new Point(66, 20);
            this.nameTextBox.Name = StringDecoder.avm("");
            this.nameTextBox.Size = new Size(103, 23);
            this.nameTextBox.TabIndex = 11;
            this.newNameLabel.AutoSize = true;
            this.newNameLabel.Location = new Point(6, 23);
            this.newNameLabel.Name = StringDecoder.avm("");
            this.newNameLabel.Size = new Size(24, 15);
            this.newNameLabel.TabIndex = 0;
            this.newNameLabel.Text = StringDecoder.avm("Vŏ");
            this.editProfileGroupBox.Controls.Add(this.editVersionGroupBox);
            this.editProfileGroupBox.Controls.Add(this.editIdLabel);
            this.editProfileGroupBox.Controls.Add(this.editIdUpDown);
            this.editProfileGroupBox.Controls.Add(this.editBadgesUnitLabel);
            this.editProfileGroupBox.Controls.Add(this.editNameLabel);
            this.editProfileGroupBox.Controls.Add(this.deleteButton);
            this.editProfileGroupBox.Controls.Add(this.editBadgesUpDown);
            this.editProfileGroupBox.Controls.Add(this.updateButton);
            this.editProfileGroupBox.Controls.Add(this.editBadgesLabel);
            this.editProfileGroupBox.Controls.Add(this.profileComboBox);
            this.editProfileGroupBox.Enabled = false;
            this.editProfileGroupBox.Font = new Font(StringDecoder.avm(""), 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.editProfileGroupBox.Location = new Point(206, 12);
            this.editProfileGroupBox.Name = StringDecoder.avm("");
            this.editProfileGroupBox.Size = new Size(188, 215);
            this.editProfileGroupBox.TabIndex = 30;
            this.editProfileGroupBox.TabStop = false;
            this.editProfileGroupBox.Text = StringDecoder.avm("");
            this.editVersionGroupBox.Controls.Add(this.editShieldRadioButton);
            this.editVersionGroupBox.Controls.Add(this.editSwordRadioButton);
            this.editVersionGroupBox.Location = new Point(6, 99);
            this.editVersionGroupBox.Name = StringDecoder.avm("");
            this.editVersionGroupBox.Size = new Size(176, 81);
            this.editVersionGroupBox.TabIndex = 42;
            this.editVersionGroupBox.TabStop = false;
            this.editVersionGroupBox.Text = StringDecoder.avm("フㇸ㊻㏥㓲");
            this.editShieldRadioButton.AutoSize = true;
            this.editShieldRadioButton.Enabled = false;
            this.editShieldRadioButton.Location = new Point(6, 47);
            this.editShieldRadioButton.Name = StringDecoder.avm("");
            this.editShieldRadioButton.Size = new Size(63, 19);
            this.editShieldRadioButton.TabIndex = 14;
            this.editShieldRadioButton.TabStop = true;
            this.editShieldRadioButton.Text = StringDecoder.avm("コㇿ㋩㏈");
            this.editShieldRadioButton.UseVisualStyleBackColor = true;
            this.editSwordRadioButton.AutoSize = true;
            this.editSwordRadioButton.Checked = true;
            this.editSwordRadioButton.Enabled = false;
            this.editSwordRadioButton.Location = new Point(6, 22);
            this.editSwordRadioButton.Name = StringDecoder.avm("");
            this.editSwordRadioButton.Size = new Size(52, 19);
            this.editSwordRadioButton.TabIndex = 13;
            this.editSwordRadioButton.TabStop = true;
            this.editSwordRadioButton.Text = StringDecoder.avm("ゾㇾ㋈");
            this.editSwordRadioButton.UseVisualStyleBackColor = true;
            this.editIdLabel.AutoSize = true;
            this.editIdLabel.Location = new Point(6, 47);
            this.editIdLabel.Name = StringDecoder.avm("");
            this.editIdLabel.Size = new Size(21, 15);
            this.editIdLabel.TabIndex = 40;
            this.editIdLabel.Text = StringDecoder.avm("KŅ");
            this.editBadgesUnitLabel.AutoSize = true;
            this.editBadgesUnitLabel.Location = new Point(110, 72);
            this.editBadgesUnitLabel.Name = StringDecoder.avm("");
            this.editBadgesUnitLabel.Size = new Size(19, 15);
            this.editBadgesUnitLabel.TabIndex = 38;
            this.editBadgesUnitLabel.Text = StringDecoder.avm("倊");
            this.editNameLabel.AutoSize = true;
            this.editNameLabel.Location = new Point(6, 23);
            this.editNameLabel.Name = StringDecoder.avm("");
            this.editNameLabel.Size = new Size(24, 15);
            this.editNameLabel.TabIndex = 37;
            this.editNameLabel.Text = StringDecoder.avm("Vŏ");
            this.deleteButton.Location = new Point(97, 186);
            this.deleteButton.Name = StringDecoder.avm("");
            this.deleteButton.Size = new Size(85, 23);
            this.deleteButton.TabIndex = 50;
            this.deleteButton.Text = StringDecoder.avm("剈靥");
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new EventHandler(this.deleteButton_Click);
            this.updateButton.Location = new Point(6, 186);
            this.updateButton.Name = StringDecoder.avm("");
            this.updateButton.Size = new Size(85, 23);
            this.updateButton.TabIndex = 49;
            this.updateButton.Text = StringDecoder.avm("曶撱");
            this.updateButton.UseVisualStyleBackColor = true;
            this.updateButton.Click += new EventHandler(this.updateButton_Click);
            this.editBadgesLabel.AutoSize = true;
            this.editBadgesLabel.Location = new Point(6, 72);
            this.editBadgesLabel.Name = StringDecoder.avm("");
            this.editBadgesLabel.Size = new Size(56, 15);
            this.editBadgesLabel.TabIndex = 5;
            this.editBadgesLabel.Text = StringDecoder.avm("フ㇇㊻㍬慱");
            this.profileComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.profileComboBox.FormattingEnabled = true;
            this.profileComboBox.Items.AddRange(new object[]
            {
                StringDecoder.avm("ヂㇸ㊼爣㑖")
            });
            this.profileComboBox.Location = new Point(69, 20);
            this.profileComboBox.Name = StringDecoder.avm("");
            this.profileComboBox.Size = new Size(113, 23);
            this.profileComboBox.TabIndex = 32;
            this.profileComboBox.SelectedIndexChanged += new EventHandler(this.profileComboBox_SelectedIndexChanged);
            this.closeButton.Font = new Font(StringDecoder.avm(""), 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.closeButton.Location = new Point(12, 233);
            this.closeButton.Name = StringDecoder.avm("");
            this.closeButton.Size = new Size(382, 23);
            this.closeButton.TabIndex = 90;
            this.closeButton.Text = StringDecoder.avm("MŊ");
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            this.editIdUpDown.Enabled = false;
            this.editIdUpDown.ImeMode = ImeMode.Disable;
            this.editIdUpDown.Increment = 1;
            this.editIdUpDown.Location = new Point(69, 45);
            this.editIdUpDown.Maximum = new decimal(new int[]
            {
                999999,
                0,
                0,
                0
            });
            this.editIdUpDown.Name = StringDecoder.avm("PŊɆ̳");
            this.editIdUpDown.ScrollIncrement = 1;
            this.editIdUpDown.Size = new Size(74, 23);
            this.editIdUpDown.TabIndex = 39;
            this.editIdUpDown.ValueAsInt = 0;
            this.editBadgesUpDown.ImeMode = ImeMode.Disable;
            this.editBadgesUpDown.Increment = 1;
            this.editBadgesUpDown.Location = new Point(69, 70);
            this.editBadgesUpDown.Maximum = new decimal(new int[]
            {
                8,
                0,
                0,
                0
            });
            this.editBadgesUpDown.Name = StringDecoder.avm("");
            this.editBadgesUpDown.ScrollIncrement = 1;
            this.editBadgesUpDown.Size = new Size(35, 23);
            this.editBadgesUpDown.TabIndex = 40;
            this.editBadgesUpDown.ValueAsInt = 0;
            this.newIdUpDown.ImeMode = ImeMode.Disable;
            this.newIdUpDown.Increment = 1;
            this.newIdUpDown.Location = new Point(66, 45);
            this.newIdUpDown.Maximum = new decimal(new int[]
            {
                999999,
                0,
                0,
                0
            });
            this.newIdUpDown.Name = StringDecoder.avm("PŊɆ̰");
            this.newIdUpDown.ScrollIncrement = 1;
            this.newIdUpDown.Size = new Size(74, 23);
            this.newIdUpDown.TabIndex = 17;
            this.newIdUpDown.ValueAsInt = 0;
            this.newBadgesUpDown.ImeMode = ImeMode.Disable;
            this.newBadgesUpDown.Increment = 1;
            this.newBadgesUpDown.Location = new Point(66, 70);
            this.newBadgesUpDown.Maximum = new decimal(new int[]
            {
                8,
                0,
                0,
                0
            });
            this.newBadgesUpDown.Name = StringDecoder.avm("");
            this.newBadgesUpDown.ScrollIncrement = 1;
            this.newBadgesUpDown.Size = new Size(35, 23);
            this.newBadgesUpDown.TabIndex = 20;
            this.newBadgesUpDown.Value = new decimal(new int[]
            {
                8,
                0,
                0,
                0
            });
            this.newBadgesUpDown.ValueAsInt = 8;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(406, 268);
            base.Controls.Add(this.closeButton);
            base.Controls.Add(this.editProfileGroupBox);
            base.Controls.Add(this.newProfileGroupBox);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = StringDecoder.avm("");
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringDecoder.avm("");
            base.Load += new EventHandler(this.PasserEditorForm_Load);
            this.newProfileGroupBox.ResumeLayout(false);
            this.newProfileGroupBox.PerformLayout();
            this.newVersionGroupBox.ResumeLayout(false);
            this.newVersionGroupBox.PerformLayout();
            this.editProfileGroupBox.ResumeLayout(false);
            this.editProfileGroupBox.PerformLayout();
            this.editVersionGroupBox.ResumeLayout(false);
            this.editVersionGroupBox.PerformLayout();
            ((ISupportInitialize)this.editIdUpDown).EndInit();
            ((ISupportInitialize)this.editBadgesUpDown).EndInit();
            ((ISupportInitialize)this.newIdUpDown).EndInit();
            ((ISupportInitialize)this.newBadgesUpDown).EndInit();
            base.ResumeLayout(false);
        }
    }
}
