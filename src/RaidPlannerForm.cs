using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SwShRNGLibrary;

namespace SeedSearch
{
    public partial class RaidPlannerForm : Form
    {
        private string[] speciesNames;
        private int baseHeight;
        private int lastRankIndex;
        private int lastRomIndex;

        private List<ComboBox>[] speciesBoxes;
        private List<Button>[] deleteButtons;
        private List<ComboBox>[] abilityBoxes;
        private List<CheckBox>[] shinyChecks;
        private List<CheckBox>[] genderChecks;
        private List<CheckBox>[] natureChecks;

        private List<ComboBox>[] secondRomSpeciesBoxes = new List<ComboBox>[5];
        private List<Button>[] secondRomDeleteButtons = new List<Button>[5];
        private List<ComboBox>[] secondRomAbilityBoxes = new List<ComboBox>[5];
        private List<CheckBox>[] secondRomShinyChecks = new List<CheckBox>[5];
        private List<CheckBox>[] secondRomGenderChecks = new List<CheckBox>[5];
        private List<CheckBox>[] secondRomNatureChecks = new List<CheckBox>[5];

        private List<ComboBox>[] firstRomSpeciesBoxes = new List<ComboBox>[5];
        private List<Button>[] firstRomDeleteButtons = new List<Button>[5];
        private List<ComboBox>[] firstRomAbilityBoxes = new List<ComboBox>[5];
        private List<CheckBox>[] firstRomShinyChecks = new List<CheckBox>[5];
        private List<CheckBox>[] firstRomGenderChecks = new List<CheckBox>[5];
        private List<CheckBox>[] firstRomNatureChecks = new List<CheckBox>[5];

        private string[] abilityOptions = new string[] { StringDecoder.Decode("牼愣ȹ錘娹"), StringDecoder.Decode(""), StringDecoder.Decode("牿愢Ⱦ娡勸庛") };

        private EventRaid eventRaid = new EventRaid();

        public RaidPlannerForm()
        {
            InitializeComponent();
        }

        private void RaidPlannerForm_Load(object sender, EventArgs e)
        {
            baseHeight = this.Height;
            for (int rank = 0; rank < 5; rank++)
            {
                firstRomSpeciesBoxes[rank] = new List<ComboBox>();
                secondRomSpeciesBoxes[rank] = new List<ComboBox>();
                firstRomDeleteButtons[rank] = new List<Button>();
                secondRomDeleteButtons[rank] = new List<Button>();
                firstRomAbilityBoxes[rank] = new List<ComboBox>();
                secondRomAbilityBoxes[rank] = new List<ComboBox>();
                firstRomShinyChecks[rank] = new List<CheckBox>();
                secondRomShinyChecks[rank] = new List<CheckBox>();
                firstRomGenderChecks[rank] = new List<CheckBox>();
                secondRomGenderChecks[rank] = new List<CheckBox>();
                firstRomNatureChecks[rank] = new List<CheckBox>();
                secondRomNatureChecks[rank] = new List<CheckBox>();
            }
            romComboBox.SelectedIndex = 0;
            speciesNames = Pokemon.GetAllPokemonList()
                .Where(species => species.Name != StringDecoder.Decode("AűɮͯѸ"))
                .Select(species => species.GetDefaultName())
                .ToArray();
            Array.Sort(speciesNames, StringComparer.CurrentCulture);
            lastRankIndex = 0;
            rankComboBox.SelectedIndex = 0;
        }

        private void RemoveRow_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            int rank = rankComboBox.SelectedIndex;
            int row = deleteButtons[rank].IndexOf(button);
            this.Controls.Remove(deleteButtons[rank][row]);
            this.Controls.Remove(speciesBoxes[rank][row]);
            this.Controls.Remove(abilityBoxes[rank][row]);
            this.Controls.Remove(genderChecks[rank][row]);
            this.Controls.Remove(natureChecks[rank][row]);
            this.Controls.Remove(shinyChecks[rank][row]);
            deleteButtons[rank].RemoveAt(row);
            speciesBoxes[rank].RemoveAt(row);
            abilityBoxes[rank].RemoveAt(row);
            genderChecks[rank].RemoveAt(row);
            natureChecks[rank].RemoveAt(row);
            shinyChecks[rank].RemoveAt(row);
            RefreshRows();
        }

