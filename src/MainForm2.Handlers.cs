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

        private void RunSearch()
        {
            int region = 0;
            if (FixedGenderItem.Checked)
            {
                if (columnSecondRadio.Checked)
                {
                    region = 1;
                }
                if (columnFirstRadio.Checked)
                {
                    region = 2;
                }
            }
            if (LocationCombo.SelectedIndex < DenCount)
            {
                RaidDenHelper.SaveRaidState(SearchConfig.gameDataPath, ulong.Parse(firstResultTextBox.Text, System.Globalization.NumberStyles.HexNumber), RaidDenHelper.denPositions[LocationCombo.SelectedIndex + denIndexOffset][0], RaidDenHelper.denPositions[LocationCombo.SelectedIndex + denIndexOffset][1], displaySecondRadio.Checked ? 0 : 1, 0, region, searchTargets[historyCombo.SelectedIndex]);
                return;
            }
            RaidDenHelper.SaveRaidState(SearchConfig.gameDataPath, ulong.Parse(firstResultTextBox.Text, System.Globalization.NumberStyles.HexNumber), 0, 0, 2, LocationCombo.SelectedIndex - DenCount, region, searchTargets[historyCombo.SelectedIndex]);
        }

        private void HandleSearchClick(object sender, EventArgs e)
        {
            RunSearch();
            if (RaidDenHelper.currentLanguage == Language.JPN)
            {
                MessageBox.Show(StringDecoder.Decode("BQsRBhEXDV0QMUFcdlxGLEBGVkosWVFLSw=="));
                return;
            }
            MessageBox.Show(StringDecoder.Decode("BR8VBhYzFU0JHw1XeGBeV0ZOGw=="));
        }

        private void HandleFilterClick(object sender, EventArgs e)
        {
        }

        private void OnOutputTimeChanged(object sender, EventArgs e)
        {
            SearchConfig.outputsearchtime = exitMenuItem.Checked;
        }

        private void ResetResults()
        {
        }

        private void ResetAll(object sender, EventArgs e)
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
                    localeCombo.SelectedIndex = 0;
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
            if (!FixedGenderItem.Checked)
            {
                return;
            }
            if (RaidDenHelper.currentLanguage != Language.JPN)
            {
                return;
            }
            if (AreaCombo.SelectedIndex < areaCount)
            {
                localeCombo.DataSource = RaidData.GetDenNames(AreaCombo.SelectedIndex, SelectedRegion);
                localeCombo.SelectedIndex = 0;
                localeCombo.Visible = true;
                LocationCombo.SelectedIndex = RaidDenHelper.denNumberGrid[AreaCombo.SelectedIndex + columnIndex, localeCombo.SelectedIndex] - denIndexOffset;
                return;
            }
            localeCombo.Visible = false;
            LocationCombo.SelectedIndex = AreaCombo.SelectedIndex + (DenCount - areaCount);
        }

        private void OnSubAreaChanged(object sender, EventArgs e)
        {
            if (!FixedGenderItem.Checked)
            {
                return;
            }
            LocationCombo.SelectedIndex = RaidDenHelper.denNumberGrid[AreaCombo.SelectedIndex + columnIndex, localeCombo.SelectedIndex] - denIndexOffset;
        }
        private void HandleSubAreaClick(object sender, EventArgs e)
        {
        }
        private void HandleTargetClick(object sender, EventArgs e)
        {
        }

        private void ShowInfoDialog(object sender, EventArgs e)
        {
            AboutForm form = new AboutForm();
            form.ShowDialog();
        }

        private void ExportData(object sender, EventArgs e)
        {
            try
            {
                RaidDenHelper.SaveDens(SearchConfig.gameDataPath, searchTargets);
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

        private void HandleExportClick(object sender, EventArgs e)
        {
        }

        private void UpdateStatusLabel(object sender, EventArgs e)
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

        private void HandleRefreshClick(object sender, EventArgs e)
        {
            OnGridSelectionChanged(null, null);
        }

        private void ShowResultForm(object sender, EventArgs e)
        {
            if (dataLoader == null)
            {
                dataLoader = new MainForm();
            }
            if (dataLoader.IsDisposed)
            {
                dataLoader = new MainForm();
            }
            if (dataLoader.IsOpen)
            {
                dataLoader.Activate();
                return;
            }
            dataLoader.Show();
        }

        private void ShowHelpDialog(object sender, EventArgs e)
        {
            RaidPlannerForm form = new RaidPlannerForm();
            form.ShowDialog();
        }

        private void OnWildAreaChecked(object sender, EventArgs e)
        {
            if (!columnThirdRadio.Checked)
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
            if (!columnSecondRadio.Checked)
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

        private void HandleIsleClick(object sender, EventArgs e)
        {
        }

        private void OnFilterChanged(object sender, EventArgs e)
        {
            RefreshCheckboxes();
        }

        private void OnTargetChanged(object sender, EventArgs e)
        {
            RefreshCheckboxes();
        }

        private void OnOptionChanged(object sender, EventArgs e)
        {
            RefreshCheckboxes();
        }

        private void EnableSearchOptions(object sender, EventArgs e)
        {
            UpdateProbabilityStatus(true);
        }

        private void HandleRadioClick(object sender, EventArgs e)
        {
        }

        private void HandleMenuClick(object sender, EventArgs e)
        {
        }

        private void ApplyModeTwo(object sender, EventArgs e)
        {
            RefreshCheckboxes();
            PopulateComboBox(2);
        }

        private void TimedSearchSecondary(object sender, EventArgs e)
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Restart();
            if (!isLoaded)
            {
                Console.WriteLine(StringDecoder.Decode("JVdLW05NGx8NDwcLGxwAVQYACw4bAQ4QWh1cBxoIGhgDCghQGwMADBkKTBsNCAAbWEANBgYfGg8OUk0RFw1bWlhCUVxHSkhSGxYEHktdSU0EG1heBTsaEBEdC18QBDMVBxc8BAYACw4bAQ4QWh1FR0BSD2xHB1YRAxtCPRUSECclHVENABxKQB8RFABBE1lYHxgCFHN3UlESF0EGUlxNbgESEgEeQl4KS0QbFhBcXllbVAAwU1FeCxoOGRdcOBoQESslFQADFwBTXFBbVVZNGxYDDU8IBxIBDgJIHQoMTQNISx0CAgU="));
                OnSearchClick();
                Console.WriteLine(StringDecoder.Decode("JVdLW05NGx8NDwcLGxwAVQYACw4bAQ4QWh1cBxoIGhgDCghQGwMADBkKTBsNCAAbWEANBgYfGg8OUk0RFw1bWlhCUVxHSkhSGxYEHktdSU0EG1heBTsaEBEdC18QBDMVBxc8BA4BBx1KWgsaFwZQQk4qVFdSUxoOQ00GHwFIAA1AGgJBUFVXCl5QXBBYV0ZJF0QVBUlKGg5RTVZMBg5BUkteRA4VHEgJDENTREhUQk4BVk8XNBEOESklHU0EG1heBTsQCw4GCAJBC10NFFIXAV9UCA5CRUpJRzs/F1lAXElVSjQKElxXW0l5WAdYFxtZTEtESw=="));
                PopulateComboBox(1);
            }
            stopwatch.Stop();
            Console.WriteLine(string.Format(StringDecoder.Decode("JVdLW05NGx8NDwcLGxwAVQYACw5cWw4bXl1FC1pAR1RnVkAcGkEGRyROUEhHP1ReVw=="), stopwatch.ElapsedMilliseconds));
        }

        private void TimedSearchPrimary(object sender, EventArgs e)
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Restart();
            if (!isLoaded)
            {
                Console.WriteLine(StringDecoder.Decode("JVdLW05NGx8NDwcLGxwAVQYACw4bAQ4QWh1cBxoIGhgDCghQGwMADBkKTBsNCAAbWEANBgYfGg8OUk0RFw1bWlhCUVxHSkhSGxYEHktdSU0EG1heBTsaEBEdC18QBDMVBxc8BAYACw4bAQ4QWh1FR0BSD2xHB1YRAxtCPRUSECclHVENABxKQB8RFABBE1lYHxgCFHN3UlESF0EGUlxNbgESEgEeQl4KS0QbFhBcXllbVAAwU1FeCxoOGRdcOBoQESslFQADFwBTXFBbVVZNGxYDDU8IBxIBDgJIHQoMTQNISx0CAgU="));
                OnSearchClick();
                Console.WriteLine(StringDecoder.Decode("JVdLW05NGx8NDwcLGxwAVQYACw4bAQ4QWh1cBxoIGhgDCghQGwMADBkKTBsNCAAbWEANBgYfGg8OUk0RFw1bWlhCUVxHSkhSGxYEHktdSU0EG1heBTsaEBEdC18QBDMVBxc8BA4BBx1KWgsaFwZQQk4qVFdSUxoOQ00GHwFIAA1AGgJBUFVXCl5QXBBYV0ZJF0QVBUlKGg5RTVZMBg5BUkteRA4VHEgJDENTREhUQk4BVk8XNBEOESklHU0EG1heBTsZDxEAHABCCU8EHxkKDwgeWBQDAFtLa0xIVUEIXVlYXm5fU0ZHRhxdQV5TQ0g="));
                PopulateComboBox(0);
            }
            stopwatch.Stop();
            Console.WriteLine(string.Format(StringDecoder.Decode("JVdLW05NGx8NDwcLGxwAVQYACw5cWw4bXl1FC1pAR1RnVkAcGkEGRyRHUk1HdlQGAhcXBFtfQABFGA1VA15K"), stopwatch.ElapsedMilliseconds));
        }

        private void ApplyModeThree(object sender, EventArgs e)
        {
            RefreshCheckboxes();
            PopulateComboBox(3);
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
        private void HandleTextClick(object sender, EventArgs e)
        {
        }
        private void HandleMirrorClick(object sender, EventArgs e)
        {
        }

        private void OnUse3ConsChanged(object sender, EventArgs e)
        {
            SearchConfig.use3cons = debugMenuItem.Checked;
            TimedSearchPrimary(null, null);
        }

        private void HandleUse3ConsClick(object sender, EventArgs e)
        {
        }

        private void OnCrownTundraChecked(object sender, EventArgs e)
        {
            if (!columnFirstRadio.Checked)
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
