/*
 * Fills and reacts to the per-slot controls of a seed search form that has up to four slots, each
 * with a species, an ability choice, six IV boxes, an ID box and a characteristic box. Species
 * changes store the parsed species in selectedSpecies, cache its ability array in a per-slot field
 * and rebuild that slot's ability list; FindAbilityIndex later maps a shown, possibly translated,
 * name back into that cached array. ApplyFilters builds one SeedChecker per valid slot and drops
 * grid seeds that fail them. Other handlers bring in IV calculator results, load presets, switch
 * between den-list and free species entry, and flash the taskbar.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using SwShRNGLibrary;

using static SwShRNGLibrary.Pokemon;
using static SwShRNGLibrary.LangExtension;

namespace SeedSearch
{
    public partial class MainForm2 : Form
    {
        /// <summary>
        /// Rebuilds slot 2's ability list when its species changes. It returns early, leaving every
        /// field untouched, if the combo is unset, the text doesn't parse or the species has no
        /// ability array. Otherwise selectedSpecies[1] and slot2Abilities are updated first, so
        /// GetAbilities and FindAbilityIndex see the new species.
        /// </summary>
        private void OnSlot2SpeciesChanged(object sender, EventArgs e)
        {
            // The handler can run before the combo exists, and it is also called directly from
            // OnFormLoad with null arguments, which it ignores.
            if (SecondaryCombo == null) return;
            var species = RaidDenHelper.ParseSpecies(SecondaryCombo.Text);
            if (species == null) return;

            selectedSpecies[1] = species;
            var abilities = GetAbilities(1);
            if (abilities == null) return;
            slot2Abilities = abilities;

            // In den-list mode the form entry at the combo's SelectedIndex sets the ability index,
            // the flawless IV count and the hidden lock. The combo's item order must therefore
            // match Species2Forms.
            if (useDenListMenuItem.Checked)
            {
                Slot2IndexBox.SelectedIndex = Species2Forms[SecondaryCombo.SelectedIndex].Hidden;
                Slot2FlawlessCount.Value = Species2Forms[SecondaryCombo.SelectedIndex].FlawlessIV;
                hiddenLocks[1] = Species2Forms[SecondaryCombo.SelectedIndex].HiddenLock;
            }

            // In den-list mode the form's Hidden value decides; otherwise the index box does.
            // Index 1 lists every distinct ability, index 0 lists the first two, and any other
            // index lists only the last one. With abilities {A, A, H}: index 0 shows {A}, index 1
            // shows {A, H}, index 2 shows {H}.
            if (useDenListMenuItem.Checked ? Species2Forms[SecondaryCombo.SelectedIndex].Hidden == 1 : Slot2IndexBox.SelectedIndex == 1)
            {
                Slot2NameBox.Items.Clear();
                // Distinct keeps first-occurrence order, so a duplicated ability is shown once.
                string[] names = slot2Abilities.Distinct().ToArray();
                if (RaidDenHelper.currentLanguage != Language.JPN)
                {
                    for (int i = 0; i < names.Length; i++)
                    {
                        names[i] = Translate(names[i], RaidDenHelper.currentLanguage);
                    }
                }
                Slot2NameBox.Items.AddRange(names);
            }
            else if (Slot2IndexBox.SelectedIndex == 0)
            {
                Slot2NameBox.Items.Clear();
                // Array.Resize allocates a new two-element array for the local only, so
                // slot2Abilities keeps the full array that FindAbilityIndex searches.
                Array.Resize(ref abilities, 2);
                var normalNames = abilities.Distinct().ToArray();
                if (RaidDenHelper.currentLanguage != Language.JPN)
                {
                    for (int i = 0; i < normalNames.Length; i++)
                    {
                        normalNames[i] = Translate(normalNames[i], RaidDenHelper.currentLanguage);
                    }
                }
                Slot2NameBox.Items.AddRange(normalNames);
            }
            else
            {
                Slot2NameBox.Items.Clear();
                // The last array element is taken as the only choice for any index other than 0
                // and 1.
                Slot2NameBox.Items.Add(RaidDenHelper.currentLanguage != Language.JPN ? Translate(abilities[abilities.Length - 1], RaidDenHelper.currentLanguage) : abilities[abilities.Length - 1]);
            }

            // Every branch adds at least one item, so index 0 always exists here.
            Slot2NameBox.SelectedIndex = 0;
        }
        /// <summary>
        /// Slot 3 version of the species-change handler: same early returns, caching into
        /// selectedSpecies[2] and slot3Abilities, and the same three-way choice of listed
        /// abilities.
        /// </summary>
        private void OnSlot3SpeciesChanged(object sender, EventArgs e)
        {
            if (TertiaryCombo == null) return;
            var species = RaidDenHelper.ParseSpecies(TertiaryCombo.Text);
            if (species == null) return;

            selectedSpecies[2] = species;
            var abilities = GetAbilities(2);
            if (abilities == null) return;
            slot3Abilities = abilities;

            if (useDenListMenuItem.Checked)
            {
                Slot3IndexBox.SelectedIndex = Species3Forms[TertiaryCombo.SelectedIndex].Hidden;
                Slot3FlawlessCount.Value = Species3Forms[TertiaryCombo.SelectedIndex].FlawlessIV;
                hiddenLocks[2] = Species3Forms[TertiaryCombo.SelectedIndex].HiddenLock;
            }

            if (useDenListMenuItem.Checked ? Species3Forms[TertiaryCombo.SelectedIndex].Hidden == 1 : Slot3IndexBox.SelectedIndex == 1)
            {
                Slot3NameBox.Items.Clear();
                string[] names = slot3Abilities.Distinct().ToArray();
                if (RaidDenHelper.currentLanguage != Language.JPN)
                {
                    for (int i = 0; i < names.Length; i++)
                    {
                        names[i] = Translate(names[i], RaidDenHelper.currentLanguage);
                    }
                }
                Slot3NameBox.Items.AddRange(names);
            }
            else if (Slot3IndexBox.SelectedIndex == 0)
            {
                Slot3NameBox.Items.Clear();
                Array.Resize(ref abilities, 2);
                var normalNames = abilities.Distinct().ToArray();
                if (RaidDenHelper.currentLanguage != Language.JPN)
                {
                    for (int i = 0; i < normalNames.Length; i++)
                    {
                        normalNames[i] = Translate(normalNames[i], RaidDenHelper.currentLanguage);
                    }
                }
                Slot3NameBox.Items.AddRange(normalNames);
            }
            else
            {
                Slot3NameBox.Items.Clear();
                Slot3NameBox.Items.Add(RaidDenHelper.currentLanguage != Language.JPN ? Translate(abilities[abilities.Length - 1], RaidDenHelper.currentLanguage) : abilities[abilities.Length - 1]);
            }

            Slot3NameBox.SelectedIndex = 0;
        }
        /// <summary>
        /// Returns the cached species' ability array with no copy, so callers must not change it in
        /// place.
        /// </summary>
        private string[] GetAbilities(int slot)
        {
            return selectedSpecies[slot].Ability;
        }
        /// <summary>
        /// Chooses which ability entries a slot allows from its ability type: 0 gives the first
        /// two, 1 gives all three, 2 gives only the third, and any other value gives an empty
        /// array. Types 1 and 2 need at least three entries.
        /// </summary>
        private string[] GetAbilitySlots(int slot)
        {
            var abilityIndex = GetSlotAbilityType(slot);
            var abilities = GetAbilities(slot);
            switch (abilityIndex)
            {
                case 0:
                    return new[] { abilities[0], abilities[1] };
                case 1:
                    return new[] { abilities[0], abilities[1], abilities[2] };
                case 2:
                    return new[] { abilities[2] };
                default:
                    return new string[0];
            }
        }
        /// <summary>
        /// Maps a shown ability name back to an index in the slot's cached array. Any slot number
        /// other than 0 to 2 uses slot 4's array. It returns the index when exactly one entry
        /// matches and -2 when three match. It returns -1 for no match, two matches or more than
        /// three. Example: {A, A, H} gives 2 for H and -1 for A.
        /// </summary>
        private int FindAbilityIndex(string name, int slot)
        {
            string[] names = (slot == 0 ? slot1Abilities : slot == 1 ? slot2Abilities : slot == 2 ? slot3Abilities : slot4Abilities);
            int matches = 0;
            // Japanese names are compared as stored. Any other language compares each stored name
            // after Translate, because the list boxes show translated text.
            if (RaidDenHelper.currentLanguage == Language.JPN)
            {
                for (int i = 0; i < names.Length; i++)
                {
                    if (names[i] == name)
                    {
                        matches++;
                    }
                }
                // The second pass is needed only to find the position of the single match; the
                // first pass just counts.
                if (matches == 1)
                {
                    for (int i = 0; i < names.Length; i++)
                    {
                        if (names[i] == name)
                        {
                            return i;
                        }
                    }
                }
                return matches == 3 ? -2 : -1;
            }
            for (int i = 0; i < names.Length; i++)
            {
                if (Translate(names[i], RaidDenHelper.currentLanguage) == name)
                {
                    matches++;
                }
            }
            if (matches == 1)
            {
                for (int i = 0; i < names.Length; i++)
                {
                    if (Translate(names[i], RaidDenHelper.currentLanguage) == name)
                    {
                        return i;
                    }
                }
            }
            return matches == 3 ? -2 : -1;
        }
        /// <summary>
        /// Ability changes only need the checkbox state recomputed.
        /// </summary>
        private void OnSlot3AbilityChanged(object sender, EventArgs e)
        {
            RefreshCheckboxes();
        }
        /// <summary>
        /// Removes grid seeds that fail the filters of the filled slots. Each slot whose boxes pass
        /// AreSlotsValid adds one SeedChecker, in slot order. The checker at position j is then
        /// tested against the seed from the grid plus a fixed offset chosen for j.
        /// </summary>
        private void ApplyFilters(object sender, EventArgs e)
        {
            List<SeedChecker> checks = new List<SeedChecker>();
            var slotGroups = new[] { Slot1Boxes, Slot2Boxes, Slot3Boxes, Slot4Boxes };
            for (int slot = 0; slot < slotGroups.Length; slot++)
            {
                if (AreSlotsValid(slotGroups[slot]))
                {
                    SeedChecker check = new SeedChecker();
                    FillCalcParams(check, slot);
                    checks.Add(check);
                }
            }

            List<string> seeds = new List<string>();
            // Column 0 of each row holds a hexadecimal seed string.
            for (int row = 0; row < resultGrid.RowCount; row++)
            {
                seeds.Add((string)resultGrid[0, row].Value);
            }

            // Two checks always run, plus one more for each of Slot2Check and Slot4Check, so
            // between two and four checks run per seed.
            int checkCount = 2;
            if (Slot2Check.Checked) checkCount++;
            if (Slot4Check.Checked) checkCount++;
            for (int i = 0; i < seeds.Count; i++)
            {
                // Scanning stops at the first row equal to this decoded string. That row and all
                // later rows stay in the list without being checked.
                if (seeds[i] == StringDecoder.avm("")) { break; }
                for (int j = 0; j < checkCount; j++)
                {
                    // The base seed is parsed from hex and one of three constants is added,
                    // wrapping at 2^64 in the default unchecked context. With Slot2Check set, j =
                    // 0 and 1 add the last constant, j = 2 the first and j = 3 the second. Without
                    // it, j = 1 adds the first, j = 2 the second, and j = 0 or 3 the last.
                    ulong seed = Slot2Check.Checked ? j == 2 ? Convert.ToUInt64(seeds[i], 16) + 759637003812055404ul : j == 3 ? Convert.ToUInt64(seeds[i], 16) + 10172918291619845063ul : Convert.ToUInt64(seeds[i], 16) + 9793099789713817361ul : j == 1 ? Convert.ToUInt64(seeds[i], 16) + 759637003812055404ul : j == 2 ? Convert.ToUInt64(seeds[i], 16) + 10172918291619845063ul : Convert.ToUInt64(seeds[i], 16) + 9793099789713817361ul;
                    if (!SeedChecker.Matches(seed, checks[j]))
                    {
                        // Removing the seed and stepping i back makes the next seed, which has
                        // moved into this index, get checked. The break skips the rest of the
                        // checks for the removed seed.
                        seeds.RemoveAt(i);
                        i--;
                        break;
                    }
                }
            }

            // The grid is rebuilt from the kept seeds, and both result buttons are enabled only
            // while rows remain.
            resultGrid.Rows.Clear();
            for (int i = 0; i < seeds.Count; i++)
            {
                resultGrid.Rows.Add(new object[] { seeds[i] });
            }
            clearResultsButton.Enabled = resultGrid.Rows.Count != 0;
            ResultsButton.Enabled = resultGrid.Rows.Count != 0;
        }
        /// <summary>
        /// Species text edits only refresh the checkbox state; the ability lists are rebuilt by the
        /// species-change handlers.
        /// </summary>
        private void OnSlot1SpeciesTextChanged(object sender, EventArgs e)
        {
            RefreshCheckboxes();
        }
        private void OnSlot2SpeciesTextChanged(object sender, EventArgs e)
        {
            RefreshCheckboxes();
        }
        private void OnSpeciesTextChanged(object sender, EventArgs e)
        {
            RefreshCheckboxes();
        }
        /// <summary>
        /// Empty handler, so wiring an event to it does nothing.
        /// </summary>
        private void OnEmptyEvent(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Opens the IV calculator seeded with slot 1's species and nature. If confirmed, it copies
        /// back every IV whose range has narrowed to a single value, then the species and, unless
        /// the dialog's hardy box is checked, the nature.
        /// </summary>
        private void OnIvCalculator1Click(object sender, EventArgs e)
        {
            IvCalculatorForm dialog = new IvCalculatorForm();
            var parts = RaidDenHelper.SplitNameAndForm(PrimaryCombo.Text);
            // SplitNameAndForm gives a single part for a plain name. For a name with a form, the
            // two parts are joined with decoded separators, and only when the form part isn't
            // blank. Otherwise SavedSpecies is left unset.
            if (parts.Length == 1)
            {
                dialog.SavedSpecies = parts[0];
            }
            else
            {
                if (parts[1].Trim() != StringDecoder.avm(""))
                {
                    dialog.SavedSpecies = parts[0] + StringDecoder.avm(")") + parts[1] + StringDecoder.avm("(");
                }
            }
            dialog.SavedNature = Slot1IdBox.Text;
            dialog.MainWindow = this;
            // ShowDialog blocks until the dialog closes, so the minIvs, maxIvs and text fields
            // read afterwards hold its final state.
            dialog.ShowDialog();

            if (dialog.ExitConfirmed)
            {
                for (int i = 0; i < 6; i++)
                {
                    // Only stats with equal minimum and maximum are written, so undetermined stats
                    // keep their current box text.
                    if (dialog.minIvs[i] == dialog.maxIvs[i])
                    {
                        Slot1Boxes[i].Text = dialog.minIvs[i].ToString();
                    }
                }
                PrimaryCombo.Text = dialog.speciesBox.Text;
                if (!dialog.hardyCheckBox.Checked) { Slot1IdBox.Text = dialog.natureBox.Text; }
            }
        }
        /// <summary>
        /// Slot 2 version of the IV calculator handler. It also checks the determined IVs against
        /// read-only slot 2 boxes before copying them.
        /// </summary>
        private void OnIvCalculator2Click(object sender, EventArgs e)
        {
            IvCalculatorForm dialog = new IvCalculatorForm();
            var parts = RaidDenHelper.SplitNameAndForm(SecondaryCombo.Text);
            if (parts.Length == 1)
            {
                dialog.SavedSpecies = parts[0];
            }
            else
            {
                if (parts[1].Trim() != StringDecoder.avm(""))
                {
                    dialog.SavedSpecies = parts[0] + StringDecoder.avm(")") + parts[1] + StringDecoder.avm("(");
                }
            }
            dialog.SavedNature = Slot2IdBox.Text;
            dialog.MainWindow = this;
            dialog.ShowDialog();

            if (dialog.ExitConfirmed)
            {
                // A mismatch means a read-only box holds a valid number that differs from a
                // determined IV. Boxes that are editable, or whose text doesn't parse, never cause
                // a mismatch.
                bool mismatch = false;
                for (int i = 0; i < 6; i++)
                {
                    if (dialog.minIvs[i] == dialog.maxIvs[i] && Slot2Boxes[i].ReadOnly)
                    {
                        int current = 0x14e;
                        if (int.TryParse(Slot2Boxes[i].Text, out current))
                        {
                            if ((dialog.minIvs[i]) != current)
                            {
                                mismatch = true;
                            }
                        }
                    }
                }
                // Species and nature are applied before the mismatch test, so they change even
                // when the IVs are rejected.
                SecondaryCombo.Text = dialog.speciesBox.Text;
                if (!dialog.hardyCheckBox.Checked) { Slot2IdBox.Text = dialog.natureBox.Text; }
                // The non-short-circuit & evaluates both operands; the result is the same as &&.
                // On a mismatch in den-list mode, an error box is shown, lastIvs is cleared and
                // the first box is reset, and no IVs are copied.
                if (useDenListMenuItem.Checked & mismatch)
                {
                    string caption = StringDecoder.avm("");
                    var message = RaidDenHelper.currentLanguage == Language.JPN ? StringDecoder.avm("") + Environment.NewLine + StringDecoder.avm("") : StringDecoder.avm("");
                    DialogResult result = MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2);
                    lastIvs = null;
                    Slot2Boxes[0].Text = StringDecoder.avm("");
                }
                else
                {
                    // With no conflict, every determined IV is copied, including into read-only
                    // boxes.
                    for (int i = 0; i < 6; i++)
                    {
                        if (dialog.minIvs[i] == dialog.maxIvs[i])
                        {
                            Slot2Boxes[i].Text = dialog.minIvs[i].ToString();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Slot 3 version of the IV calculator handler. It copies every determined IV, then the
        /// species and, unless hardy is checked, the nature.
        /// </summary>
        private void OnIvCalculator3Click(object sender, EventArgs e)
        {
            IvCalculatorForm dialog = new IvCalculatorForm();
            var parts = RaidDenHelper.SplitNameAndForm(TertiaryCombo.Text);
            if (parts.Length == 1)
            {
                dialog.SavedSpecies = parts[0];
            }
            else
            {
                if (parts[1].Trim() != StringDecoder.avm(""))
                {
                    dialog.SavedSpecies = parts[0] + StringDecoder.avm(")") + parts[1] + StringDecoder.avm("(");
                }
            }
            dialog.SavedNature = Slot3IdBox.Text;
            dialog.MainWindow = this;
            dialog.ShowDialog();

            if (dialog.ExitConfirmed)
            {
                for (int i = 0; i < 6; i++)
                {
                    if (dialog.minIvs[i] == dialog.maxIvs[i])
                    {
                        Slot3Boxes[i].Text = dialog.minIvs[i].ToString();
                    }
                }
                TertiaryCombo.Text = dialog.speciesBox.Text;
                if (!dialog.hardyCheckBox.Checked) { Slot3IdBox.Text = dialog.natureBox.Text; }
            }
        }
        /// <summary>
        /// Slot 4 version of the IV calculator handler. It uses fourthCombo and the slot 4 boxes
        /// and follows the same copy rules.
        /// </summary>
        private void OnIvCalculator4Click(object sender, EventArgs e)
        {
            IvCalculatorForm dialog = new IvCalculatorForm();
            var parts = RaidDenHelper.SplitNameAndForm(fourthCombo.Text);
            if (parts.Length == 1)
            {
                dialog.SavedSpecies = parts[0];
            }
            else
            {
                if (parts[1].Trim() != StringDecoder.avm(""))
                {
                    dialog.SavedSpecies = parts[0] + StringDecoder.avm(")") + parts[1] + StringDecoder.avm("(");
                }
            }
            dialog.SavedNature = Slot4IdBox.Text;
            dialog.MainWindow = this;
            dialog.ShowDialog();

            if (dialog.ExitConfirmed)
            {
                for (int i = 0; i < 6; i++)
                {
                    if (dialog.minIvs[i] == dialog.maxIvs[i])
                    {
                        Slot4Boxes[i].Text = dialog.minIvs[i].ToString();
                    }
                }
                fourthCombo.Text = dialog.speciesBox.Text;
                if (!dialog.hardyCheckBox.Checked) { Slot4IdBox.Text = dialog.natureBox.Text; }
            }
        }
        public IntPtr FindProcessWindow(string processName)
        {
            using Process current = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(processName);
            Array.ForEach(processes, process => process.Dispose());
            foreach (Process process in processes)
            {
                if (current.MainWindowHandle != IntPtr.Zero)
                {
                    return current.MainWindowHandle;
                }
            }
            return IntPtr.Zero;
        }
        /// <summary>
        /// Flashes a window through the Win32 FlashWindowEx call. The structure's Size must be set
        /// to its marshalled size, or the call rejects it.
        /// </summary>
        public void FlashTaskbar()
        {
            FlashWindowInfo info = new FlashWindowInfo();
            info.Size = Convert.ToUInt32(Marshal.SizeOf(info));
            info.WindowHandle = FindProcessWindow(StringDecoder.avm(""));
            // Flags 3 is FLASHW_ALL, which flashes both the caption and the taskbar button. The
            // button flashes 5 times, and a timeout of 0 uses the system cursor blink rate.
            info.Flags = 3;
            info.Count = 5;
            info.Timeout = 0;
            NativeMethods.FlashWindowEx(ref info);
        }
        /// <summary>
        /// Turning Active off and on again resets the tooltip, so any shown tip is hidden and later
        /// tips start fresh.
        /// </summary>
        private void OnTooltipRefresh(object sender, EventArgs e)
        {
            hintTip.Active = false;
            hintTip.Active = true;
        }
        /// <summary>
        /// Refills the characteristic combo of the slot at the given index, 0 to 3, with the
        /// characteristics that fit that slot's IVs and logs the elapsed milliseconds. The box is
        /// always enabled first, even when the refill is skipped.
        /// </summary>
        private void PopulateCharacteristicBox(int index)
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Restart();
            ComboBox[] boxes = new[] { Slot1CharacteristicBox, Slot2CharacteristicBox, Slot3CharacteristicBox, Slot4CharacteristicBox };
            boxes[index].Enabled = true;

            // The refill is skipped while this box is already being filled (Tag set), before
            // CharacteristicPairs is loaded, or while isFillingBoxes is set.
            if (boxes[index].Tag == null && CharacteristicPairs != null && !isFillingBoxes)
            {
                LoadContext context = new LoadContext();
                context.TextGrid = new[] { Slot1Boxes, Slot2Boxes, Slot3Boxes, Slot4Boxes };
                // Reorders the six box positions for the LoadContext used by MatchesTupleCell; it
                // must stay a permutation of 0 to 5.
                context.ColumnMap = new[] { 0, 1, 2, 5, 3, 4 };
                context.RowIndex = index;

                ComboBox box = boxes[context.RowIndex];
                // A non-null Tag marks the box as being filled, so change events raised by the
                // Items edits below that call back in fail the guard above. It is reset to null at
                // the end.
                box.Tag = 334;
                box.BeginUpdate();

                string previousText = box.Text;
                box.Items.Clear();
                // When GetSlotValues returns null, no filter is applied and every characteristic
                // is listed.
                if (GetSlotValues(context.RowIndex) != null)
                {
                    box.Items.AddRange(CharacteristicPairs.Where(context.MatchesTupleCell).Select(pair => pair.Item2).ToArray());
                }
                else
                {
                    box.Items.AddRange(CharacteristicPairs.Select(pair => pair.Item2).ToArray());
                }
                // The previous text is kept if it is still listed; otherwise the first item is
                // selected. If the filter left nothing, the full list is loaded so the box is
                // never empty.
                if (box.Items.Contains(previousText)) { box.Text = previousText; } else if (box.Items.Count > 0) { box.SelectedIndex = 0; } else { box.Items.AddRange(CharacteristicPairs.Select(pair => pair.Item2).ToArray()); box.SelectedIndex = 0; }
                // A single possible characteristic leaves nothing to choose, so the box is
                // disabled.
                if (box.Items.Count == 1) { box.Enabled = false; }

                box.EndUpdate();
                box.Tag = null;
            }

            stopwatch.Stop();
            Console.WriteLine(string.Format(StringDecoder.avm(""), stopwatch.ElapsedMilliseconds));
        }
        /// <summary>
        /// Runs once on load: writes a countdown to the console and fills each slot's ability list
        /// when profiles exist. It turns on debug mode when the executable's file name equals a
        /// decoded name, and starts the benchmark.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            string executablePath, fileName;
            for (int i = 10; i > 0; i--)
            {
                Console.WriteLine(i);
            }
            // The four species handlers are called directly with null arguments to build the
            // ability lists. They don't read sender or e.
            if (profiles.Length != 0)
            {
                OnSlot1SpeciesChanged(null, null);
                OnSlot2SpeciesChanged(null, null);
                OnSlot3SpeciesChanged(null, null);
                OnSlot4SpeciesChanged(null, null);
            }
            executablePath = Application.ExecutablePath;
            fileName = Path.GetFileName(executablePath);
            // Debug mode colours the menu and link label and shows the preset A button.
            if (StringDecoder.avm("") == fileName)
            {
                IsDebugMode = true;
                mainMenu.BackColor = Color.OrangeRed;
                linkLabel.BackColor = Color.OrangeRed;
                presetAButton.Visible = true;
            }
            // RunBenchmark runs on a thread-pool task that is not awaited, so loading continues at
            // once.
            Task.Factory.StartNew(RunBenchmark);
        }
        /// <summary>
        /// Empty handlers; events wired to them do nothing.
        /// </summary>
        private void OnIdleA(object sender, EventArgs e)
        {
        }
        private void OnIdleB(object sender, EventArgs e)
        {
        }
        private void OnIdleC(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Slot 4 version of the species-change handler. It caches into selectedSpecies[3] and
        /// slot4Abilities, and in den-list mode takes the index, flawless count and hidden lock
        /// from a form list indexed by fourthCombo's SelectedIndex.
        /// </summary>
        private void OnSlot4SpeciesChanged(object sender, EventArgs e)
        {
            if (fourthCombo == null) return;
            var species = RaidDenHelper.ParseSpecies(fourthCombo.Text);
            if (species == null) return;

            selectedSpecies[3] = species;
            var abilities = GetAbilities(3);
            if (abilities == null) return;
            slot4Abilities = abilities;

            if (useDenListMenuItem.Checked)
            {
                Slot4IndexBox.SelectedIndex = Species3Forms[fourthCombo.SelectedIndex].Hidden;
                Slot4FlawlessCount.Value = Species3Forms[fourthCombo.SelectedIndex].FlawlessIV;
                hiddenLocks[3] = Species3Forms[fourthCombo.SelectedIndex].HiddenLock;
            }

            if (useDenListMenuItem.Checked ? Species3Forms[fourthCombo.SelectedIndex].Hidden == 1 : Slot4IndexBox.SelectedIndex == 1)
            {
                Slot4NameBox.Items.Clear();
                string[] names = slot4Abilities.Distinct().ToArray();
                if (RaidDenHelper.currentLanguage != Language.JPN)
                {
                    for (int i = 0; i < names.Length; i++)
                    {
                        names[i] = Translate(names[i], RaidDenHelper.currentLanguage);
                    }
                }
                Slot4NameBox.Items.AddRange(names);
            }
            else if (Slot4IndexBox.SelectedIndex == 0)
            {
                Slot4NameBox.Items.Clear();
                Array.Resize(ref abilities, 2);
                var normalNames = abilities.Distinct().ToArray();
                if (RaidDenHelper.currentLanguage != Language.JPN)
                {
                    for (int i = 0; i < normalNames.Length; i++)
                    {
                        normalNames[i] = Translate(normalNames[i], RaidDenHelper.currentLanguage);
                    }
                }
                Slot4NameBox.Items.AddRange(normalNames);
            }
            else
            {
                Slot4NameBox.Items.Clear();
                Slot4NameBox.Items.Add(RaidDenHelper.currentLanguage != Language.JPN ? Translate(abilities[abilities.Length - 1], RaidDenHelper.currentLanguage) : abilities[abilities.Length - 1]);
            }

            Slot4NameBox.SelectedIndex = 0;
        }
        /// <summary>
        /// Passes key presses from a slot 4 IV box to MoveFocusInGroup along with the six slot 4
        /// boxes.
        /// </summary>
        private void OnSlot4IvKeyDown(object sender, KeyEventArgs e)
        {
            MoveFocusInGroup(sender, e, Slot4Boxes);
        }
        /// <summary>
        /// Fills slots 1 to 3 with a fixed set of decoded IVs, IDs, species and characteristics.
        /// Species names pass through Translate into the current language.
        /// </summary>
        private void ApplyPresetA(object sender, EventArgs e)
        {
            Slot1Boxes[0].Text = StringDecoder.avm("1İ");
            Slot1Boxes[1].Text = StringDecoder.avm("3Ĵ");
            Slot1Boxes[2].Text = StringDecoder.avm("1İ");
            Slot1Boxes[3].Text = StringDecoder.avm("0Ĳ");
            Slot1Boxes[4].Text = StringDecoder.avm("0ĸ");
            Slot1Boxes[5].Text = StringDecoder.avm("0Ķ");
            Slot2Boxes[0].Text = StringDecoder.avm("1İ");
            Slot2Boxes[1].Text = StringDecoder.avm("0Ķ");
            Slot2Boxes[2].Text = StringDecoder.avm("1İ");
            Slot2Boxes[3].Text = StringDecoder.avm("1İ");
            Slot2Boxes[4].Text = StringDecoder.avm("2ķ");
            Slot2Boxes[5].Text = StringDecoder.avm("1İ");
            Slot3Boxes[0].Text = StringDecoder.avm("1İ");
            Slot3Boxes[1].Text = StringDecoder.avm("0ĳ");
            Slot3Boxes[2].Text = StringDecoder.avm("2Ĺ");
            Slot3Boxes[3].Text = StringDecoder.avm("1İ");
            Slot3Boxes[4].Text = StringDecoder.avm("0Ķ");
            Slot3Boxes[5].Text = StringDecoder.avm("1İ");
            Slot1IdBox.Text = StringDecoder.avm("ずㅨ㉋");
            Slot2IdBox.Text = StringDecoder.avm("ぶㅈ㉊㎀");
            Slot3IdBox.Text = StringDecoder.avm("ぽㅚ㊀");
            PrimaryCombo.Text = Translate(StringDecoder.avm("ュㆼ㋠㏲"), RaidDenHelper.currentLanguage);
            SecondaryCombo.Text = Translate(StringDecoder.avm("ュㆼ㋠㏲"), RaidDenHelper.currentLanguage);
            TertiaryCombo.Text = Translate(StringDecoder.avm("ュㆼ㋠㏲"), RaidDenHelper.currentLanguage);
            // The index boxes are set after the species text.
            Slot1IndexBox.SelectedIndex = 0;
            Slot2IndexBox.SelectedIndex = 1;
            Slot3IndexBox.SelectedIndex = 0;
            Slot1CharacteristicBox.Text = StringDecoder.avm("");
            Slot2CharacteristicBox.Text = StringDecoder.avm("牬雷㉨晍攞");
            Slot3CharacteristicBox.Text = StringDecoder.avm("ィㆹ㊿㏭㑏屿㙌");
        }
        /// <summary>
        /// Like preset A but fills all four slots.
        /// </summary>
        private void ApplyPresetB(object sender, EventArgs e)
        {
            Slot1Boxes[0].Text = StringDecoder.avm("1İ");
            Slot1Boxes[1].Text = StringDecoder.avm("1İ");
            Slot1Boxes[2].Text = StringDecoder.avm("3Ĺ");
            Slot1Boxes[3].Text = StringDecoder.avm("3Ķ");
            Slot1Boxes[4].Text = StringDecoder.avm("0ı");
            Slot1Boxes[5].Text = StringDecoder.avm("0ĳ");
            Slot2Boxes[0].Text = StringDecoder.avm("1İ");
            Slot2Boxes[1].Text = StringDecoder.avm("1İ");
            Slot2Boxes[2].Text = StringDecoder.avm("1İ");
            Slot2Boxes[3].Text = StringDecoder.avm("0ĳ");
            Slot2Boxes[4].Text = StringDecoder.avm("1İ");
            Slot2Boxes[5].Text = StringDecoder.avm("1İ");
            Slot3Boxes[0].Text = StringDecoder.avm("1İ");
            Slot3Boxes[1].Text = StringDecoder.avm("0ı");
            Slot3Boxes[2].Text = StringDecoder.avm("3Ĳ");
            Slot3Boxes[3].Text = StringDecoder.avm("2Ĺ");
            Slot3Boxes[4].Text = StringDecoder.avm("0ĵ");
            Slot3Boxes[5].Text = StringDecoder.avm("1İ");
            Slot4Boxes[0].Text = StringDecoder.avm("3İ");
            Slot4Boxes[1].Text = StringDecoder.avm("0ķ");
            Slot4Boxes[2].Text = StringDecoder.avm("1İ");
            Slot4Boxes[3].Text = StringDecoder.avm("0ķ");
            Slot4Boxes[4].Text = StringDecoder.avm("1İ");
            Slot4Boxes[5].Text = StringDecoder.avm("3Ĺ");
            Slot1IdBox.Text = StringDecoder.avm("にㅂ㉥㎑㑌");
            Slot2IdBox.Text = StringDecoder.avm("くㅋ㉰㎅㑇");
            Slot3IdBox.Text = StringDecoder.avm("るㅄ㉌");
            Slot4IdBox.Text = StringDecoder.avm("ね㆑㉌");
            PrimaryCombo.Text = Translate(StringDecoder.avm("エ㇂㋨㎲㓟"), RaidDenHelper.currentLanguage);
            SecondaryCombo.Text = Translate(StringDecoder.avm("ヮ㇅㋠㏔㓪"), RaidDenHelper.currentLanguage);
            TertiaryCombo.Text = Translate(StringDecoder.avm("エ㇂㋨㎲㓟"), RaidDenHelper.currentLanguage);
            fourthCombo.Text = Translate(StringDecoder.avm("エ㇂㋨㎲㓟"), RaidDenHelper.currentLanguage);
            Slot1IndexBox.SelectedIndex = 0;
            Slot2IndexBox.SelectedIndex = 0;
            Slot3IndexBox.SelectedIndex = 0;
            Slot4IndexBox.SelectedIndex = 0;
            // Selecting index 1 needs each ability list to hold at least two items; WinForms
            // throws otherwise.
            Slot1NameBox.SelectedIndex = 1;
            Slot2NameBox.SelectedIndex = 1;
            Slot3NameBox.SelectedIndex = 1;
            Slot4NameBox.SelectedIndex = 1;
            Slot1CharacteristicBox.Text = StringDecoder.avm("");
            Slot2CharacteristicBox.Text = StringDecoder.avm("");
            Slot3CharacteristicBox.Text = StringDecoder.avm("牬雷㉨晍攞");
            Slot4CharacteristicBox.Text = StringDecoder.avm("");
        }
        /// <summary>
        /// Switches between den-list mode and free species entry and saves the choice in
        /// SearchConfig.usedenlist. SuspendLayout and ResumeLayout wrap all changes, and the
        /// elapsed ticks are logged with a decoded format string.
        /// </summary>
        private void OnUseDenListChanged(object sender, EventArgs e)
        {
            SearchConfig.usedenlist = useDenListMenuItem.Checked;
            SuspendLayout();
            int startTicks = Environment.TickCount;

            if (useDenListMenuItem.Checked)
            {
                // AreaCombo.Tag is set to 1 while the location reset and profile load run, then
                // set back to 0.
                AreaCombo.Tag = 1;
                // Going through -1 makes sure SelectedIndexChanged fires when the index was
                // already 0.
                LocationCombo.SelectedIndex = -1;
                LocationCombo.SelectedIndex = 0;
                LoadSelectedProfile();
                AreaCombo.Tag = 0;
                RebuildResults();
                Slot1FreeSpeciesBox.Visible = true;
                Slot2FreeSpeciesBox.Visible = true;
                Slot3FreeSpeciesBox.Visible = true;
                Slot4FreeSpeciesBox.Visible = true;
                Slot1FreeSpeciesBox.SelectedIndex = -1;
                Slot2FreeSpeciesBox.SelectedIndex = -1;
                Slot3FreeSpeciesBox.SelectedIndex = -1;
                Slot4FreeSpeciesBox.SelectedIndex = -1;
                Slot1FreeSpeciesBox.Enabled = false;
                Slot2FreeSpeciesBox.Enabled = false;
                Slot3FreeSpeciesBox.Enabled = false;
                Slot4FreeSpeciesBox.Enabled = false;
                // Every species combo jumps to its first entry, which raises the species handlers
                // for the den data.
                PrimaryCombo.SelectedIndex = 0;
                SecondaryCombo.SelectedIndex = 0;
                TertiaryCombo.SelectedIndex = 0;
                fourthCombo.SelectedIndex = 0;
                AreaCombo.Enabled = denNameCombo.Enabled = LocationCombo.Enabled = advancedGroup.Enabled = denGroupBox.Enabled = denMapButton.Enabled = true;
                Slot1IndexBox.Enabled = false;
                Slot2IndexBox.Enabled = false;
                Slot3IndexBox.Enabled = false;
                Slot4IndexBox.Enabled = false;
                // Read-only with an increment of zero keeps the den-supplied flawless counts from
                // being changed through the spinner.
                Slot1FlawlessCount.ReadOnly = true;
                Slot2FlawlessCount.ReadOnly = true;
                Slot3FlawlessCount.ReadOnly = true;
                Slot4FlawlessCount.ReadOnly = true;
                Slot1FlawlessCount.Increment = decimal.Zero;
                Slot2FlawlessCount.Increment = decimal.Zero;
                Slot3FlawlessCount.Increment = decimal.Zero;
                Slot4FlawlessCount.Increment = decimal.Zero;
                rareDenRadio.Enabled = true;
                normalDenRadio.Enabled = true;
                // Clearing lastIvs and lastFlawlessCount before calling OnSlot1IvChanged makes the
                // IV handling start from a clean state.
                lastIvs = null;
                lastFlawlessCount = 0;
                OnSlot1IvChanged(null, null);
            }
            else
            {
                Species1Box.Visible = false;
                Species2Box.Visible = false;
                Species3Box.Visible = false;
                Species4Box.Visible = false;
                // The slot combo fields now point at the free species boxes, so every handler that
                // reads PrimaryCombo through fourthCombo works on the free entry boxes.
                PrimaryCombo = Slot1FreeSpeciesBox;
                SecondaryCombo = Slot2FreeSpeciesBox;
                TertiaryCombo = Slot3FreeSpeciesBox;
                fourthCombo = Slot4FreeSpeciesBox;
                Slot1FreeSpeciesBox.Enabled = true;
                Slot2FreeSpeciesBox.Enabled = true;
                Slot3FreeSpeciesBox.Enabled = true;
                Slot4FreeSpeciesBox.Enabled = true;
                // Each free box starts with the den box species' default name, translated.
                // ParseSpecies must succeed on each den box text, because GetDefaultName is called
                // on its result.
                Slot1FreeSpeciesBox.Text = RaidDenHelper.TranslateSpeciesName(RaidDenHelper.ParseSpecies(Species1Box.Text).GetDefaultName());
                Slot2FreeSpeciesBox.Text = RaidDenHelper.TranslateSpeciesName(RaidDenHelper.ParseSpecies(Species2Box.Text).GetDefaultName());
                Slot3FreeSpeciesBox.Text = RaidDenHelper.TranslateSpeciesName(RaidDenHelper.ParseSpecies(Species3Box.Text).GetDefaultName());
                Slot4FreeSpeciesBox.Text = RaidDenHelper.TranslateSpeciesName(RaidDenHelper.ParseSpecies(Species4Box.Text).GetDefaultName());
                AreaCombo.Enabled = denNameCombo.Enabled = LocationCombo.Enabled = advancedGroup.Enabled = denGroupBox.Enabled = denMapButton.Enabled = false;
                // With automatic IVs on, the flawless counts stay read-only with zero increment;
                // otherwise they are editable in steps of 1.
                Slot1FlawlessCount.ReadOnly = autoIvMenuItem.Checked;
                Slot2FlawlessCount.ReadOnly = autoIvMenuItem.Checked;
                Slot3FlawlessCount.ReadOnly = autoIvMenuItem.Checked;
                Slot4FlawlessCount.ReadOnly = autoIvMenuItem.Checked;
                Slot1FlawlessCount.Increment = autoIvMenuItem.Checked ? 0 : 1;
                Slot2FlawlessCount.Increment = autoIvMenuItem.Checked ? 0 : 1;
                Slot3FlawlessCount.Increment = autoIvMenuItem.Checked ? 0 : 1;
                Slot4FlawlessCount.Increment = autoIvMenuItem.Checked ? 0 : 1;
                // Slot 2 boxes may have been locked in den-list mode, so they are made editable
                // with the default colour again.
                NumericTextBox[] boxes = Slot2Boxes;
                for (int i = 0; i < 6; i++)
                {
                    boxes[i].ForeColor = default(Color);
                    boxes[i].ReadOnly = false;
                }
                if (autoIvMenuItem.Checked)
                {
                    RefreshCheckboxes();
                }
                Slot1IndexBox.Enabled = true;
                Slot2IndexBox.Enabled = true;
                Slot3IndexBox.Enabled = true;
                Slot4IndexBox.Enabled = true;
                rareDenRadio.Enabled = false;
                normalDenRadio.Enabled = false;
                lastIvs = null;
                lastFlawlessCount = 0;
                // As in den mode, the IV state is reset before OnSlot1IvChanged runs, and
                // ApplyNatureFilter runs last.
                OnSlot1IvChanged(null, null);
                ApplyNatureFilter();
            }

            int endTicks = Environment.TickCount;
            ResumeLayout();
            Console.WriteLine(StringDecoder.avm(""), endTicks - startTicks);
        }
    }
}