        private void RefreshRows()
        {
            try
            {
                int height = baseHeight;
                SelectRom(lastRomIndex);
                int top;
                foreach (ComboBox box in speciesBoxes[lastRankIndex])
                {
                    this.Controls.Remove(box);
                }
                foreach (ComboBox box in abilityBoxes[lastRankIndex])
                {
                    this.Controls.Remove(box);
                }
                foreach (CheckBox check in genderChecks[lastRankIndex])
                {
                    this.Controls.Remove(check);
                }
                foreach (CheckBox check in natureChecks[lastRankIndex])
                {
                    this.Controls.Remove(check);
                }
                foreach (CheckBox check in shinyChecks[lastRankIndex])
                {
                    this.Controls.Remove(check);
                }
                foreach (Button button in deleteButtons[lastRankIndex])
                {
                    this.Controls.Remove(button);
                }

                SelectRom(romComboBox.SelectedIndex);
                top = baseHeight - 65;
                foreach (ComboBox box in speciesBoxes[rankComboBox.SelectedIndex])
                {
                    box.Top = top;
                    top += 35;
                    this.Controls.Add(box);
                    height += 35;
                }
                top = baseHeight - 65;
                foreach (ComboBox box in abilityBoxes[rankComboBox.SelectedIndex])
                {
                    box.Top = top;
                    top += 35;
                    this.Controls.Add(box);
                }
                top = baseHeight - 65;
                foreach (CheckBox check in genderChecks[rankComboBox.SelectedIndex])
                {
                    check.Top = top;
                    top += 35;
                    this.Controls.Add(check);
                }
                top = baseHeight - 65;
                foreach (CheckBox check in shinyChecks[rankComboBox.SelectedIndex])
                {
                    check.Top = top;
                    top += 35;
                    this.Controls.Add(check);
                }
                top = baseHeight - 65;
                foreach (CheckBox check in natureChecks[rankComboBox.SelectedIndex])
                {
                    check.Top = top;
                    top += 35;
                    this.Controls.Add(check);
                }
                top = baseHeight - 65;
                foreach (Button button in deleteButtons[rankComboBox.SelectedIndex])
                {
                    button.Top = top;
                    top += 35;
                    this.Controls.Add(button);
                }
                this.Height = height;
            }
            catch
            {
            }
        }

        private void AddRow(int romIndex, int rankIndex, string speciesName, int abilityIndex, bool fixedGender, bool fixedNature, bool forceShiny)
        {
            SelectRom(romIndex);

            Button deleteButton = new Button();
            deleteButton.Text = StringDecoder.Decode("Ö");
            deleteButton.Left = importButton.Left;
            deleteButton.Width = 40;
            deleteButton.Click += new EventHandler(RemoveRow_Click);

            ComboBox speciesBox = new ComboBox();
            speciesBox.Items.AddRange(speciesNames);
            speciesBox.Left = deleteButton.Right + 6;
            speciesBox.Width = 130;
            speciesBox.SelectedIndex = 0;
            if (speciesName != StringDecoder.Decode(""))
            {
                speciesBox.Text = speciesName;
            }

            ComboBox abilityBox = new ComboBox();
            abilityBox.Items.AddRange(abilityOptions);
            abilityBox.Left = speciesBox.Right + 6;
            abilityBox.Width = 100;
            abilityBox.DropDownStyle = ComboBoxStyle.DropDownList;
            abilityBox.SelectedIndex = abilityIndex;

            CheckBox genderCheck = new CheckBox();
            genderCheck.Text = StringDecoder.Decode("怣匦哸墛");
            genderCheck.Left = abilityBox.Right + 6;
            genderCheck.Checked = fixedGender;

            CheckBox natureCheck = new CheckBox();
            natureCheck.Text = StringDecoder.Decode("怣椿哸墛");
            natureCheck.Left = genderCheck.Right + 6;
            natureCheck.Checked = fixedNature;

            CheckBox shinyCheck = new CheckBox();
            shinyCheck.Text = StringDecoder.Decode("艷酑㉇嗸徛");
            shinyCheck.Left = natureCheck.Right + 6;
            shinyCheck.Checked = forceShiny;

            deleteButtons[rankIndex].Add(deleteButton);
            speciesBoxes[rankIndex].Add(speciesBox);
            abilityBoxes[rankIndex].Add(abilityBox);
            genderChecks[rankIndex].Add(genderCheck);
            natureChecks[rankIndex].Add(natureCheck);
            shinyChecks[rankIndex].Add(shinyCheck);

            SelectRom(romComboBox.SelectedIndex);
            if (rankIndex == rankComboBox.SelectedIndex && romIndex == romComboBox.SelectedIndex)
            {
                RefreshRows();
            }
        }

