using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SwShRNGLibrary;

namespace SeedSearch
{
    public class IvCalculatorForm : Form
    {
        public string SavedNature;
        public bool ExitConfirmed;
        public uint[] minIvs = new uint[] { 31, 31, 31, 31, 31, 31 };
        public uint[] maxIvs = new uint[6];
        public MainForm2 MainWindow;
        public string SavedSpecies;
        private readonly NumericTextBox[] evBoxes = new NumericTextBox[6];
        private IContainer components;
        private NumericTextBox evHpBox;
        private NumericTextBox evAtkBox;
        private NumericTextBox evDefBox;
        private NumericTextBox evSpaBox;
        private NumericTextBox evSpdBox;
        private NumericTextBox evSpeBox;
        private Button hpPlusButton;
        private Button hpMinusButton;
        private Button atkPlusButton;
        private Button defPlusButton;
        private Button spaPlusButton;
        private Button spdPlusButton;
        private Button spePlusButton;
        private Button atkMinusButton;
        private Button defMinusButton;
        private Button spaMinusButton;
        private Button spdMinusButton;
        private Button speMinusButton;
        private GroupBox evGroupBox;
        private GroupBox statGroupBox;
        private NumericTextBox statHpBox;
        private NumericTextBox statAtkBox;
        private NumericTextBox statDefBox;
        private NumericTextBox statSpaBox;
        private NumericTextBox statSpdBox;
        private NumericTextBox statSpeBox;
        private Button applyButton;
        private GroupBox inputGroupBox;
        private GroupBox resultGroupBox;
        private TextBox minIvSpeBox;
        private TextBox maxIvSpeBox;
        private TextBox minIvSpdBox;
        private TextBox maxIvSpdBox;
        private TextBox minIvSpaBox;
        private TextBox maxIvSpaBox;
        private TextBox minIvDefBox;
        private TextBox maxIvDefBox;
        private TextBox minIvAtkBox;
        private TextBox maxIvAtkBox;
        private TextBox minIvHpBox;
        private TextBox maxIvHpBox;
        private Button moreResultButton;
        private NumericTextBox levelBox;
        private Label levelLabel;
        private Button okButton;
        private readonly TextBox[] minIvBoxes = new TextBox[6];
        private readonly Label[] rangeLabels = new Label[6];
        private readonly TextBox[] maxIvBoxes = new TextBox[6];
        private readonly NumericTextBox[] statBoxes = new NumericTextBox[6];
        public ComboBox speciesBox;
        public ComboBox natureBox;
        public CheckBox hardyCheckBox;
        private Label speciesLabel;
        private Label rangeLabelSpe;
        private Label rangeLabelSpd;
        private Label rangeLabelSpa;
        private Label rangeLabelDef;
        private Label rangeLabelAtk;
        private Label rangeLabelHp;
        private Label natureLabel;

        public IvCalculatorForm()
        {
            InitializeComponent();
            
            if (RaidDenHelper.currentLanguage != Language.JPN)
            {
                evGroupBox.Text = "性格補正";
                applyButton.Text = "";
                moreResultButton.Text = "";
                statGroupBox.Text = "";
                speciesLabel.Text = "";
                speciesLabel.Left += 10;
                resultGroupBox.Text = "";
                natureLabel.Text = "";
                natureLabel.Left -= 10;
                okButton.Text = "OK";

                hardyCheckBox.Text = "";

                natureBox.Items.Clear();
                natureBox.Items.AddRange(new[]
                {
                    "Hardy", "Lonely", "Brave", "Adamant", "Naughty", "Bold", "Docile", "Relaxed", "Impish", "Lax", "Timid", "Hasty", "Serious", "Jolly", "Naive", "Modest", "Mild", "Quiet", "Bashful", "Rash", "Calm", "Gentle", "Sassy", "Careful", "Quirky"
                });
                Text = "";
            }

            evBoxes[0] = evHpBox;
            evBoxes[1] = evAtkBox;
            evBoxes[2] = evDefBox;
            evBoxes[3] = evSpaBox;
            evBoxes[4] = evSpdBox;
            evBoxes[5] = evSpeBox;

            statBoxes[0] = statHpBox;
            statBoxes[1] = statAtkBox;
            statBoxes[2] = statDefBox;
            statBoxes[3] = statSpaBox;
            statBoxes[4] = statSpdBox;
            statBoxes[5] = statSpeBox;

            try
            {
                var individual = GetSpecies().GetIndividual(Convert.ToUInt32(levelBox.Text), new uint[] { 31, 31, 31, 31, 31, 31 }, 0, 0, GetNature(natureBox.Text), 0, Gender.Genderless);

                var result = individual.Stats;

                for (int i = 0; i < 6; i++)
                    statBoxes[i].Text = result[i].ToString();
            }
            catch
            { }

            minIvBoxes[0] = minIvHpBox;
            minIvBoxes[1] = minIvAtkBox;
            minIvBoxes[2] = minIvDefBox;
            minIvBoxes[3] = minIvSpaBox;
            minIvBoxes[4] = minIvSpdBox;
            minIvBoxes[5] = minIvSpeBox;

            maxIvBoxes[0] = maxIvHpBox;
            maxIvBoxes[1] = maxIvAtkBox;
            maxIvBoxes[2] = maxIvDefBox;
            maxIvBoxes[3] = maxIvSpaBox;
            maxIvBoxes[4] = maxIvSpdBox;
            maxIvBoxes[5] = maxIvSpeBox;

            rangeLabels[0] = rangeLabelHp;
            rangeLabels[1] = rangeLabelAtk;
            rangeLabels[2] = rangeLabelDef;
            rangeLabels[3] = rangeLabelSpa;
            rangeLabels[4] = rangeLabelSpd;
            rangeLabels[5] = rangeLabelSpe;

            speciesBox.Items.AddRange(RaidDenHelper.sortedSpeciesNames);
        }

