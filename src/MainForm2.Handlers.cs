using SwShRNGLibrary;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.Json;
using System.Windows.Forms;

namespace SeedSearch
{
    public partial class MainForm2 : Form
    {
        private void SaveSettingsOnClose(object sender, FormClosedEventArgs e)
        {
            try
            {
                JsonSerializerOptions options = new JsonSerializerOptions();
                options.WriteIndented = true;
                string json = JsonSerializer.Serialize(SearchConfig, options);
                File.WriteAllText(StringDecoder.Decode("CBwIFxMMDFQSGwdWFw8XDFcSG0NPX2JLS0BGVUcbQ0Y="), json);
            }
            catch (Exception)
            {
                string message = StringDecoder.Decode("CBwIFxMIFlRICkBCRkkZTUFQXXBGRg==");
                string caption = StringDecoder.Decode("CBwIFxMIFlRICkBCRkkZTUFQXXBGRg==");
                if (RaidDenHelper.currentLanguage == Language.JPN)
                {
                    message = StringDecoder.Decode("CBwIFxMMDFQSGwdWFw8XDFcSG0NPX2JLS0BGVUcbQ0Z1fldJQ1Q=");
                    caption = StringDecoder.Decode("CBwIFxMUG1QDD1pD");
                }
                else
                {
                    message = StringDecoder.Decode("CBwIFxMIFlRLSEBNVRsdV1ZDFxcXSw==");
                    caption = StringDecoder.Decode("CBg/BBMUG1QZHwwXQ13alI3Z");
                }
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        private void SaveSeed()
        {
            int region = 0;
            if (useDenListMenuItem.Checked)
            {
                if (isleOfArmorRadio.Checked)
                {
                    region = 1;
                }
                if (crownTundraRadio.Checked)
                {
                    region = 2;
                }
            }
            if (LocationCombo.SelectedIndex < DenCount)
            {
                RaidDenHelper.SaveRaidState(SearchConfig.gameDataPath, ulong.Parse(seedTextBox.Text, System.Globalization.NumberStyles.HexNumber), RaidDenHelper.denPositions[LocationCombo.SelectedIndex + denIndexOffset][0], RaidDenHelper.denPositions[LocationCombo.SelectedIndex + denIndexOffset][1], normalDenRadio.Checked ? 0 : 1, 0, region, profiles[profileCombo.SelectedIndex]);
                return;
            }
            RaidDenHelper.SaveRaidState(SearchConfig.gameDataPath, ulong.Parse(seedTextBox.Text, System.Globalization.NumberStyles.HexNumber), 0, 0, 2, LocationCombo.SelectedIndex - DenCount, region, profiles[profileCombo.SelectedIndex]);
        }

        private void OnSaveSeedClick(object sender, EventArgs e)
        {
            SaveSeed();
            if (RaidDenHelper.currentLanguage == Language.JPN)
            {
                MessageBox.Show(StringDecoder.Decode("BQsRBhEXDV0QMUFcdlxGLEBGVkosWVFLSw=="));
                return;
            }
            MessageBox.Show(StringDecoder.Decode("BR8VBhYzFU0JHw1XeGBeV0ZOGw=="));
        }

        private void OnAutoTabMenuClick(object sender, EventArgs e)
        {
        }

        private void OnOutputTimeChanged(object sender, EventArgs e)
        {
            SearchConfig.outputsearchtime = outputSearchTimeMenuItem.Checked;
        }

        private void ResetResults()
        {
        }

        private void OnInstallEventDataClick(object sender, EventArgs e)
        {
            string caption = RaidDenHelper.currentLanguage == Language.JPN ? StringDecoder.Decode("CBwIHBI=") : StringDecoder.Decode("CRwDCh8KBkE=");
            string message = RaidDenHelper.currentLanguage == Language.JPN ? StringDecoder.Decode("CBwIHBIUGkMcC1daEwATXlwHAA1TSxxYVQENFw==") : StringDecoder.Decode("CBw4ERdIfklUW1hQXRAAEhMHUU1HTlxOdl0GVhYcDxBKGgQFHEwT");
            string errorMessage = RaidDenHelper.currentLanguage == Language.JPN ? StringDecoder.Decode("CBwIFxMMDFQSGwdWFw8XDFcSG0MbDANXUFU=") : StringDecoder.Decode("CBwIFxMIFlRGGzUMAkcXEEMbUUwW");
            try
            {
                RemoteFiles.InstallResources();
                RaidData.Reload();
                LoadLocationList();
                LocationCombo.SelectedIndex = 0;
                if (RaidDenHelper.currentLanguage == Language.JPN)
                {
                    denNameCombo.SelectedIndex = 0;
                    AreaCombo.SelectedIndex = 0;
                }
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            catch (Exception)
            {
                MessageBox.Show(errorMessage, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        private void OnAreaComboChanged(object sender, EventArgs e)
        {
            if (!useDenListMenuItem.Checked)
            {
                return;
            }
            if (RaidDenHelper.currentLanguage != Language.JPN)
            {
                return;
            }
            if (AreaCombo.SelectedIndex < areaCount)
            {
                denNameCombo.DataSource = RaidData.GetDenNames(AreaCombo.SelectedIndex, SelectedRegion);
                denNameCombo.SelectedIndex = 0;
                denNameCombo.Visible = true;
                LocationCombo.SelectedIndex = RaidDenHelper.denNumberGrid[AreaCombo.SelectedIndex + columnIndex, denNameCombo.SelectedIndex] - denIndexOffset;
                return;
            }
            denNameCombo.Visible = false;
            LocationCombo.SelectedIndex = AreaCombo.SelectedIndex + (DenCount - areaCount);
        }

        private void OnSubAreaChanged(object sender, EventArgs e)
        {
            if (!useDenListMenuItem.Checked)
            {
                return;
            }
            LocationCombo.SelectedIndex = RaidDenHelper.denNumberGrid[AreaCombo.SelectedIndex + columnIndex, denNameCombo.SelectedIndex] - denIndexOffset;
        }
        private void OnSeedTextChanged(object sender, EventArgs e)
        {
        }
        private void OnNormalDenChanged(object sender, EventArgs e)
        {
        }

        private void ShowAboutDialog(object sender, EventArgs e)
        {
            AboutForm form = new AboutForm();
            form.ShowDialog();
        }

        private void OnSaveProfilesClick(object sender, EventArgs e)
        {
            try
            {
                RaidDenHelper.SaveDens(SearchConfig.gameDataPath, profiles);
            }
            catch (Exception)
            {
                string message = StringDecoder.Decode("CBwIFxMMDFQSGwdWFw8XDFcSG0NYS09eX0BcVUcbQ0Y=");
                string caption = StringDecoder.Decode("CBwIFxMwG1QcDFc6Fw8XDFc6G1BLSw==");
                if (RaidDenHelper.currentLanguage == Language.JPN)
                {
                    message = StringDecoder.Decode("CBwIFxMMDFQSGwdWFw8XDFcSG0NPX2JLS0BGVUcbQ0Z1fldJQ1Q=");
                    caption = StringDecoder.Decode("CBwIFxMIFlZHVVtedg==");
                }
                else
                {
                    message = StringDecoder.Decode("CBwIFxMIFlRddFBbXV9NNlQdV0BIAA==");
                    caption = StringDecoder.Decode("CBw4ERc+ExZKHBsLfmMDFkw=");
                }
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        private void OnOptionsMenuClick(object sender, EventArgs e)
        {
        }

        private void CheckForUpdate(object sender, EventArgs e)
        {
            string latest = RemoteFiles.FetchFirstLine(Text);
            if (latest != Text)
            {
                string label = RaidDenHelper.currentLanguage == Language.JPN ? StringDecoder.Decode("BQsRBhIJF1Y=") + latest + StringDecoder.Decode("Fw==") : StringDecoder.Decode("FwQeDAAb") + latest + StringDecoder.Decode("HwUdCg==");
                linkLabel.Text = label;
                linkLabel.Visible = true;
            }
        }

        private void OpenLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(StringDecoder.Decode("JVdLW05NGx8NDwcLGxwAVQYACw5cWw4bXl1FC1pZTEgICVtUWwVRQ1NDSkgcDV0fXFYJQgwDABtfXV9YTFRYWhhSW0FLBBFUQ0hXSh0HHhhDUF9RSENKGw8DVkMCDxtKEFNWUktLR0IMEFAZXEYQAw=="));
        }

        private void OnUseSeedClick(object sender, EventArgs e)
        {
            OnResultDoubleClick(null, null);
        }

        private void ShowHelpWindow(object sender, EventArgs e)
        {
            if (helpWindow == null)
            {
                helpWindow = new MainForm();
            }
            if (helpWindow.IsDisposed)
            {
                helpWindow = new MainForm();
            }
            if (helpWindow.IsOpen)
            {
                helpWindow.Activate();
                return;
            }
            helpWindow.Show();
        }

        private void ShowRaidPlanner(object sender, EventArgs e)
        {
            RaidPlannerForm form = new RaidPlannerForm();
            form.ShowDialog();
        }

        private void OnWildAreaChecked(object sender, EventArgs e)
        {
            if (!wildAreaRadio.Checked)
            {
                return;
            }
            SelectedRegion = SwShRNGLibrary.Region.WildArea;
            columnIndex = 0;
            denIndexOffset = 0;
            int total = 0;
            IReadOnlyList<MaxRaidArea> areas = MaxRaidArea.GetAreaList(Rom.Shield, SwShRNGLibrary.Region.WildArea);
            areaCount = areas.Count;
            foreach (MaxRaidArea area in areas)
            {
                total += area.DenList.Count;
            }
            DenCount = total;
            LoadLocationList();
            LoadSelectedProfile();
            denGroupBox.Enabled = LocationCombo.SelectedIndex < DenCount;
        }

        private void OnIsleOfArmorChecked(object sender, EventArgs e)
        {
            if (!isleOfArmorRadio.Checked)
            {
                return;
            }
            SelectedRegion = SwShRNGLibrary.Region.IsleOfArmor;
            columnIndex = MaxRaidArea.GetAreaList(Rom.Shield, SwShRNGLibrary.Region.WildArea).Count;
            denIndexOffset = 99;
            int total = 0;
            IReadOnlyList<MaxRaidArea> areas = MaxRaidArea.GetAreaList(Rom.Shield, SwShRNGLibrary.Region.IsleOfArmor);
            areaCount = areas.Count;
            foreach (MaxRaidArea area in areas)
            {
                total += area.DenList.Count;
            }
            DenCount = total;
            LoadLocationList();
            LoadSelectedProfile();
            denGroupBox.Enabled = LocationCombo.SelectedIndex < DenCount;
        }

        private void OnSavedSeedGroupEnter(object sender, EventArgs e)
        {
        }

        private void OnCharacteristicChanged(object sender, EventArgs e)
        {
            RefreshCheckboxes();
        }

        private void OnSlot2AbilityChanged(object sender, EventArgs e)
        {
            RefreshCheckboxes();
        }

        private void OnSlot4AbilityChanged(object sender, EventArgs e)
        {
            RefreshCheckboxes();
        }

        private void OnOffsetComboChanged(object sender, EventArgs e)
        {
            UpdateProbabilityStatus(true);
        }

        private void OnSlot1NatureChanged(object sender, EventArgs e)
        {
        }

        private void OnAbilityTextUpdate(object sender, EventArgs e)
        {
        }

        private void OnSlot3IvChanged(object sender, EventArgs e)
        {
            RefreshCheckboxes();
            PopulateCharacteristicBox(2);
        }

        private void OnSlot2IvChanged(object sender, EventArgs e)
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Restart();
            if (!isFillingBoxes)
            {
                Console.WriteLine(StringDecoder.Decode("JVdLW05NGx8NDwcLGxwAVQYACw4bAQ4QWh1cBxoIGhgDCghQGwMADBkKTBsNCAAbWEANBgYfGg8OUk0RFw1bWlhCUVxHSkhSGxYEHktdSU0EG1heBTsaEBEdC18QBDMVBxc8BAYACw4bAQ4QWh1FR0BSD2xHB1YRAxtCPRUSECclHVENABxKQB8RFABBE1lYHxgCFHN3UlESF0EGUlxNbgESEgEeQl4KS0QbFhBcXllbVAAwU1FeCxoOGRdcOBoQESslFQADFwBTXFBbVVZNGxYDDU8IBxIBDgJIHQoMTQNISx0CAgU="));
                AnalyzeIvs();
                Console.WriteLine(StringDecoder.Decode("JVdLW05NGx8NDwcLGxwAVQYACw4bAQ4QWh1cBxoIGhgDCghQGwMADBkKTBsNCAAbWEANBgYfGg8OUk0RFw1bWlhCUVxHSkhSGxYEHktdSU0EG1heBTsaEBEdC18QBDMVBxc8BA4BBx1KWgsaFwZQQk4qVFdSUxoOQ00GHwFIAA1AGgJBUFVXCl5QXBBYV0ZJF0QVBUlKGg5RTVZMBg5BUkteRA4VHEgJDENTREhUQk4BVk8XNBEOESklHU0EG1heBTsQCw4GCAJBC10NFFIXAV9UCA5CRUpJRzs/F1lAXElVSjQKElxXW0l5WAdYFxtZTEtESw=="));
                PopulateCharacteristicBox(1);
            }
            stopwatch.Stop();
            Console.WriteLine(string.Format(StringDecoder.Decode("JVdLW05NGx8NDwcLGxwAVQYACw5cWw4bXl1FC1pAR1RnVkAcGkEGRyROUEhHP1ReVw=="), stopwatch.ElapsedMilliseconds));
        }

        private void OnSlot1IvChanged(object sender, EventArgs e)
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Restart();
            if (!isFillingBoxes)
            {
                Console.WriteLine(StringDecoder.Decode("JVdLW05NGx8NDwcLGxwAVQYACw4bAQ4QWh1cBxoIGhgDCghQGwMADBkKTBsNCAAbWEANBgYfGg8OUk0RFw1bWlhCUVxHSkhSGxYEHktdSU0EG1heBTsaEBEdC18QBDMVBxc8BAYACw4bAQ4QWh1FR0BSD2xHB1YRAxtCPRUSECclHVENABxKQB8RFABBE1lYHxgCFHN3UlESF0EGUlxNbgESEgEeQl4KS0QbFhBcXllbVAAwU1FeCxoOGRdcOBoQESslFQADFwBTXFBbVVZNGxYDDU8IBxIBDgJIHQoMTQNISx0CAgU="));
                AnalyzeIvs();
                Console.WriteLine(StringDecoder.Decode("JVdLW05NGx8NDwcLGxwAVQYACw4bAQ4QWh1cBxoIGhgDCghQGwMADBkKTBsNCAAbWEANBgYfGg8OUk0RFw1bWlhCUVxHSkhSGxYEHktdSU0EG1heBTsaEBEdC18QBDMVBxc8BA4BBx1KWgsaFwZQQk4qVFdSUxoOQ00GHwFIAA1AGgJBUFVXCl5QXBBYV0ZJF0QVBUlKGg5RTVZMBg5BUkteRA4VHEgJDENTREhUQk4BVk8XNBEOESklHU0EG1heBTsZDxEAHABCCU8EHxkKDwgeWBQDAFtLa0xIVUEIXVlYXm5fU0ZHRhxdQV5TQ0g="));
                PopulateCharacteristicBox(0);
            }
            stopwatch.Stop();
            Console.WriteLine(string.Format(StringDecoder.Decode("JVdLW05NGx8NDwcLGxwAVQYACw5cWw4bXl1FC1pAR1RnVkAcGkEGRyRHUk1HdlQGAhcXBFtfQABFGA1VA15K"), stopwatch.ElapsedMilliseconds));
        }

        private void OnSlot4IvChanged(object sender, EventArgs e)
        {
            RefreshCheckboxes();
            PopulateCharacteristicBox(3);
        }

        private void ValidateInputText(object sender, EventArgs e)
        {
            NumericTextBox textBox = (NumericTextBox)sender;
            if (textBox.Text.Equals(StringDecoder.Decode("BQsRBhF/")) || textBox.Text.Equals(StringDecoder.Decode("BQsRBh52")))
            {
                textBox.Text = StringDecoder.Decode("GhUACg==");
            }
            RefreshCheckboxes();
        }

        private void CopySourceText(object sender, EventArgs e)
        {
            ValidateInputText(sender, e);
            columnMinStat.Text = BaseTextBox.Text;
        }
        private void OnSlot2CheckChanged(object sender, EventArgs e)
        {
        }
        private void OnAutoIvMenuClick(object sender, EventArgs e)
        {
        }

        private void OnUse3ConsChanged(object sender, EventArgs e)
        {
            SearchConfig.use3cons = use3ConsMenuItem.Checked;
            OnSlot1IvChanged(null, null);
        }

        private void HandleUse3ConsClick(object sender, EventArgs e)
        {
        }

        private void OnCrownTundraChecked(object sender, EventArgs e)
        {
            if (!crownTundraRadio.Checked)
            {
                return;
            }
            SelectedRegion = SwShRNGLibrary.Region.CrownTundra;
            columnIndex = MaxRaidArea.GetAreaList(Rom.Shield, SwShRNGLibrary.Region.WildArea).Count + MaxRaidArea.GetAreaList(Rom.Shield, SwShRNGLibrary.Region.IsleOfArmor).Count;
            denIndexOffset = 189;
            int total = 0;
            IReadOnlyList<MaxRaidArea> areas = MaxRaidArea.GetAreaList(Rom.Shield, SwShRNGLibrary.Region.CrownTundra);
            areaCount = areas.Count;
            foreach (MaxRaidArea area in areas)
            {
                total += area.DenList.Count;
            }
            DenCount = total;
            LoadLocationList();
            LoadSelectedProfile();
            denGroupBox.Enabled = LocationCombo.SelectedIndex < DenCount;
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