        private void AddRow_Click(object sender, EventArgs e)
        {
            AddRow(romComboBox.SelectedIndex, rankComboBox.SelectedIndex, StringDecoder.Decode(""), 0, false, false, false);
        }

        private void RankComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshRows();
            lastRankIndex = rankComboBox.SelectedIndex;
        }

        private void RomComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshRows();
            lastRomIndex = romComboBox.SelectedIndex;
        }

        private void SelectRom(int romIndex)
        {
            if (romIndex == 0)
            {
                speciesBoxes = firstRomSpeciesBoxes;
                abilityBoxes = firstRomAbilityBoxes;
                deleteButtons = firstRomDeleteButtons;
                genderChecks = firstRomGenderChecks;
                natureChecks = firstRomNatureChecks;
                shinyChecks = firstRomShinyChecks;
                return;
            }
            speciesBoxes = secondRomSpeciesBoxes;
            abilityBoxes = secondRomAbilityBoxes;
            deleteButtons = secondRomDeleteButtons;
            genderChecks = secondRomGenderChecks;
            natureChecks = secondRomNatureChecks;
            shinyChecks = secondRomShinyChecks;
        }

        private void ClearAllRows()
        {
            for (int rank = 0; rank < 5; rank++)
            {
                int row = 0;
                while (0 < deleteButtons[rank].Count)
                {
                    this.Controls.Remove(deleteButtons[rank][row]);
                    this.Controls.Remove(speciesBoxes[rank][row]);
                    this.Controls.Remove(abilityBoxes[rank][row]);
                    this.Controls.Remove(genderChecks[rank][row]);
                    this.Controls.Remove(natureChecks[rank][row]);
                    this.Controls.Remove(shinyChecks[rank][row]);
                    deleteButtons[rank].RemoveAt(row);
                    speciesBoxes[rank].RemoveAt(row);
                    abilityBoxes[rank].RemoveAt(row);
                    genderChecks[rank].RemoveAt(row);
                    natureChecks[rank].RemoveAt(row);
                    shinyChecks[rank].RemoveAt(row);
                }
            }
            RefreshRows();
        }

        private int GetAbilityIndex(RaidBattleSlot slot)
        {
            if (slot.ForceHiddenAbility)
            {
                return 2;
            }
            if (slot.allowHiddenAbility)
            {
                return 1;
            }
            return 0;
        }

        private void ImportButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = StringDecoder.Decode("");
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    eventRaid = new EventRaid();
                    eventRaid.Import(File.ReadAllText(dialog.FileName));
                    ClearAllRows();
                    for (int romIndex = 0; romIndex < 2; romIndex++)
                    {
                        for (int rank = 0; rank < 5; rank++)
                        {
                            for (int i = 0; i < eventRaid.GetEventList((Rom)romIndex)[0][rank].Count; i++)
                            {
                                RaidBattleSlot slot = eventRaid.GetEventList((Rom)romIndex)[0][rank][i];
                                AddRow(romIndex, rank, slot.pokemon.GetDefaultName(), GetAbilityIndex(slot), slot.FixedGender != Gender.Genderless, slot.FixedNature != Nature.other, slot.ForceShiny);
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }
    }
}