        #region
        private void OnPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
                ((TextBox)sender).SelectAll();
        }

        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
                ((TextBox)sender).SelectAll();
        }

        private void OnLoad(object sender, EventArgs e)
        {
            natureBox.SelectedIndex = 0;
            speciesBox.SelectedIndex = 0;

            natureBox.Text = SavedNature;
            speciesBox.Text = SavedSpecies;
        }
        #endregion

        #region
        void AddToEv(int i, int value)
        {
            if (!Regex.IsMatch(evBoxes[i].Text, "^[0-9]+$"))
                return;

            var ev = Convert.ToInt32(evBoxes[i].Text);
            var limit = Convert.ToInt32(evBoxes[i].Tag);

            ev += value;
            if (ev < 0) ev = 0;
            if (ev > limit) ev = limit;

            evBoxes[i].Text = ev.ToString();
        }

        private void hpMinus_Click(object sender, EventArgs e)
        {
            AddToEv(0, -10);
        }

        private void atkMinus_Click(object sender, EventArgs e)
        {
            AddToEv(1, -10);
        }

        private void defMinus_Click(object sender, EventArgs e)
        {
            AddToEv(2, -10);
        }

        private void spaMinus_Click(object sender, EventArgs e)
        {
            AddToEv(3, -10);
        }

        private void spdMinus_Click(object sender, EventArgs e)
        {
            AddToEv(4, -10);
        }

        private void speMinus_Click(object sender, EventArgs e)
        {
            AddToEv(5, -10);
        }

        private void hpPlus_Click(object sender, EventArgs e)
        {
            AddToEv(0, 10);
        }

        private void atkPlus_Click(object sender, EventArgs e)
        {
            AddToEv(1, 10);
        }

        private void defPlus_Click(object sender, EventArgs e)
        {
            AddToEv(2, 10);
        }

        private void spaPlus_Click(object sender, EventArgs e)
        {
            AddToEv(3, 10);
        }

        private void spdPlus_Click(object sender, EventArgs e)
        {
            AddToEv(4, 10);
        }

        private void spePlus_Click(object sender, EventArgs e)
        {
            AddToEv(5, 10);
        }
        #endregion

        private void apply_Click(object sender, EventArgs e)
        {
            try
            {
                minIvs = CalcMinIvs();
                maxIvs = CalcMaxIvs();

                for (int i = 0; i < 6; i++)
                {
                    if (minIvs[i] == 32 || maxIvs[i] == 32)
                    {
                        if (RaidDenHelper.currentLanguage == Language.JPN)
                            MessageBox.Show("");
                        else
                            MessageBox.Show("");
                        return;
                    }
                }

                for (int i = 0; i < 6; i++)
                {
                    minIvBoxes[i].Text = minIvs[i].ToString();
                    maxIvBoxes[i].Text = maxIvs[i].ToString();

                    if (minIvs[i] == maxIvs[i])
                    {
                        minIvBoxes[i].Visible = false;
                        rangeLabels[i].Visible = false;
                    }
                    else
                    {
                        minIvBoxes[i].Visible = true;
                        rangeLabels[i].Visible = true;
                    }
                }

                SetOkButtonText();

                moreResultButton.Enabled = true;
            }
            catch
            {
                if (RaidDenHelper.currentLanguage == Language.JPN)
                    MessageBox.Show("");
                else
                    MessageBox.Show("");
            }
        }

        private void moreResult_Click(object sender, EventArgs e)
        {
            try
            {
                var newMinIvs = CalcMinIvs();
                var newMaxIvs = CalcMaxIvs();

                for (int i = 0; i < 6; i++)
                {
                    if (newMinIvs[i] == 32 || newMaxIvs[i] == 32)
                    {
                        if (RaidDenHelper.currentLanguage == Language.JPN)
                            MessageBox.Show("");
                        else
                            MessageBox.Show("");
                        return;
                    }
                }

                for (int i = 0; i < 6; i++)
                {
                    minIvs[i] = Math.Min(minIvs[i], newMinIvs[i]);
                    maxIvs[i] = Math.Max(maxIvs[i], newMaxIvs[i]);

                    minIvBoxes[i].Text = minIvs[i].ToString();
                    maxIvBoxes[i].Text = maxIvs[i].ToString();

                    if (minIvs[i] == maxIvs[i])
                    {
                        minIvBoxes[i].Visible = false;
                        rangeLabels[i].Visible = false;
                    }
                    else
                    {
                        minIvBoxes[i].Visible = true;
                        rangeLabels[i].Visible = true;
                    }
                }

                SetOkButtonText();
            }
            catch
            {
                if (RaidDenHelper.currentLanguage == Language.JPN)
                    MessageBox.Show("");
                else
                    MessageBox.Show("");
            }
        }

        private void SetOkButtonText()
        {
            if (RaidDenHelper.currentLanguage == Language.JPN)
                okButton.Text = "";
            else
                okButton.Text = "OK";
        }

        private uint[] CalcMaxIvs()
        {
            uint[] stats = new uint[6];
            uint[] evs = new uint[6];

            for (int i = 0; i < 6; i++)
            {
                stats[i] = Convert.ToUInt32(statBoxes[i].Text);
                evs[i] = Convert.ToUInt32(evBoxes[i].Text);
            }

            Nature nature = GetNature(natureBox.Text);

            return GetSpecies().CalcIVsRange(stats, evs, Convert.ToUInt32(levelBox.Text), nature).Item1;
        }

        private Nature GetNature(string natureName)
        {
            if (hardyCheckBox.Checked)
                return Nature.Hardy;

            return (Nature)RaidDenHelper.FindSpeciesNameIndex(natureName);
        }

        private uint[] CalcMinIvs()
        {
            uint[] stats = new uint[6];
            uint[] evs = new uint[6];

            for (int i = 0; i < 6; i++)
            {
                stats[i] = Convert.ToUInt32(statBoxes[i].Text);
                evs[i] = Convert.ToUInt32(evBoxes[i].Text);
            }

            var nature = GetNature(natureBox.Text);

            return GetSpecies().CalcIVsRange(stats, evs, Convert.ToUInt32(levelBox.Text), nature).Item2;
        }

        private Pokemon.Species GetSpecies()
        {
            string[] parts = RaidDenHelper.SplitNameAndForm(speciesBox.Text);

            if (parts.Length == 2)
                return Pokemon.GetPokemon(parts[0], parts[1], RaidDenHelper.currentLanguage);
            else
                return Pokemon.GetPokemon(parts[0], RaidDenHelper.currentLanguage);
        }

        #region

        private void resultGroupBox_Enter(object sender, EventArgs e)
        {
        }

        #endregion

        #region
        private void ok_Click(object sender, EventArgs e)
        {
            ExitConfirmed = true;
            Close();
        }
        #endregion

        void FocusTextBox(object sender, KeyEventArgs e, NumericTextBox[] tb)
        {
            if (!MainWindow.autoTabMenuItem.Checked)
                return;

            TextBox textBox = (TextBox)sender;

            int tbi = 0;
            for (int i = 0; i < tb.Length; i++)
            {
                if (textBox.Name == tb[i].Name)
                {
                    tbi = i;
                    break;
                }
            }

            if (textBox.SelectionLength == 0)
            {
                if (tbi != 0 && e.KeyCode == Keys.Back && tb[tbi].Text.Length == 0)
                {
                    tb[tbi - 1].Focus();
                    tb[tbi - 1].SelectAll();
                    return;
                }

                if (tbi != tb.Length - 1 && tb[tbi].Text.Length == tb[tbi].Tag.ToString().Length - 1 && e.KeyCode != Keys.Back)
                {
                    tb[tbi + 1].Focus();
                    tb[tbi + 1].SelectAll();
                }
            }
        }

        private void statBox_KeyDown(object sender, KeyEventArgs e)
        {
            FocusTextBox(sender, e, statBoxes);
        }

        private void evBox_KeyDown(object sender, KeyEventArgs e)
        {
            FocusTextBox(sender, e, evBoxes);
        }

        uint[] Evs()
        {
            return new uint[]
            {
                Convert.ToUInt32(evBoxes[0].Text),
                Convert.ToUInt32(evBoxes[1].Text),
                Convert.ToUInt32(evBoxes[2].Text),
                Convert.ToUInt32(evBoxes[3].Text),
                Convert.ToUInt32(evBoxes[4].Text),
                Convert.ToUInt32(evBoxes[5].Text)
            };
        }

        private void natureBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Nature nature = hardyCheckBox.Checked ? Nature.Hardy : GetNature(natureBox.Text);

                var individual = GetSpecies().GetIndividual(Convert.ToUInt32(levelBox.Text), new uint[] { 31, 31, 31, 31, 31, 31 }, 0, 0, nature, 0, Gender.Genderless);

                var result = individual.Stats;

                for (int i = 0; i < 6; i++)
                    statBoxes[i].Text = result[i].ToString();
            }
            catch
            {
            }
        }

        private void speciesBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Nature nature = hardyCheckBox.Checked ? Nature.Hardy : GetNature(natureBox.Text);

                var individual = GetSpecies().GetIndividual(Convert.ToUInt32(levelBox.Text), new uint[] { 31, 31, 31, 31, 31, 31 }, 0, 0, nature, 0, Gender.Genderless);

                var result = individual.Stats;

                for (int i = 0; i < 6; i++)
                    statBoxes[i].Text = result[i].ToString();
            }
            catch
            {
            }
        }

        private void levelBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Nature nature = hardyCheckBox.Checked ? Nature.Hardy : GetNature(natureBox.Text);

                var individual = GetSpecies().GetIndividual(Convert.ToUInt32(levelBox.Text), new uint[] { 31, 31, 31, 31, 31, 31 }, 0, 0, nature, 0, Gender.Genderless);

                var result = individual.Stats;

                for (int i = 0; i < 6; i++)
                    statBoxes[i].Text = result[i].ToString();
            }
            catch
            {
            }
        }

        private void hardyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Nature nature = hardyCheckBox.Checked ? Nature.Hardy : GetNature(natureBox.Text);

                var individual = GetSpecies().GetIndividual(Convert.ToUInt32(levelBox.Text), new uint[] { 31, 31, 31, 31, 31, 31 }, 0, 0, nature, 0, Gender.Genderless);

                var result = individual.Stats;

                for (int i = 0; i < 6; i++)
                    statBoxes[i].Text = result[i].ToString();
            }
            catch
            {
            }
        }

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
            this.hpPlusButton = new System.Windows.Forms.Button();
            this.hpMinusButton = new System.Windows.Forms.Button();
            this.atkPlusButton = new System.Windows.Forms.Button();
            this.defPlusButton = new System.Windows.Forms.Button();
            this.spaPlusButton = new System.Windows.Forms.Button();
            this.spdPlusButton = new System.Windows.Forms.Button();
            this.spePlusButton = new System.Windows.Forms.Button();
            this.atkMinusButton = new System.Windows.Forms.Button();
            this.defMinusButton = new System.Windows.Forms.Button();
            this.spaMinusButton = new System.Windows.Forms.Button();
            this.spdMinusButton = new System.Windows.Forms.Button();
            this.speMinusButton = new System.Windows.Forms.Button();
            this.evGroupBox = new System.Windows.Forms.GroupBox();
            this.speciesLabel = new System.Windows.Forms.Label();
            this.speciesBox = new System.Windows.Forms.ComboBox();
            this.statGroupBox = new System.Windows.Forms.GroupBox();
            this.applyButton = new System.Windows.Forms.Button();
            this.inputGroupBox = new System.Windows.Forms.GroupBox();
            this.hardyCheckBox = new System.Windows.Forms.CheckBox();
            this.natureBox = new System.Windows.Forms.ComboBox();
            this.natureLabel = new System.Windows.Forms.Label();
            this.resultGroupBox = new System.Windows.Forms.GroupBox();
            this.minIvSpeBox = new System.Windows.Forms.TextBox();
            this.minIvSpdBox = new System.Windows.Forms.TextBox();
            this.minIvSpaBox = new System.Windows.Forms.TextBox();
            this.minIvDefBox = new System.Windows.Forms.TextBox();
            this.minIvAtkBox = new System.Windows.Forms.TextBox();
            this.minIvHpBox = new System.Windows.Forms.TextBox();
            this.maxIvSpeBox = new System.Windows.Forms.TextBox();
            this.maxIvSpdBox = new System.Windows.Forms.TextBox();
            this.maxIvSpaBox = new System.Windows.Forms.TextBox();
            this.maxIvDefBox = new System.Windows.Forms.TextBox();
            this.maxIvAtkBox = new System.Windows.Forms.TextBox();
            this.maxIvHpBox = new System.Windows.Forms.TextBox();
            this.rangeLabelSpe = new System.Windows.Forms.Label();
            this.rangeLabelSpd = new System.Windows.Forms.Label();
            this.rangeLabelSpa = new System.Windows.Forms.Label();
            this.rangeLabelDef = new System.Windows.Forms.Label();
            this.rangeLabelAtk = new System.Windows.Forms.Label();
            this.rangeLabelHp = new System.Windows.Forms.Label();
            this.moreResultButton = new System.Windows.Forms.Button();
            this.levelLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.levelBox = new SeedSearch.NumericTextBox();
            this.statHpBox = new SeedSearch.NumericTextBox();
            this.statAtkBox = new SeedSearch.NumericTextBox();
            this.statDefBox = new SeedSearch.NumericTextBox();
            this.statSpaBox = new SeedSearch.NumericTextBox();
            this.statSpdBox = new SeedSearch.NumericTextBox();
            this.statSpeBox = new SeedSearch.NumericTextBox();
            this.evHpBox = new SeedSearch.NumericTextBox();
            this.evAtkBox = new SeedSearch.NumericTextBox();
            this.evDefBox = new SeedSearch.NumericTextBox();
            this.evSpaBox = new SeedSearch.NumericTextBox();
            this.evSpdBox = new SeedSearch.NumericTextBox();
            this.evSpeBox = new SeedSearch.NumericTextBox();
            this.evGroupBox.SuspendLayout();
            this.statGroupBox.SuspendLayout();
            this.inputGroupBox.SuspendLayout();
            this.resultGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // hpPlusButton
            // 
            this.hpPlusButton.Font = new System.Drawing.Font("PMingLiU", 7F);
            this.hpPlusButton.Location = new System.Drawing.Point(14, 76);
            this.hpPlusButton.Name = "hpPlusButton";
            this.hpPlusButton.Size = new System.Drawing.Size(35, 23);
            this.hpPlusButton.TabIndex = 6;
            this.hpPlusButton.TabStop = false;
            this.hpPlusButton.Text = "(-10)";
            this.hpPlusButton.UseVisualStyleBackColor = true;
            this.hpPlusButton.Click += new System.EventHandler(this.hpPlus_Click);
            // 
            // hpMinusButton
            // 
            this.hpMinusButton.Font = new System.Drawing.Font("PMingLiU", 7F);
            this.hpMinusButton.Location = new System.Drawing.Point(14, 18);
            this.hpMinusButton.Name = "hpMinusButton";
            this.hpMinusButton.Size = new System.Drawing.Size(35, 23);
            this.hpMinusButton.TabIndex = 9;
            this.hpMinusButton.TabStop = false;
            this.hpMinusButton.Text = "+(-10)";
            this.hpMinusButton.UseVisualStyleBackColor = true;
            this.hpMinusButton.Click += new System.EventHandler(this.hpMinus_Click);
            // 
            // atkPlusButton
            // 
            this.atkPlusButton.Font = new System.Drawing.Font("PMingLiU", 7F);
            this.atkPlusButton.Location = new System.Drawing.Point(53, 76);
            this.atkPlusButton.Name = "atkPlusButton";
            this.atkPlusButton.Size = new System.Drawing.Size(35, 23);
            this.atkPlusButton.TabIndex = 10;
            this.atkPlusButton.TabStop = false;
            this.atkPlusButton.Text = "(-10)";
            this.atkPlusButton.UseVisualStyleBackColor = true;
            this.atkPlusButton.Click += new System.EventHandler(this.atkPlus_Click);
            // 
            // defPlusButton
            // 
            this.defPlusButton.Font = new System.Drawing.Font("PMingLiU", 7F);
            this.defPlusButton.Location = new System.Drawing.Point(92, 76);
            this.defPlusButton.Name = "defPlusButton";
            this.defPlusButton.Size = new System.Drawing.Size(35, 23);
            this.defPlusButton.TabIndex = 12;
            this.defPlusButton.TabStop = false;
            this.defPlusButton.Text = "(-10)";
            this.defPlusButton.UseVisualStyleBackColor = true;
            this.defPlusButton.Click += new System.EventHandler(this.defPlus_Click);
            // 
            // spaPlusButton
            // 
            this.spaPlusButton.Font = new System.Drawing.Font("PMingLiU", 7F);
            this.spaPlusButton.Location = new System.Drawing.Point(131, 76);
            this.spaPlusButton.Name = "spaPlusButton";
            this.spaPlusButton.Size = new System.Drawing.Size(35, 23);
            this.spaPlusButton.TabIndex = 14;
            this.spaPlusButton.TabStop = false;
            this.spaPlusButton.Text = "(-10)";
            this.spaPlusButton.UseVisualStyleBackColor = true;
            this.spaPlusButton.Click += new System.EventHandler(this.spaPlus_Click);
            // 
            // spdPlusButton
            // 
            this.spdPlusButton.Font = new System.Drawing.Font("PMingLiU", 7F);
            this.spdPlusButton.Location = new System.Drawing.Point(170, 76);
            this.spdPlusButton.Name = "spdPlusButton";
            this.spdPlusButton.Size = new System.Drawing.Size(35, 23);
            this.spdPlusButton.TabIndex = 16;
            this.spdPlusButton.TabStop = false;
            this.spdPlusButton.Text = "(-10)";
            this.spdPlusButton.UseVisualStyleBackColor = true;
            this.spdPlusButton.Click += new System.EventHandler(this.spdPlus_Click);
            // 
            // spePlusButton
            // 
            this.spePlusButton.Font = new System.Drawing.Font("PMingLiU", 7F);
            this.spePlusButton.Location = new System.Drawing.Point(209, 76);
            this.spePlusButton.Name = "spePlusButton";
            this.spePlusButton.Size = new System.Drawing.Size(35, 23);
            this.spePlusButton.TabIndex = 18;
            this.spePlusButton.TabStop = false;
            this.spePlusButton.Text = "(-10)";
            this.spePlusButton.UseVisualStyleBackColor = true;
            this.spePlusButton.Click += new System.EventHandler(this.spePlus_Click);
            // 
            // atkMinusButton
            // 
            this.atkMinusButton.Font = new System.Drawing.Font("PMingLiU", 7F);
            this.atkMinusButton.Location = new System.Drawing.Point(53, 18);
            this.atkMinusButton.Name = "atkMinusButton";
            this.atkMinusButton.Size = new System.Drawing.Size(35, 23);
            this.atkMinusButton.TabIndex = 21;
            this.atkMinusButton.TabStop = false;
            this.atkMinusButton.Text = "+(-10)";
            this.atkMinusButton.UseVisualStyleBackColor = true;
            this.atkMinusButton.Click += new System.EventHandler(this.atkMinus_Click);
            // 
            // defMinusButton
            // 
            this.defMinusButton.Font = new System.Drawing.Font("PMingLiU", 7F);
            this.defMinusButton.Location = new System.Drawing.Point(92, 18);
            this.defMinusButton.Name = "defMinusButton";
            this.defMinusButton.Size = new System.Drawing.Size(35, 23);
            this.defMinusButton.TabIndex = 23;
            this.defMinusButton.TabStop = false;
            this.defMinusButton.Text = "+(-10)";
            this.defMinusButton.UseVisualStyleBackColor = true;
            this.defMinusButton.Click += new System.EventHandler(this.defMinus_Click);
            // 
            // spaMinusButton
            // 
            this.spaMinusButton.Font = new System.Drawing.Font("PMingLiU", 7F);
            this.spaMinusButton.Location = new System.Drawing.Point(131, 18);
            this.spaMinusButton.Name = "spaMinusButton";
            this.spaMinusButton.Size = new System.Drawing.Size(35, 23);
            this.spaMinusButton.TabIndex = 25;
            this.spaMinusButton.TabStop = false;
            this.spaMinusButton.Text = "+(-10)";
            this.spaMinusButton.UseVisualStyleBackColor = true;
            this.spaMinusButton.Click += new System.EventHandler(this.spaMinus_Click);
            // 
            // spdMinusButton
            // 
            this.spdMinusButton.Font = new System.Drawing.Font("PMingLiU", 7F);
            this.spdMinusButton.Location = new System.Drawing.Point(170, 18);
            this.spdMinusButton.Name = "spdMinusButton";
            this.spdMinusButton.Size = new System.Drawing.Size(35, 23);
            this.spdMinusButton.TabIndex = 27;
            this.spdMinusButton.TabStop = false;
            this.spdMinusButton.Text = "+(-10)";
            this.spdMinusButton.UseVisualStyleBackColor = true;
            this.spdMinusButton.Click += new System.EventHandler(this.spdMinus_Click);
            // 
            // speMinusButton
            // 
            this.speMinusButton.Font = new System.Drawing.Font("PMingLiU", 7F);
            this.speMinusButton.Location = new System.Drawing.Point(209, 18);
            this.speMinusButton.Name = "speMinusButton";
            this.speMinusButton.Size = new System.Drawing.Size(35, 23);
            this.speMinusButton.TabIndex = 29;
            this.speMinusButton.TabStop = false;
            this.speMinusButton.Text = "+(-10)";
            this.speMinusButton.UseVisualStyleBackColor = true;
            this.speMinusButton.Click += new System.EventHandler(this.speMinus_Click);
            // 
            // evGroupBox
            // 
            this.evGroupBox.Controls.Add(this.hpMinusButton);
            this.evGroupBox.Controls.Add(this.speMinusButton);
            this.evGroupBox.Controls.Add(this.evHpBox);
            this.evGroupBox.Controls.Add(this.evAtkBox);
            this.evGroupBox.Controls.Add(this.spdMinusButton);
            this.evGroupBox.Controls.Add(this.evDefBox);
            this.evGroupBox.Controls.Add(this.evSpaBox);
            this.evGroupBox.Controls.Add(this.spaMinusButton);
            this.evGroupBox.Controls.Add(this.evSpdBox);
            this.evGroupBox.Controls.Add(this.evSpeBox);
            this.evGroupBox.Controls.Add(this.defMinusButton);
            this.evGroupBox.Controls.Add(this.hpPlusButton);
            this.evGroupBox.Controls.Add(this.atkMinusButton);
            this.evGroupBox.Controls.Add(this.atkPlusButton);
            this.evGroupBox.Controls.Add(this.spePlusButton);
            this.evGroupBox.Controls.Add(this.defPlusButton);
            this.evGroupBox.Controls.Add(this.spdPlusButton);
            this.evGroupBox.Controls.Add(this.spaPlusButton);
            this.evGroupBox.Location = new System.Drawing.Point(6, 101);
            this.evGroupBox.Name = "evGroupBox";
            this.evGroupBox.Size = new System.Drawing.Size(258, 111);
            this.evGroupBox.TabIndex = 33;
            this.evGroupBox.TabStop = false;
            this.evGroupBox.Tag = "31";
            this.evGroupBox.Text = "應甈揋";
            // 
            // speciesLabel
            // 
            this.speciesLabel.AutoSize = true;
            this.speciesLabel.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.speciesLabel.Location = new System.Drawing.Point(6, 19);
            this.speciesLabel.Name = "speciesLabel";
            this.speciesLabel.Size = new System.Drawing.Size(61, 15);
            this.speciesLabel.TabIndex = 31;
            this.speciesLabel.Text = " ";
            this.speciesLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // speciesBox
            // 
            this.speciesBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.speciesBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.speciesBox.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.speciesBox.FormattingEnabled = true;
            this.speciesBox.Location = new System.Drawing.Point(66, 14);
            this.speciesBox.Name = "speciesBox";
            this.speciesBox.Size = new System.Drawing.Size(150, 23);
            this.speciesBox.TabIndex = 0;
            this.speciesBox.SelectedIndexChanged += new System.EventHandler(this.speciesBox_SelectedIndexChanged);
            // 
            // statGroupBox
            // 
            this.statGroupBox.Controls.Add(this.statHpBox);
            this.statGroupBox.Controls.Add(this.statAtkBox);
            this.statGroupBox.Controls.Add(this.statDefBox);
            this.statGroupBox.Controls.Add(this.statSpaBox);
            this.statGroupBox.Controls.Add(this.statSpdBox);
            this.statGroupBox.Controls.Add(this.statSpeBox);
            this.statGroupBox.Location = new System.Drawing.Point(6, 43);
            this.statGroupBox.Name = "statGroupBox";
            this.statGroupBox.Size = new System.Drawing.Size(258, 52);
            this.statGroupBox.TabIndex = 31;
            this.statGroupBox.TabStop = false;
            this.statGroupBox.Tag = "31";
            this.statGroupBox.Text = "偲捵揋";
            // 
            // applyButton
            // 
            this.applyButton.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.applyButton.Location = new System.Drawing.Point(29, 248);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(111, 23);
            this.applyButton.TabIndex = 46;
            this.applyButton.Text = "";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.apply_Click);
            // 
            // inputGroupBox
            // 
            this.inputGroupBox.Controls.Add(this.hardyCheckBox);
            this.inputGroupBox.Controls.Add(this.natureBox);
            this.inputGroupBox.Controls.Add(this.natureLabel);
            this.inputGroupBox.Controls.Add(this.statGroupBox);
            this.inputGroupBox.Controls.Add(this.evGroupBox);
            this.inputGroupBox.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.inputGroupBox.Location = new System.Drawing.Point(8, 23);
            this.inputGroupBox.Name = "inputGroupBox";
            this.inputGroupBox.Size = new System.Drawing.Size(270, 219);
            this.inputGroupBox.TabIndex = 2;
            this.inputGroupBox.TabStop = false;
            // 
            // hardyCheckBox
            // 
            this.hardyCheckBox.AutoSize = true;
            this.hardyCheckBox.Location = new System.Drawing.Point(178, 19);
            this.hardyCheckBox.Name = "hardyCheckBox";
            this.hardyCheckBox.Size = new System.Drawing.Size(83, 19);
            this.hardyCheckBox.TabIndex = 34;
            this.hardyCheckBox.Text = "薟砂醒刦";
            this.hardyCheckBox.UseVisualStyleBackColor = true;
            this.hardyCheckBox.CheckedChanged += new System.EventHandler(this.hardyCheckBox_CheckedChanged);
            // 
            // natureBox
            // 
            this.natureBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.natureBox.FormattingEnabled = true;
            this.natureBox.Items.AddRange(new object[] {
            ".",
            ". ",
            ".",
            ".",
            ".",
            ".",
            ".",
            ".",
            ".",
            ".",
            ".",
            ".",
            ".",
            ".",
            ".",
            ".",
            ".",
            ".",
            ".",
            ".",
            ".",
            ".",
            ".",
            ".",
            "."});
            this.natureBox.Location = new System.Drawing.Point(58, 17);
            this.natureBox.Name = "natureBox";
            this.natureBox.Size = new System.Drawing.Size(114, 23);
            this.natureBox.TabIndex = 3;
            this.natureBox.SelectedIndexChanged += new System.EventHandler(this.natureBox_SelectedIndexChanged);
            // 
            // natureLabel
            // 
            this.natureLabel.AutoSize = true;
            this.natureLabel.Location = new System.Drawing.Point(23, 20);
            this.natureLabel.Name = "natureLabel";
            this.natureLabel.Size = new System.Drawing.Size(36, 15);
            this.natureLabel.TabIndex = 32;
            this.natureLabel.Text = ":";
            // 
            // resultGroupBox
            // 
            this.resultGroupBox.Controls.Add(this.minIvSpeBox);
            this.resultGroupBox.Controls.Add(this.minIvSpdBox);
            this.resultGroupBox.Controls.Add(this.minIvSpaBox);
            this.resultGroupBox.Controls.Add(this.minIvDefBox);
            this.resultGroupBox.Controls.Add(this.minIvAtkBox);
            this.resultGroupBox.Controls.Add(this.minIvHpBox);
            this.resultGroupBox.Controls.Add(this.maxIvSpeBox);
            this.resultGroupBox.Controls.Add(this.maxIvSpdBox);
            this.resultGroupBox.Controls.Add(this.maxIvSpaBox);
            this.resultGroupBox.Controls.Add(this.maxIvDefBox);
            this.resultGroupBox.Controls.Add(this.maxIvAtkBox);
            this.resultGroupBox.Controls.Add(this.maxIvHpBox);
            this.resultGroupBox.Controls.Add(this.rangeLabelSpe);
            this.resultGroupBox.Controls.Add(this.rangeLabelSpd);
            this.resultGroupBox.Controls.Add(this.rangeLabelSpa);
            this.resultGroupBox.Controls.Add(this.rangeLabelDef);
            this.resultGroupBox.Controls.Add(this.rangeLabelAtk);
            this.resultGroupBox.Controls.Add(this.rangeLabelHp);
            this.resultGroupBox.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.resultGroupBox.Location = new System.Drawing.Point(8, 277);
            this.resultGroupBox.Name = "resultGroupBox";
            this.resultGroupBox.Size = new System.Drawing.Size(270, 89);
            this.resultGroupBox.TabIndex = 51;
            this.resultGroupBox.TabStop = false;
            this.resultGroupBox.Text = "食紙揋珨";
            this.resultGroupBox.Enter += new System.EventHandler(this.resultGroupBox_Enter);
            // 
            // minIvSpeBox
            // 
            this.minIvSpeBox.Location = new System.Drawing.Point(216, 55);
            this.minIvSpeBox.Name = "minIvSpeBox";
            this.minIvSpeBox.ReadOnly = true;
            this.minIvSpeBox.Size = new System.Drawing.Size(33, 23);
            this.minIvSpeBox.TabIndex = 21;
            this.minIvSpeBox.TabStop = false;
            this.minIvSpeBox.Text = "31";
            // 
            // minIvSpdBox
            // 
            this.minIvSpdBox.Location = new System.Drawing.Point(177, 55);
            this.minIvSpdBox.Name = "minIvSpdBox";
            this.minIvSpdBox.ReadOnly = true;
            this.minIvSpdBox.Size = new System.Drawing.Size(33, 23);
            this.minIvSpdBox.TabIndex = 18;
            this.minIvSpdBox.TabStop = false;
            this.minIvSpdBox.Text = "31";
            // 
            // minIvSpaBox
            // 
            this.minIvSpaBox.Location = new System.Drawing.Point(138, 55);
            this.minIvSpaBox.Name = "minIvSpaBox";
            this.minIvSpaBox.ReadOnly = true;
            this.minIvSpaBox.Size = new System.Drawing.Size(33, 23);
            this.minIvSpaBox.TabIndex = 15;
            this.minIvSpaBox.TabStop = false;
            this.minIvSpaBox.Text = "31";
            // 
            // minIvDefBox
            // 
            this.minIvDefBox.Location = new System.Drawing.Point(99, 55);
            this.minIvDefBox.Name = "minIvDefBox";
            this.minIvDefBox.ReadOnly = true;
            this.minIvDefBox.Size = new System.Drawing.Size(33, 23);
            this.minIvDefBox.TabIndex = 12;
            this.minIvDefBox.TabStop = false;
            this.minIvDefBox.Text = "31";
            // 
            // minIvAtkBox
            // 
            this.minIvAtkBox.Location = new System.Drawing.Point(60, 55);
            this.minIvAtkBox.Name = "minIvAtkBox";
            this.minIvAtkBox.ReadOnly = true;
            this.minIvAtkBox.Size = new System.Drawing.Size(33, 23);
            this.minIvAtkBox.TabIndex = 9;
            this.minIvAtkBox.TabStop = false;
            this.minIvAtkBox.Text = "31";
            // 
            // minIvHpBox
            // 
            this.minIvHpBox.Location = new System.Drawing.Point(21, 55);
            this.minIvHpBox.Name = "minIvHpBox";
            this.minIvHpBox.ReadOnly = true;
            this.minIvHpBox.Size = new System.Drawing.Size(33, 23);
            this.minIvHpBox.TabIndex = 6;
            this.minIvHpBox.TabStop = false;
            this.minIvHpBox.Text = "31";
            // 
            // maxIvSpeBox
            // 
            this.maxIvSpeBox.Location = new System.Drawing.Point(216, 18);
            this.maxIvSpeBox.Name = "maxIvSpeBox";
            this.maxIvSpeBox.ReadOnly = true;
            this.maxIvSpeBox.Size = new System.Drawing.Size(33, 23);
            this.maxIvSpeBox.TabIndex = 20;
            this.maxIvSpeBox.TabStop = false;
            this.maxIvSpeBox.Text = "0";
            // 
            // maxIvSpdBox
            // 
            this.maxIvSpdBox.Location = new System.Drawing.Point(177, 18);
            this.maxIvSpdBox.Name = "maxIvSpdBox";
            this.maxIvSpdBox.ReadOnly = true;
            this.maxIvSpdBox.Size = new System.Drawing.Size(33, 23);
            this.maxIvSpdBox.TabIndex = 17;
            this.maxIvSpdBox.TabStop = false;
            this.maxIvSpdBox.Text = "0";
            // 
            // maxIvSpaBox
            // 
            this.maxIvSpaBox.Location = new System.Drawing.Point(138, 18);
            this.maxIvSpaBox.Name = "maxIvSpaBox";
            this.maxIvSpaBox.ReadOnly = true;
            this.maxIvSpaBox.Size = new System.Drawing.Size(33, 23);
            this.maxIvSpaBox.TabIndex = 14;
            this.maxIvSpaBox.TabStop = false;
            this.maxIvSpaBox.Text = "0";
            // 
            // maxIvDefBox
            // 
            this.maxIvDefBox.Location = new System.Drawing.Point(99, 18);
            this.maxIvDefBox.Name = "maxIvDefBox";
            this.maxIvDefBox.ReadOnly = true;
            this.maxIvDefBox.Size = new System.Drawing.Size(33, 23);
            this.maxIvDefBox.TabIndex = 11;
            this.maxIvDefBox.TabStop = false;
            this.maxIvDefBox.Text = "0";
            // 
            // maxIvAtkBox
            // 
            this.maxIvAtkBox.Location = new System.Drawing.Point(60, 18);
            this.maxIvAtkBox.Name = "maxIvAtkBox";
            this.maxIvAtkBox.ReadOnly = true;
            this.maxIvAtkBox.Size = new System.Drawing.Size(33, 23);
            this.maxIvAtkBox.TabIndex = 8;
            this.maxIvAtkBox.TabStop = false;
            this.maxIvAtkBox.Text = "0";
            // 
            // maxIvHpBox
            // 
            this.maxIvHpBox.Location = new System.Drawing.Point(21, 18);
            this.maxIvHpBox.Name = "maxIvHpBox";
            this.maxIvHpBox.ReadOnly = true;
            this.maxIvHpBox.Size = new System.Drawing.Size(33, 23);
            this.maxIvHpBox.TabIndex = 0;
            this.maxIvHpBox.TabStop = false;
            this.maxIvHpBox.Text = "0";
            // 
            // rangeLabelSpe
            // 
            this.rangeLabelSpe.AutoSize = true;
            this.rangeLabelSpe.Location = new System.Drawing.Point(227, 40);
            this.rangeLabelSpe.Name = "rangeLabelSpe";
            this.rangeLabelSpe.Size = new System.Drawing.Size(12, 15);
            this.rangeLabelSpe.TabIndex = 22;
            this.rangeLabelSpe.Text = "B";
            // 
            // rangeLabelSpd
            // 
            this.rangeLabelSpd.AutoSize = true;
            this.rangeLabelSpd.Location = new System.Drawing.Point(188, 40);
            this.rangeLabelSpd.Name = "rangeLabelSpd";
            this.rangeLabelSpd.Size = new System.Drawing.Size(12, 15);
            this.rangeLabelSpd.TabIndex = 19;
            this.rangeLabelSpd.Text = "B";
            // 
            // rangeLabelSpa
            // 
            this.rangeLabelSpa.AutoSize = true;
            this.rangeLabelSpa.Location = new System.Drawing.Point(149, 40);
            this.rangeLabelSpa.Name = "rangeLabelSpa";
            this.rangeLabelSpa.Size = new System.Drawing.Size(12, 15);
            this.rangeLabelSpa.TabIndex = 16;
            this.rangeLabelSpa.Text = "B";
            // 
            // rangeLabelDef
            // 
            this.rangeLabelDef.AutoSize = true;
            this.rangeLabelDef.Location = new System.Drawing.Point(110, 40);
            this.rangeLabelDef.Name = "rangeLabelDef";
            this.rangeLabelDef.Size = new System.Drawing.Size(12, 15);
            this.rangeLabelDef.TabIndex = 13;
            this.rangeLabelDef.Text = "B";
            // 
            // rangeLabelAtk
            // 
            this.rangeLabelAtk.AutoSize = true;
            this.rangeLabelAtk.Location = new System.Drawing.Point(71, 40);
            this.rangeLabelAtk.Name = "rangeLabelAtk";
            this.rangeLabelAtk.Size = new System.Drawing.Size(12, 15);
            this.rangeLabelAtk.TabIndex = 10;
            this.rangeLabelAtk.Text = "B";
            // 
            // rangeLabelHp
            // 
            this.rangeLabelHp.AutoSize = true;
            this.rangeLabelHp.Location = new System.Drawing.Point(32, 40);
            this.rangeLabelHp.Name = "rangeLabelHp";
            this.rangeLabelHp.Size = new System.Drawing.Size(12, 15);
            this.rangeLabelHp.TabIndex = 7;
            this.rangeLabelHp.Text = "B";
            // 
            // moreResultButton
            // 
            this.moreResultButton.Enabled = false;
            this.moreResultButton.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.moreResultButton.Location = new System.Drawing.Point(146, 248);
            this.moreResultButton.Name = "moreResultButton";
            this.moreResultButton.Size = new System.Drawing.Size(111, 23);
            this.moreResultButton.TabIndex = 47;
            this.moreResultButton.Text = "";
            this.moreResultButton.UseVisualStyleBackColor = true;
            this.moreResultButton.Click += new System.EventHandler(this.moreResult_Click);
            // 
            // levelLabel
            // 
            this.levelLabel.AutoSize = true;
            this.levelLabel.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.levelLabel.Location = new System.Drawing.Point(224, 18);
            this.levelLabel.Name = "levelLabel";
            this.levelLabel.Size = new System.Drawing.Size(20, 15);
            this.levelLabel.TabIndex = 53;
            this.levelLabel.Text = "ID";
            this.levelLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // okButton
            // 
            this.okButton.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.okButton.Location = new System.Drawing.Point(29, 372);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(228, 23);
            this.okButton.TabIndex = 48;
            this.okButton.Text = "";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.ok_Click);
            // 
            // levelBox
            // 
            this.levelBox.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.levelBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.levelBox.Location = new System.Drawing.Point(242, 14);
            this.levelBox.MaxValue = ((uint)(100u));
            this.levelBox.Name = "levelBox";
            this.levelBox.Placeholder = "";
            this.levelBox.Size = new System.Drawing.Size(33, 23);
            this.levelBox.TabIndex = 1;
            this.levelBox.Tag = "65535";
            this.levelBox.Text = "65535";
            this.levelBox.UseHexValue = false;
            this.levelBox.TextChanged += new System.EventHandler(this.levelBox_TextChanged);
            // 
            // statHpBox
            // 
            this.statHpBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.statHpBox.Location = new System.Drawing.Point(15, 18);
            this.statHpBox.MaxValue = ((uint)(999u));
            this.statHpBox.Name = "statHpBox";
            this.statHpBox.Placeholder = "H";
            this.statHpBox.Size = new System.Drawing.Size(33, 23);
            this.statHpBox.TabIndex = 4;
            this.statHpBox.Tag = "1536";
            this.statHpBox.Text = "31";
            this.statHpBox.UseHexValue = false;
            this.statHpBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.statBox_KeyDown);
            this.statHpBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.statHpBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.OnPreviewKeyDown);
            // 
            // statAtkBox
            // 
            this.statAtkBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.statAtkBox.Location = new System.Drawing.Point(54, 18);
            this.statAtkBox.MaxValue = ((uint)(999u));
            this.statAtkBox.Name = "statAtkBox";
            this.statAtkBox.Placeholder = "A";
            this.statAtkBox.Size = new System.Drawing.Size(33, 23);
            this.statAtkBox.TabIndex = 5;
            this.statAtkBox.Tag = "1536";
            this.statAtkBox.Text = "31";
            this.statAtkBox.UseHexValue = false;
            this.statAtkBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.statBox_KeyDown);
            this.statAtkBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.statAtkBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.OnPreviewKeyDown);
            // 
            // statDefBox
            // 
            this.statDefBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.statDefBox.Location = new System.Drawing.Point(93, 18);
            this.statDefBox.MaxValue = ((uint)(999u));
            this.statDefBox.Name = "statDefBox";
            this.statDefBox.Placeholder = "B";
            this.statDefBox.Size = new System.Drawing.Size(33, 23);
            this.statDefBox.TabIndex = 6;
            this.statDefBox.Tag = "1536";
            this.statDefBox.Text = "31";
            this.statDefBox.UseHexValue = false;
            this.statDefBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.statBox_KeyDown);
            this.statDefBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.statDefBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.OnPreviewKeyDown);
            // 
            // statSpaBox
            // 
            this.statSpaBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.statSpaBox.Location = new System.Drawing.Point(132, 18);
            this.statSpaBox.MaxValue = ((uint)(999u));
            this.statSpaBox.Name = "statSpaBox";
            this.statSpaBox.Placeholder = "C";
            this.statSpaBox.Size = new System.Drawing.Size(33, 23);
            this.statSpaBox.TabIndex = 7;
            this.statSpaBox.Tag = "1536";
            this.statSpaBox.Text = "31";
            this.statSpaBox.UseHexValue = false;
            this.statSpaBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.statBox_KeyDown);
            this.statSpaBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.statSpaBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.OnPreviewKeyDown);
            // 
            // statSpdBox
            // 
            this.statSpdBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.statSpdBox.Location = new System.Drawing.Point(171, 18);
            this.statSpdBox.MaxValue = ((uint)(999u));
            this.statSpdBox.Name = "statSpdBox";
            this.statSpdBox.Placeholder = "D";
            this.statSpdBox.Size = new System.Drawing.Size(33, 23);
            this.statSpdBox.TabIndex = 8;
            this.statSpdBox.Tag = "1536";
            this.statSpdBox.Text = "31";
            this.statSpdBox.UseHexValue = false;
            this.statSpdBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.statBox_KeyDown);
            this.statSpdBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.statSpdBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.OnPreviewKeyDown);
            // 
            // statSpeBox
            // 
            this.statSpeBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.statSpeBox.Location = new System.Drawing.Point(210, 18);
            this.statSpeBox.MaxValue = ((uint)(999u));
            this.statSpeBox.Name = "statSpeBox";
            this.statSpeBox.Placeholder = "S";
            this.statSpeBox.Size = new System.Drawing.Size(33, 23);
            this.statSpeBox.TabIndex = 9;
            this.statSpeBox.Tag = "1536";
            this.statSpeBox.Text = "31";
            this.statSpeBox.UseHexValue = false;
            this.statSpeBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.statBox_KeyDown);
            this.statSpeBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.statSpeBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.OnPreviewKeyDown);
            // 
            // evHpBox
            // 
            this.evHpBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.evHpBox.Location = new System.Drawing.Point(15, 47);
            this.evHpBox.MaxValue = ((uint)(252u));
            this.evHpBox.Name = "evHpBox";
            this.evHpBox.Placeholder = "H";
            this.evHpBox.Size = new System.Drawing.Size(33, 23);
            this.evHpBox.TabIndex = 10;
            this.evHpBox.Tag = "31";
            this.evHpBox.Text = "0";
            this.evHpBox.UseHexValue = false;
            this.evHpBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.evBox_KeyDown);
            this.evHpBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.evHpBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.OnPreviewKeyDown);
            // 
            // evAtkBox
            // 
            this.evAtkBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.evAtkBox.Location = new System.Drawing.Point(54, 47);
            this.evAtkBox.MaxValue = ((uint)(252u));
            this.evAtkBox.Name = "evAtkBox";
            this.evAtkBox.Placeholder = "A";
            this.evAtkBox.Size = new System.Drawing.Size(33, 23);
            this.evAtkBox.TabIndex = 11;
            this.evAtkBox.Tag = "31";
            this.evAtkBox.Text = "0";
            this.evAtkBox.UseHexValue = false;
            this.evAtkBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.evBox_KeyDown);
            this.evAtkBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.evAtkBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.OnPreviewKeyDown);
            // 
            // evDefBox
            // 
            this.evDefBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.evDefBox.Location = new System.Drawing.Point(93, 47);
            this.evDefBox.MaxValue = ((uint)(252u));
            this.evDefBox.Name = "evDefBox";
            this.evDefBox.Placeholder = "B";
            this.evDefBox.Size = new System.Drawing.Size(33, 23);
            this.evDefBox.TabIndex = 12;
            this.evDefBox.Tag = "31";
            this.evDefBox.Text = "0";
            this.evDefBox.UseHexValue = false;
            this.evDefBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.evBox_KeyDown);
            this.evDefBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.evDefBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.OnPreviewKeyDown);
            // 
            // evSpaBox
            // 
            this.evSpaBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.evSpaBox.Location = new System.Drawing.Point(132, 47);
            this.evSpaBox.MaxValue = ((uint)(252u));
            this.evSpaBox.Name = "evSpaBox";
            this.evSpaBox.Placeholder = "C";
            this.evSpaBox.Size = new System.Drawing.Size(33, 23);
            this.evSpaBox.TabIndex = 13;
            this.evSpaBox.Tag = "31";
            this.evSpaBox.Text = "0";
            this.evSpaBox.UseHexValue = false;
            this.evSpaBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.evBox_KeyDown);
            this.evSpaBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.evSpaBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.OnPreviewKeyDown);
            // 
            // evSpdBox
            // 
            this.evSpdBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.evSpdBox.Location = new System.Drawing.Point(171, 47);
            this.evSpdBox.MaxValue = ((uint)(252u));
            this.evSpdBox.Name = "evSpdBox";
            this.evSpdBox.Placeholder = "D";
            this.evSpdBox.Size = new System.Drawing.Size(33, 23);
            this.evSpdBox.TabIndex = 14;
            this.evSpdBox.Tag = "31";
            this.evSpdBox.Text = "0";
            this.evSpdBox.UseHexValue = false;
            this.evSpdBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.evBox_KeyDown);
            this.evSpdBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.evSpdBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.OnPreviewKeyDown);
            // 
            // evSpeBox
            // 
            this.evSpeBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.evSpeBox.Location = new System.Drawing.Point(210, 47);
            this.evSpeBox.MaxValue = ((uint)(252u));
            this.evSpeBox.Name = "evSpeBox";
            this.evSpeBox.Placeholder = "S";
            this.evSpeBox.Size = new System.Drawing.Size(33, 23);
            this.evSpeBox.TabIndex = 15;
            this.evSpeBox.Tag = "31";
            this.evSpeBox.Text = "0";
            this.evSpeBox.UseHexValue = false;
            this.evSpeBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.evBox_KeyDown);
            this.evSpeBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.evSpeBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.OnPreviewKeyDown);
            // 
            // IvCalculatorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(286, 409);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.levelBox);
            this.Controls.Add(this.moreResultButton);
            this.Controls.Add(this.levelLabel);
            this.Controls.Add(this.resultGroupBox);
            this.Controls.Add(this.speciesBox);
            this.Controls.Add(this.speciesLabel);
            this.Controls.Add(this.inputGroupBox);
            this.Controls.Add(this.applyButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "IvCalculatorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "粳";
            this.Load += new System.EventHandler(this.OnLoad);
            this.evGroupBox.ResumeLayout(false);
            this.evGroupBox.PerformLayout();
            this.statGroupBox.ResumeLayout(false);
            this.statGroupBox.PerformLayout();
            this.inputGroupBox.ResumeLayout(false);
            this.inputGroupBox.PerformLayout();
            this.resultGroupBox.ResumeLayout(false);
            this.resultGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
