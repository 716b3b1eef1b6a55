/*
 * Builds the list of raid encounters for the chosen den or event table and fills the species combo
 * boxes from it, and handles most of the form's events around that list. RebuildResults reads the
 * table rows for the current badge count and merges repeated entries into Species3Forms. It then
 * copies the entries that pass a flawless-IV cap into Species1Forms, and ApplyNatureFilter fills
 * Species2Forms from candidateIds. Rebuilds are held off while IsHolding or isDirty is set, or
 * while AreaCombo.Tag is 1. OnDenMapClick and LoadSelectedProfile set those guards while changing
 * several selectors, then trigger one rebuild at the end. The file also fills the ability lists
 * for each slot, loads and edits trainer profiles, and holds seed-stepping helpers.
 */
using SwShRNGLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SeedSearch
{
    public partial class MainForm2 : Form
	{
		/// <summary>
		/// Rebuilds Species1Forms, Species2Forms and Species3Forms and rebinds all four species
		/// boxes; returns early without touching anything if a guard flag is set.
		/// </summary>
		private void RebuildResults()
		{
			if (IsHolding)
			{
				return;
			}
			// AreaCombo.Tag is set to 1 by LoadSelectedProfile while it assigns AreaCombo and
			// denNameCombo one after the other, so their change events cannot rebuild from a
			// half-updated selection.
			if (int.Parse(AreaCombo.Tag.ToString()) == 1)
			{
				return;
			}
			// isDirty is raised by OnDenMapClick during its batch of selector changes; it calls
			// OnDenChanged itself once the flag is cleared.
			if (isDirty)
			{
				return;
			}
			// list collects every entry label for the third and fourth boxes; list2 holds only
			// labels under the flawless-IV cap, for the first box.
			List<object> list = new List<object>();
			List<object> list2 = new List<object>();
			// The badge count selects a row of denRegionMap, whose two columns give the start
			// (inclusive) and end (exclusive) of the table range read below.
			int rows = (int)badgeCountBox.Value;
			Species3Forms.Clear();
			Species1Forms.Clear();
			Species2Forms.Clear();
			Den den = null;
			IReadOnlyList<RaidTable> readOnlyList;
			// Indexes below DenCount are dens; higher ones are event tables counted from zero. For
			// example, if DenCount were 100, index 103 would read event table 3.
			if (LocationCombo.SelectedIndex < DenCount)
			{
				// The profile's version picks the Rom, falling back to 0 when there are no
				// profiles; denPositions maps the shifted combo index to an area index and a den
				// index within that area.
				den = MaxRaidArea.GetAreaList((Rom)((profiles.Length != 0) ? profiles[profileCombo.SelectedIndex].version : 0), SelectedRegion)[RaidDenHelper.denPositions[LocationCombo.SelectedIndex + denIndexOffset][0]].DenList[RaidDenHelper.denPositions[LocationCombo.SelectedIndex + denIndexOffset][1]];
				readOnlyList = (rareDenRadio.Checked ? den.Rare : den.Normal);
			}
			else
			{
				readOnlyList = RaidData.GetRaidTables((Rom)((profiles.Length != 0) ? profiles[profileCombo.SelectedIndex].version : 0), 0, 0, 2, LocationCombo.SelectedIndex - DenCount, SwShRNGLibrary.Region.WildArea);
			}
			// Each i is one table in the badge range, and i + 1 is the star number compared
			// against entry labels below.
			for (int i = RaidDenHelper.denRegionMap[rows, 0]; i < RaidDenHelper.denRegionMap[rows, 1]; i++)
			{
				for (int num2 = 0; num2 < readOnlyList[i].Count; num2++)
				{
					Pokemon.Species species = readOnlyList[i][num2].pokemon;
					int flawlessIVs = readOnlyList[i][num2].FlawlessIVs;
					bool forceShiny = readOnlyList[i][num2].ForceShiny;
					Gender fixedGender = readOnlyList[i][num2].FixedGender;
					Nature fixedNature = readOnlyList[i][num2].FixedNature;
					// A forced-hidden-ability entry that matches the species, flawless count and
					// star of the entry added just before it does not get its own row. Instead it
					// sets HiddenLock on that previous entry.
					if (readOnlyList[i][num2].ForceHiddenAbility && Species3Forms.Count != 0 && RaidDenHelper.Right(Species3Forms[Species3Forms.Count - 1].Label, 1) == (i + 1).ToString() && Species3Forms[Species3Forms.Count - 1].FlawlessIV == flawlessIVs && Species3Forms[Species3Forms.Count - 1].Species == species)
					{
						Species3Forms[Species3Forms.Count - 1].HiddenLock = true;
						continue;
					}
					// Hidden-ability code: 2 for forced, 1 for allowed, 0 for neither.
					int num3 = readOnlyList[i][num2].ForceHiddenAbility ? 2 : (readOnlyList[i][num2].allowHiddenAbility ? 1 : 0);
					bool merged = false;
					// Looks for an existing entry with identical fields to extend instead of
					// duplicating. Entries whose Label ends in the current star number are passed
					// over, so only an entry from another star can absorb this one by having its
					// LastStar moved to i + 1.
					for (int num4 = 0; num4 < Species3Forms.Count; num4++)
					{
						if (!(RaidDenHelper.Right(Species3Forms[num4].Label, 1) != (i + 1).ToString()) || Species3Forms[num4].FlawlessIV != flawlessIVs || Species3Forms[num4].Hidden != num3 || Species3Forms[num4].Shiny != forceShiny || Species3Forms[num4].FixGender != fixedGender || Species3Forms[num4].FixNature != fixedNature || Species3Forms[num4].Species != species)
						{
							continue;
						}
						Species3Forms[num4].LastStar = i + 1;
						merged = true;
						break;
					}
					if (merged)
					{
						continue;
					}
					// ListIndex is one-based: the first entry added gets 1 because Count is read
					// after the Add.
					Species3Forms.Add(new SearchEntry());
					Species3Forms[Species3Forms.Count - 1].Species = species;
					Species3Forms[Species3Forms.Count - 1].FlawlessIV = flawlessIVs;
					Species3Forms[Species3Forms.Count - 1].Hidden = num3;
					Species3Forms[Species3Forms.Count - 1].Shiny = forceShiny;
					Species3Forms[Species3Forms.Count - 1].FixGender = fixedGender;
					Species3Forms[Species3Forms.Count - 1].FixNature = fixedNature;
					Species3Forms[Species3Forms.Count - 1].ListIndex = Species3Forms.Count;
					Species3Forms[Species3Forms.Count - 1].FirstStar = i + 1;
					Species3Forms[Species3Forms.Count - 1].LastStar = i + 1;
				}
			}
			// In three-constant mode entries with up to 4 flawless IVs reach the first box;
			// otherwise the cap is 3. An entry with 5 flawless IVs is listed only in the third and
			// fourth boxes.
			foreach (SearchEntry item in Species3Forms)
			{
				list.Add(item.Label);
				if (IsThreeConstantMode())
				{
					if (item.FlawlessIV <= 4)
					{
						list2.Add(item.Label);
						Species1Forms.Add(item);
					}
				}
				else if (item.FlawlessIV <= 3)
				{
					list2.Add(item.Label);
					Species1Forms.Add(item);
				}
			}
			// BeginUpdate suspends redrawing while data sources and selections are swapped; every
			// box is paired with an EndUpdate further down.
			Species1Box.BeginUpdate();
			Species2Box.BeginUpdate();
			Species3Box.BeginUpdate();
			Species4Box.BeginUpdate();
			// The Primary, Secondary, Tertiary and fourth aliases point at the species boxes, and
			// ApplyPresetC and the clear handlers write through them.
			PrimaryCombo = Species1Box;
			SecondaryCombo = Species2Box;
			TertiaryCombo = Species3Box;
			fourthCombo = Species4Box;
			// Each box is given its own list copy because WinForms controls bound to the same list
			// instance share one CurrencyManager, which would tie their selections together.
			Species1Box.DataSource = new List<object>(list2);
			// Fills Species2Box from the current candidate filter before the other boxes are
			// bound.
			ApplyNatureFilter();
			Species3Box.DataSource = new List<object>(list);
			Species4Box.DataSource = new List<object>(list);
			Species1Box.Visible = true;
			Species2Box.Visible = true;
			Species3Box.Visible = true;
			Species4Box.Visible = true;
			Slot1NameBox.BeginUpdate();
			Slot2NameBox.BeginUpdate();
			Slot3NameBox.BeginUpdate();
			Slot4NameBox.BeginUpdate();
			Species1Box.SelectedIndex = 0;
			Species2Box.SelectedIndex = 0;
			Species3Box.SelectedIndex = 0;
			Species4Box.SelectedIndex = 0;
			Species1Box.EndUpdate();
			Species2Box.EndUpdate();
			Species3Box.EndUpdate();
			Species4Box.EndUpdate();
			Slot1NameBox.EndUpdate();
			Slot2NameBox.EndUpdate();
			Slot3NameBox.EndUpdate();
			Slot4NameBox.EndUpdate();
			// While isFillingBoxes is set, IV analysis is skipped. Otherwise the nature filter
			// runs again after AnalyzeIvs, so the second box is rebuilt against the state analysis
			// leaves in IsSecondaryEnabled and candidateIds.
			if (!isFillingBoxes)
			{
				Console.WriteLine(StringDecoder.Decode(""));
				AnalyzeIvs();
				Console.WriteLine(StringDecoder.Decode(""));
				ApplyNatureFilter();
			}
		}

		/// <summary>
		/// Fills Species2Forms and Species2Box from Species3Forms. When IsSecondaryEnabled is true,
		/// only entries whose FlawlessIV is in candidateIds are kept. It also keeps targetGroup and
		/// Slot2Check in step with IsSecondaryEnabled.
		/// </summary>
		private void ApplyNatureFilter()
		{
			if (Species3Forms.Count <= 0)
			{
				return;
			}
			// Outside den-list mode the second box is not refilled; only the enable state and the
			// slot 2 check are updated.
			if (!useDenListMenuItem.Checked)
			{
				targetGroup.Enabled = IsSecondaryEnabled;
				if (!IsSecondaryEnabled)
				{
					Slot2Check.Checked = false;
				}
				return;
			}
			List<object> list = new List<object>();
			Species2Forms.Clear();
			foreach (SearchEntry item in Species3Forms)
			{
				if (!IsSecondaryEnabled || candidateIds.Contains(item.FlawlessIV))
				{
					list.Add(item.Label);
					Species2Forms.Add(item);
				}
			}
			// If no entry passes, the filter is switched off and the method calls itself once.
			// With IsSecondaryEnabled now false, every entry passes, and Species3Forms is
			// non-empty, so the second call binds a non-empty list and stops.
			if (list.Count <= 0)
			{
				IsSecondaryEnabled = false;
				ApplyNatureFilter();
				return;
			}
			Species2Box.DataSource = new List<object>(list);
			targetGroup.Enabled = IsSecondaryEnabled;
			if (!IsSecondaryEnabled)
			{
				Slot2Check.Checked = false;
			}
		}

		/// <summary>
		/// Only reacts in den-list mode and outside the batch guards. The den group box, which
		/// holds the rare and normal choice, is enabled only when a den rather than an event table
		/// is selected.
		/// </summary>
		private void OnDenChanged(object sender, EventArgs e)
		{
			if (!useDenListMenuItem.Checked)
			{
				return;
			}
			if (int.Parse(AreaCombo.Tag.ToString()) == 1)
			{
				return;
			}
			if (isDirty)
			{
				return;
			}
			Console.WriteLine(LocationCombo.Text);
			denGroupBox.Enabled = LocationCombo.SelectedIndex < DenCount;
			RebuildResults();
		}

		/// <summary>
		/// Stores the auto-IV setting. Outside den-list mode, the four flawless-count spinners
		/// become read-only with an increment of 0 while auto-IV is on, so neither typing nor the
		/// arrows change them.
		/// </summary>
		private void OnAutoIvChanged(object sender, EventArgs e)
		{
			SearchConfig.autoiv = autoIvMenuItem.Checked;
			if (!useDenListMenuItem.Checked)
			{
				Slot1FlawlessCount.ReadOnly = autoIvMenuItem.Checked;
				Slot2FlawlessCount.ReadOnly = autoIvMenuItem.Checked;
				Slot3FlawlessCount.ReadOnly = autoIvMenuItem.Checked;
				Slot4FlawlessCount.ReadOnly = autoIvMenuItem.Checked;
				Slot1FlawlessCount.Increment = autoIvMenuItem.Checked ? 0 : 1;
				Slot2FlawlessCount.Increment = autoIvMenuItem.Checked ? 0 : 1;
				Slot3FlawlessCount.Increment = autoIvMenuItem.Checked ? 0 : 1;
				Slot4FlawlessCount.Increment = autoIvMenuItem.Checked ? 0 : 1;
				if (autoIvMenuItem.Checked)
				{
					RefreshCheckboxes();
				}
			}
		}

		/// <summary>
		/// The rare and normal radios choose between den.Rare and den.Normal inside RebuildResults,
		/// so any toggle needs a full rebuild.
		/// </summary>
		private void OnRareDenChanged(object sender, EventArgs e)
		{
			RebuildResults();
		}

		private void OnNoOpClick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// This handler and the four flawless-count handlers below only rerun IV analysis against
		/// the changed inputs.
		/// </summary>
		private void OnRaidFilterChanged(object sender, EventArgs e)
		{
			AnalyzeIvs();
		}

		private void OnSlot1FlawlessChanged(object sender, EventArgs e)
		{
			AnalyzeIvs();
		}

		private void OnSlot2FlawlessChanged(object sender, EventArgs e)
		{
			AnalyzeIvs();
		}

		private void OnSlot3FlawlessChanged(object sender, EventArgs e)
		{
			AnalyzeIvs();
		}

		private void OnSlot4FlawlessChanged(object sender, EventArgs e)
		{
			AnalyzeIvs();
		}

		/// <summary>
		/// Fills Slot1NameBox for the chosen ability type. Index 1 lists every distinct ability,
		/// index 0 the distinct ones among the first two, and any other index only the last. With
		/// abilities {A, A, H}, index 0 gives {A}, index 1 gives {A, H}, and index 2 gives {H}.
		/// </summary>
		private void OnSlot1AbilityTypeChanged(object sender, EventArgs e)
		{
			// Changes on a disabled selector are ignored, and a null ability list leaves both
			// slot1Abilities and the name box as they were.
			if (!((ComboBox)sender).Enabled)
			{
				return;
			}
			string[] array = GetAbilities(0);
			if (array == null)
			{
				return;
			}
			slot1Abilities = array;
			if (((ComboBox)sender).SelectedIndex == 1)
			{
				Slot1NameBox.Items.Clear();
				string[] array2 = slot1Abilities.Distinct().ToArray();
				// Names are translated from the stored form into the current language except when
				// that language is JPN.
				if (RaidDenHelper.currentLanguage != Language.JPN)
				{
					for (int i = 0; i < array2.Length; i++)
					{
						array2[i] = array2[i].Translate(RaidDenHelper.currentLanguage);
					}
				}
				Slot1NameBox.Items.AddRange(array2);
			}
			else if (((ComboBox)sender).SelectedIndex == 0)
			{
				Slot1NameBox.Items.Clear();
				// Array.Resize works on the local array only, so slot1Abilities keeps the full
				// list for the other cases.
				Array.Resize(ref array, 2);
				string[] array3 = array.Distinct().ToArray();
				if (RaidDenHelper.currentLanguage != Language.JPN)
				{
					for (int j = 0; j < array3.Length; j++)
					{
						array3[j] = array3[j].Translate(RaidDenHelper.currentLanguage);
					}
				}
				Slot1NameBox.Items.AddRange(array3);
			}
			else
			{
				Slot1NameBox.Items.Clear();
				if (RaidDenHelper.currentLanguage != Language.JPN)
				{
					Slot1NameBox.Items.Add(array[array.Length - 1].Translate(RaidDenHelper.currentLanguage));
				}
				else
				{
					Slot1NameBox.Items.Add(array[array.Length - 1]);
				}
			}
			// Selects the first name, which exists after every branch above because each one adds
			// at least one item.
			Slot1NameBox.SelectedIndex = 0;
		}

		/// <summary>
		/// Same as the slot 1 handler, for ability list 1, slot2Abilities and Slot2NameBox.
		/// </summary>
		private void OnSlot2AbilityTypeChanged(object sender, EventArgs e)
		{
			if (!((ComboBox)sender).Enabled)
			{
				return;
			}
			string[] array = GetAbilities(1);
			if (array == null)
			{
				return;
			}
			slot2Abilities = array;
			if (((ComboBox)sender).SelectedIndex == 1)
			{
				Slot2NameBox.Items.Clear();
				string[] array2 = slot2Abilities.Distinct().ToArray();
				if (RaidDenHelper.currentLanguage != Language.JPN)
				{
					for (int i = 0; i < array2.Length; i++)
					{
						array2[i] = array2[i].Translate(RaidDenHelper.currentLanguage);
					}
				}
				Slot2NameBox.Items.AddRange(array2);
			}
			else if (((ComboBox)sender).SelectedIndex == 0)
			{
				Slot2NameBox.Items.Clear();
				Array.Resize(ref array, 2);
				string[] array3 = array.Distinct().ToArray();
				if (RaidDenHelper.currentLanguage != Language.JPN)
				{
					for (int j = 0; j < array3.Length; j++)
					{
						array3[j] = array3[j].Translate(RaidDenHelper.currentLanguage);
					}
				}
				Slot2NameBox.Items.AddRange(array3);
			}
			else
			{
				Slot2NameBox.Items.Clear();
				if (RaidDenHelper.currentLanguage != Language.JPN)
				{
					Slot2NameBox.Items.Add(array[array.Length - 1].Translate(RaidDenHelper.currentLanguage));
				}
				else
				{
					Slot2NameBox.Items.Add(array[array.Length - 1]);
				}
			}
			Slot2NameBox.SelectedIndex = 0;
		}

		/// <summary>
		/// Same as the slot 1 handler, for ability list 2, slot3Abilities and Slot3NameBox.
		/// </summary>
		private void OnSlot3AbilityTypeChanged(object sender, EventArgs e)
		{
			if (!((ComboBox)sender).Enabled)
			{
				return;
			}
			string[] array = GetAbilities(2);
			if (array == null)
			{
				return;
			}
			slot3Abilities = array;
			if (((ComboBox)sender).SelectedIndex == 1)
			{
				Slot3NameBox.Items.Clear();
				string[] array2 = slot3Abilities.Distinct().ToArray();
				if (RaidDenHelper.currentLanguage != Language.JPN)
				{
					for (int i = 0; i < array2.Length; i++)
					{
						array2[i] = array2[i].Translate(RaidDenHelper.currentLanguage);
					}
				}
				Slot3NameBox.Items.AddRange(array2);
			}
			else if (((ComboBox)sender).SelectedIndex == 0)
			{
				Slot3NameBox.Items.Clear();
				Array.Resize(ref array, 2);
				string[] array3 = array.Distinct().ToArray();
				if (RaidDenHelper.currentLanguage != Language.JPN)
				{
					for (int j = 0; j < array3.Length; j++)
					{
						array3[j] = array3[j].Translate(RaidDenHelper.currentLanguage);
					}
				}
				Slot3NameBox.Items.AddRange(array3);
			}
			else
			{
				Slot3NameBox.Items.Clear();
				if (RaidDenHelper.currentLanguage != Language.JPN)
				{
					Slot3NameBox.Items.Add(array[array.Length - 1].Translate(RaidDenHelper.currentLanguage));
				}
				else
				{
					Slot3NameBox.Items.Add(array[array.Length - 1]);
				}
			}
			Slot3NameBox.SelectedIndex = 0;
		}

		/// <summary>
		/// Same as the slot 1 handler, for ability list 3, slot4Abilities and Slot4NameBox.
		/// </summary>
		private void OnSlot4AbilityTypeChanged(object sender, EventArgs e)
		{
			if (!((ComboBox)sender).Enabled)
			{
				return;
			}
			string[] array = GetAbilities(3);
			if (array == null)
			{
				return;
			}
			slot4Abilities = array;
			if (((ComboBox)sender).SelectedIndex == 1)
			{
				Slot4NameBox.Items.Clear();
				string[] array2 = slot4Abilities.Distinct().ToArray();
				if (RaidDenHelper.currentLanguage != Language.JPN)
				{
					for (int i = 0; i < array2.Length; i++)
					{
						array2[i] = array2[i].Translate(RaidDenHelper.currentLanguage);
					}
				}
				Slot4NameBox.Items.AddRange(array2);
			}
			else if (((ComboBox)sender).SelectedIndex == 0)
			{
				Slot4NameBox.Items.Clear();
				Array.Resize(ref array, 2);
				string[] array3 = array.Distinct().ToArray();
				if (RaidDenHelper.currentLanguage != Language.JPN)
				{
					for (int j = 0; j < array3.Length; j++)
					{
						array3[j] = array3[j].Translate(RaidDenHelper.currentLanguage);
					}
				}
				Slot4NameBox.Items.AddRange(array3);
			}
			else
			{
				Slot4NameBox.Items.Clear();
				if (RaidDenHelper.currentLanguage != Language.JPN)
				{
					Slot4NameBox.Items.Add(array[array.Length - 1].Translate(RaidDenHelper.currentLanguage));
				}
				else
				{
					Slot4NameBox.Items.Add(array[array.Length - 1]);
				}
			}
			Slot4NameBox.SelectedIndex = 0;
		}

		/// <summary>
		/// The clear button follows whether any rows exist. The results button is updated only
		/// while the slot and filter inputs are valid, so invalid inputs leave it in its previous
		/// state.
		/// </summary>
		private void OnResultRowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			clearResultsButton.Enabled = resultGrid.RowCount != 0;
			if (AreSlotsValid(Slot1Boxes) && AreSlotsValid(Slot3Boxes) && AreFilterValid(FilterBoxes))
			{
				ResultsButton.Enabled = resultGrid.RowCount != 0;
			}
		}

		private void OnMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		/// <summary>
		/// Copies the selected cells in the grid's clipboard format; with nothing selected the
		/// clipboard is left alone.
		/// </summary>
		private void OnCopyResults(object sender, EventArgs e)
		{
			if (resultGrid.SelectedCells.Count != 0)
			{
				Clipboard.SetDataObject(resultGrid.GetClipboardContent());
			}
		}

		/// <summary>
		/// Opens the den picker at the current selection and applies the choice. The fourth
		/// argument is 0 for normal, 1 for rare and 2 for an event table, and the fifth is the
		/// event index. The picker returns area, den, type and event index, in that order.
		/// </summary>
		private void OnDenMapClick(object sender, EventArgs e)
		{
			int areaID = 0;
			int denID = 0;
			// Rare counts only while its radio is enabled, so an event selection, which disables
			// the den group, sends 0 unless overridden below.
			int num = (rareDenRadio.Enabled ? (rareDenRadio.Checked ? 1 : 0) : 0);
			int num2 = 0;
			if (LocationCombo.SelectedIndex < DenCount)
			{
				areaID = RaidDenHelper.denPositions[LocationCombo.SelectedIndex + denIndexOffset][0] + columnIndex;
				denID = RaidDenHelper.denPositions[LocationCombo.SelectedIndex + denIndexOffset][1];
			}
			else
			{
				num = 2;
				num2 = LocationCombo.SelectedIndex - DenCount;
			}
			IReadOnlyList<int> readOnlyList = DenSelectionDialog.SelectDen(profiles[profileCombo.SelectedIndex].version, (int)badgeCountBox.Value, areaID, denID, num, num2);
			// isDirty suppresses the rebuilds that each selector change below would otherwise
			// trigger; OnDenChanged then rebuilds once after the flag is cleared.
			isDirty = true;
			if (readOnlyList[2] < 2)
			{
				// Area numbers below 17 go to the wild area list with columnIndex added, 17 to 31
				// to the Isle of Armor, and 32 and up to the Crown Tundra. The two later regions
				// subtract denIndexOffset to get a combo index.
				if (readOnlyList[0] < 17)
				{
					wildAreaRadio.Checked = true;
					LocationCombo.SelectedIndex = RaidDenHelper.denNumberGrid[readOnlyList[0] + columnIndex, readOnlyList[1]];
				}
				else if (readOnlyList[0] < 32)
				{
					isleOfArmorRadio.Checked = true;
					LocationCombo.SelectedIndex = RaidDenHelper.denNumberGrid[readOnlyList[0], readOnlyList[1]] - denIndexOffset;
				}
				else
				{
					crownTundraRadio.Checked = true;
					LocationCombo.SelectedIndex = RaidDenHelper.denNumberGrid[readOnlyList[0], readOnlyList[1]] - denIndexOffset;
				}
				rareDenRadio.Checked = readOnlyList[2] == 1;
				normalDenRadio.Checked = readOnlyList[2] == 0;
				// The JPN layout also has area and den-name selectors, which are set to match.
				if (RaidDenHelper.currentLanguage == Language.JPN)
				{
					AreaCombo.SelectedIndex = readOnlyList[0] - columnIndex;
					denNameCombo.SelectedIndex = readOnlyList[1];
				}
			}
			else
			{
				// Event tables follow the DenCount dens in LocationCombo and follow areaCount
				// areas in AreaCombo.
				LocationCombo.SelectedIndex = DenCount + readOnlyList[3];
				if (RaidDenHelper.currentLanguage == Language.JPN)
				{
					AreaCombo.SelectedIndex = readOnlyList[3] + areaCount;
				}
			}
			isDirty = false;
			OnDenChanged(null, null);
		}

		/// <summary>
		/// Fills the first three slots' IV boxes, ID, species, index, name and characteristic
		/// selectors, plus the offset selector, with one fixed set of values.
		/// </summary>
		private void ApplyPresetC(object sender, EventArgs e)
		{
			Slot1Boxes[0].Text = StringDecoder.Decode("1İ");
			Slot1Boxes[1].Text = StringDecoder.Decode("0ĳ");
			Slot1Boxes[2].Text = StringDecoder.Decode("1İ");
			Slot1Boxes[3].Text = StringDecoder.Decode("0ĸ");
			Slot1Boxes[4].Text = StringDecoder.Decode("0Ĵ");
			Slot1Boxes[5].Text = StringDecoder.Decode("1ı");
			Slot2Boxes[0].Text = StringDecoder.Decode("1İ");
			Slot2Boxes[1].Text = StringDecoder.Decode("1İ");
			Slot2Boxes[2].Text = StringDecoder.Decode("1İ");
			Slot2Boxes[3].Text = StringDecoder.Decode("0Ķ");
			Slot2Boxes[4].Text = StringDecoder.Decode("1İ");
			Slot2Boxes[5].Text = StringDecoder.Decode("1İ");
			Slot3Boxes[0].Text = StringDecoder.Decode("2ĵ");
			Slot3Boxes[1].Text = StringDecoder.Decode("3İ");
			Slot3Boxes[2].Text = StringDecoder.Decode("3Ķ");
			Slot3Boxes[3].Text = StringDecoder.Decode("0ĵ");
			Slot3Boxes[4].Text = StringDecoder.Decode("1İ");
			Slot3Boxes[5].Text = StringDecoder.Decode("1İ");
			Slot1IdBox.Text = StringDecoder.Decode("くㅋ㉰㎅㑇");
			Slot2IdBox.Text = StringDecoder.Decode("ね㆑㉌");
			Slot3IdBox.Text = StringDecoder.Decode("ぎㅠ㉪㎋");
			PrimaryCombo.Text = StringDecoder.Decode("゠㇍㋢㏽").Translate(RaidDenHelper.currentLanguage);
			SecondaryCombo.Text = StringDecoder.Decode("ピ㇯㊴㎥㓲").Translate(RaidDenHelper.currentLanguage);
			TertiaryCombo.Text = StringDecoder.Decode("゠㇍㋢㏽").Translate(RaidDenHelper.currentLanguage);
			Slot1IndexBox.SelectedIndex = 0;
			Slot2IndexBox.SelectedIndex = 1;
			Slot3IndexBox.SelectedIndex = 0;
			Slot2NameBox.SelectedIndex = 1;
			Slot1CharacteristicBox.SelectedIndex = 1;
			Slot2CharacteristicBox.SelectedIndex = 0;
			Slot3CharacteristicBox.SelectedIndex = 4;
			OffsetCombo.SelectedIndex = 2;
		}

		/// <summary>
		/// Writes 1 or 0 into the 64-bit word 8 bytes into the native buffer.
		/// </summary>
		private unsafe void OnStopOnFirstMatchChanged(object sender, EventArgs e)
		{
			*(long*)((byte*)NativeFlagBuffer.ToPointer() + 8) = ((!stopOnFirstMatchCheck.Checked) ? 0 : 1);
		}

		/// <summary>
		/// Invoke runs AddMatchingResult synchronously on the thread that owns the form's handle.
		/// </summary>
		private void OnPollTimerTick(object sender, EventArgs e)
		{
			Invoke(new Action(AddMatchingResult));
		}

		/// <summary>
		/// Steps the found seed back by base − 1 multiples of the constant before appending it on
		/// the UI thread. With a base of 1 nothing is subtracted; with a base of 3, twice the
		/// constant is subtracted, wrapping modulo 2^64.
		/// </summary>
		public void ScheduleSeedUpdate(ulong adv)
		{
			ResultAppender appender = new ResultAppender();
			appender.OwnerForm = this;
			appender.ResultSeed = adv;
			appender.ResultSeed -= 9413281287807789659uL * (uint)(Convert.ToInt32(BaseTextBox.Text) - 1);
			Invoke(new Action(appender.AppendResult));
		}

		/// <summary>
		/// Resets slot 1's six IV boxes and selectors to their first items; the index box is reset
		/// only outside den-list mode.
		/// </summary>
		private void OnClearSlot1Click(object sender, EventArgs e)
		{
			for (int i = 0; i < 6; i++)
			{
				Slot1Boxes[i].Text = StringDecoder.Decode("");
			}
			Slot1IdBox.SelectedIndex = 0;
			PrimaryCombo.SelectedIndex = 0;
			Slot1CharacteristicBox.SelectedIndex = 0;
			Slot1NameBox.SelectedIndex = 0;
			if (!useDenListMenuItem.Checked)
			{
				Slot1IndexBox.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Besides the reset, slot 2 drops lastIvs and reruns analysis so stale IVs are not reused.
		/// </summary>
		private void OnClearSlot2Click(object sender, EventArgs e)
		{
			for (int i = 0; i < 6; i++)
			{
				Slot2Boxes[i].Text = StringDecoder.Decode("");
			}
			lastIvs = null;
			AnalyzeIvs();
			Slot2IdBox.SelectedIndex = 0;
			SecondaryCombo.SelectedIndex = 0;
			Slot2CharacteristicBox.SelectedIndex = 0;
			Slot2NameBox.SelectedIndex = 0;
			if (!useDenListMenuItem.Checked)
			{
				Slot2IndexBox.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Resets slot 3 in the same way as slot 1.
		/// </summary>
		private void OnClearSlot3Click(object sender, EventArgs e)
		{
			for (int i = 0; i < 6; i++)
			{
				Slot3Boxes[i].Text = StringDecoder.Decode("");
			}
			Slot3IdBox.SelectedIndex = 0;
			TertiaryCombo.SelectedIndex = 0;
			Slot3CharacteristicBox.SelectedIndex = 0;
			Slot3NameBox.SelectedIndex = 0;
			if (!useDenListMenuItem.Checked)
			{
				Slot3IndexBox.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Resets slot 4 in the same way as slot 1.
		/// </summary>
		private void OnClearSlot4Click(object sender, EventArgs e)
		{
			for (int i = 0; i < 6; i++)
			{
				Slot4Boxes[i].Text = StringDecoder.Decode("");
			}
			Slot4IdBox.SelectedIndex = 0;
			fourthCombo.SelectedIndex = 0;
			Slot4CharacteristicBox.SelectedIndex = 0;
			Slot4NameBox.SelectedIndex = 0;
			if (!useDenListMenuItem.Checked)
			{
				Slot4IndexBox.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// XORs sixteen terms built from s with RaidDenHelper's rotate and shift helpers, six of
		/// them masked, then XORs in a fixed constant. Every step is a bitwise operation, so equal
		/// inputs always give equal outputs.
		/// </summary>
		private static ulong AdvanceSeedFull(ulong s)
		{
			ulong num = s;
			ulong num3 = RaidDenHelper.RotateLeft(num, 24) ^ RaidDenHelper.RotateLeft(num, 10) ^ RaidDenHelper.RotateLeft(num, 8) ^ RaidDenHelper.ShiftLeft(num, 56) ^ RaidDenHelper.ShiftLeft(num, 32) ^ RaidDenHelper.ShiftLeft(num, 26) ^ RaidDenHelper.ShiftLeft(num, 16) ^ (RaidDenHelper.ShiftLeft(num, 13) & 1099494916095uL) ^ (RaidDenHelper.ShiftLeft(num, 5) & 18437736878749712384uL) ^ (num & 18446463698227757055uL) ^ (RaidDenHelper.ShiftRight(num, 8) & 18446742978476179455uL) ^ (RaidDenHelper.ShiftRight(num, 11) & 9007061815853055uL) ^ RaidDenHelper.ShiftRight(num, 16) ^ (RaidDenHelper.ShiftRight(num, 24) & 18446744073692839935uL) ^ (RaidDenHelper.ShiftRight(num, 38) & 18446744073709486080uL) ^ RaidDenHelper.ShiftRight(num, 51);
			return num3 ^ 4408968075533625965uL;
		}

		/// <summary>
		/// Uses the same sixteen terms as AdvanceSeedFull but with no masks, and XORs in a second
		/// constant at the end.
		/// </summary>
		private static ulong AdvanceSeedSimple(ulong s)
		{
			ulong num = s;
			ulong num3 = RaidDenHelper.RotateLeft(num, 24) ^ RaidDenHelper.RotateLeft(num, 10) ^ RaidDenHelper.RotateLeft(num, 8) ^ RaidDenHelper.ShiftLeft(num, 56) ^ RaidDenHelper.ShiftLeft(num, 32) ^ RaidDenHelper.ShiftLeft(num, 26) ^ RaidDenHelper.ShiftLeft(num, 16) ^ RaidDenHelper.ShiftLeft(num, 13) ^ RaidDenHelper.ShiftLeft(num, 5) ^ num ^ RaidDenHelper.ShiftRight(num, 8) ^ RaidDenHelper.ShiftRight(num, 11) ^ RaidDenHelper.ShiftRight(num, 16) ^ RaidDenHelper.ShiftRight(num, 24) ^ RaidDenHelper.ShiftRight(num, 38) ^ RaidDenHelper.ShiftRight(num, 51);
			return num3 ^ 4408968075533625965uL ^ 18438017387358781471uL;
		}

		/// <summary>
		/// Splits A into four 16-bit pieces and XORs one lookup from each table, so every table
		/// needs 65536 entries. For A = 0x0001000200030004 the result is z3[4] ^ z2[3] ^ z1[2] ^
		/// z0[1].
		/// </summary>
		private static ulong LookupSeedTables(ulong A, ulong[] z3RNGLookupTable, ulong[] z2RNGLookupTable, ulong[] z1RNGLookupTable, ulong[] z0RNGLookupTable)
		{
			ulong num = 0uL;
			num ^= z3RNGLookupTable[(ushort)A];
			num ^= z2RNGLookupTable[(ushort)(A >> 16)];
			num ^= z1RNGLookupTable[(ushort)(A >> 32)];
			return num ^ z0RNGLookupTable[(ushort)(A >> 48)];
		}

		/// <summary>
		/// Walks 4,000,000,000 candidates, each a fixed step apart, and scores each with
		/// SeedChecker.CountMatches. Only a strictly higher score replaces the best, so ties keep
		/// the earliest candidate. The stored seed is the candidate minus three steps, wrapping
		/// modulo 2^64.
		/// </summary>
		private void OnSeedSearchClick(object sender, EventArgs e)
		{
			ulong num = 9413281287807789659uL;
			ulong num2 = 9413281287807789659uL;
			int num3 = 0;
			ulong num4 = 0uL;
			ulong num5 = 0uL;
			while (num5 < 4000000000uL)
			{
				int num6 = SeedChecker.CountMatches(num + num2, 2);
				if (num6 > num3)
				{
					num3 = num6;
					num4 = num + num2;
					num4 -= 9413281287807789659uL;
					num4 -= 9413281287807789659uL;
					num4 -= 9413281287807789659uL;
				}
				num += num2;
				num2 = 9413281287807789659uL;
				num5++;
			}
			Console.WriteLine(string.Format(StringDecoder.Decode(""), num3));
			Console.WriteLine(StringDecoder.Decode("") + num4.ToString(StringDecoder.Decode("[ĳȷ")));
		}

		/// <summary>
		/// One mode uses half the processors and never fewer than 1; any other uses all of them.
		/// With 8 processors that gives 4 or 8, and with 1 processor it gives 1 either way.
		/// </summary>
		private void OnSearchModeChanged(object sender, EventArgs e)
		{
			AnalyzeIvs();
			if (ModeCombo.Text == StringDecoder.Decode(""))
			{
				ParallelWorkers = Math.Max(1, Environment.ProcessorCount / 2);
			}
			else
			{
				ParallelWorkers = Environment.ProcessorCount;
			}
		}

		private void OnSlot4FreeSpeciesTextChanged(object sender, EventArgs e)
		{
			RefreshCheckboxes();
		}

		/// <summary>
		/// Puts the first selected cell's value into the seed box.
		/// </summary>
		private void OnResultDoubleClick(object sender, EventArgs e)
		{
			if (resultGrid.SelectedCells.Count != 0)
			{
				seedTextBox.Text = resultGrid.SelectedCells[0].Value.ToString();
			}
		}

		private void OnEmptyClick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The folder dialog opens at the directory of the stored game-data path; the path is
		/// replaced only when the user confirms a folder.
		/// </summary>
		private void OnBrowseGameData(object sender, EventArgs e)
		{
			FolderPicker picker = new FolderPicker
			{
				InitialDirectory = System.IO.Path.GetDirectoryName(SearchConfig.gameDataPath)
			};
			Console.WriteLine(SearchConfig.gameDataPath);
			if (picker.Show(Handle))
			{
				SearchConfig.gameDataPath = picker.FileName + StringDecoder.Decode("]");
			}
		}

		/// <summary>
		/// Reads the selected profile's saved raid state and moves the den selectors to it.
		/// Exceptions anywhere in loading are swallowed, so a failed load leaves whichever controls
		/// were already set.
		/// </summary>
		private void LoadSelectedProfile()
		{
			try
			{
				if (profiles.Length != 0)
				{
					TrainerProfile profile = profiles[profileCombo.SelectedIndex];
					SwShRNGLibrary.Region region = SwShRNGLibrary.Region.WildArea;
					// The radios are checked in order and a later checked one overrides an earlier
					// one, with the wild area as the default.
					if (wildAreaRadio.Checked)
					{
						region = SwShRNGLibrary.Region.WildArea;
					}
					if (isleOfArmorRadio.Checked)
					{
						region = SwShRNGLibrary.Region.IsleOfArmor;
					}
					if (crownTundraRadio.Checked)
					{
						region = SwShRNGLibrary.Region.CrownTundra;
					}
					int denType;
					int areaID;
					int denID;
					int offset = 0;
					ulong id32;
					(int, int, int, string, ulong) tuple = RaidDenHelper.LoadRaidState(SearchConfig.gameDataPath, profile, region);
					denType = tuple.Item3;
					areaID = tuple.Item1;
					denID = tuple.Item2;
					id32 = tuple.Item5;
					// Isle of Armor and Crown Tundra grid numbers are shifted down by 99 and 189.
					// For example, grid number 105 in the Isle of Armor becomes combo index 6.
					if (SelectedRegion != 0)
					{
						if (SelectedRegion == SwShRNGLibrary.Region.IsleOfArmor)
						{
							offset = 99;
						}
						else if (SelectedRegion == SwShRNGLibrary.Region.CrownTundra)
						{
							offset = 189;
						}
					}
					badgeCountBox.ValueAsInt = profile.acquiredBadges;
					seedTextBox.Text = id32.ToString(StringDecoder.Decode("[ĳȷ"));
					seedTextBox.BackColor = System.Drawing.SystemColors.Control;
					// Outside den-list mode only the badge count and seed are applied, and no
					// rebuild happens.
					if (!useDenListMenuItem.Checked)
					{
						return;
					}
					switch (denType)
					{
					case 2:
						try
						{
							string[] array2 = RaidData.GetEventLabels();
							// Event labels map to combo positions after the DenCount dens.
							LocationCombo.SelectedIndex = Array.IndexOf(array2, tuple.Item4) + DenCount;
							if (RaidDenHelper.currentLanguage == Language.JPN)
							{
								AreaCombo.SelectedIndex = Array.IndexOf(array2, tuple.Item4) + areaCount;
							}
						}
						catch
						{
							// If matching the event label fails, the selection falls back to the
							// first normal den. Tag 1 keeps the area and den-name changes from
							// rebuilding midway.
							rareDenRadio.Checked = false;
							normalDenRadio.Checked = true;
							LocationCombo.SelectedIndex = 0;
							if (RaidDenHelper.currentLanguage == Language.JPN)
							{
								AreaCombo.Tag = 1;
								AreaCombo.SelectedIndex = 0;
								denNameCombo.SelectedIndex = 0;
								AreaCombo.Tag = 0;
							}
						}
						break;
					default:
						rareDenRadio.Checked = denType == 1;
						normalDenRadio.Checked = denType == 0;
						// Dens are located through denNumberGrid with columnIndex added to the
						// area and the region offset subtracted from the result.
						LocationCombo.SelectedIndex = RaidDenHelper.denNumberGrid[areaID + columnIndex, denID] - offset;
						if (RaidDenHelper.currentLanguage == Language.JPN)
						{
							int num6 = denID;
							AreaCombo.Tag = 1;
							AreaCombo.SelectedIndex = areaID;
							denNameCombo.SelectedIndex = num6;
							AreaCombo.Tag = 0;
						}
						break;
					}
					// One rebuild after all selectors are set, for both the event and den paths.
					RebuildResults();
				}
			}
			catch
			{
			}
		}

		private void OnProfileSelected(object sender, EventArgs e)
		{
			LoadSelectedProfile();
		}

		/// <summary>
		/// Edits the profiles in a modal dialog, saves the returned array, and refills the profile
		/// selector.
		/// </summary>
		private void OnEditProfilesClick(object sender, EventArgs e)
		{
			using PasserEditorForm editor = new PasserEditorForm(profiles, RaidDenHelper.currentLanguage);
			editor.ShowDialog();
			profiles = editor.profilePassers;
			RaidDenHelper.SaveDens(SearchConfig.gameDataPath, profiles);
			profileCombo.Items.Clear();
			// With profiles present, the search groups and options menu are enabled and one label
			// per profile is added, made from its name and a version tag.
			if (profiles.Length != 0)
			{
				profileCombo.Enabled = true;
				historyGroup.Enabled = true;
				logGroup.Enabled = true;
				advancedGroup.Enabled = true;
				seedGroup.Enabled = true;
				targetGroup.Enabled = true;
				ivGroup.Enabled = true;
				outputGroup.Enabled = true;
				summaryGroup.Enabled = true;
				searchGroup.Enabled = true;
				optionsMenuItem.Enabled = true;
				foreach (TrainerProfile profile in profiles)
				{
					string item = profile.name + StringDecoder.Decode(")") + ((profile.version == 0) ? ((RaidDenHelper.currentLanguage == Language.JPN) ? StringDecoder.Decode("ゾㇾ㋈") : StringDecoder.Decode("")) : ((RaidDenHelper.currentLanguage == Language.JPN) ? StringDecoder.Decode("コㇿ㋩㏈") : StringDecoder.Decode(""))) + StringDecoder.Decode("(");
					profileCombo.Items.Add(item);
				}
				// Going through −1 makes selecting 0 raise a change even when 0 was already
				// selected, so the first profile is always reloaded.
				profileCombo.SelectedIndex = -1;
				profileCombo.SelectedIndex = 0;
			}
			else
			{
				// With no profiles, the groups are disabled and a single placeholder item is shown
				// and selected.
				profileCombo.Enabled = false;
				historyGroup.Enabled = false;
				logGroup.Enabled = false;
				seedGroup.Enabled = false;
				targetGroup.Enabled = false;
				ivGroup.Enabled = false;
				outputGroup.Enabled = false;
				summaryGroup.Enabled = false;
				searchGroup.Enabled = false;
				optionsMenuItem.Enabled = false;
				profileCombo.Items.Add((RaidDenHelper.currentLanguage == Language.JPN) ? StringDecoder.Decode("ヂㇸ㊼爣㑖") : StringDecoder.Decode(""));
				profileCombo.SelectedIndex = 0;
			}
		}
    }
}
