/*
 * Turns the four slots of IV inputs, plus each slot's flawless count, characteristic, nature,
 * ability and form choices, into SeedChecker entries, validates them, shows a probability rating
 * on StatusLabel and starts the seed search. RefreshCheckboxes is the central refresh: it
 * recomputes each slot's check box, then enables SearchButton through UpdateProbabilityStatus,
 * which calls CalculateProbability, which calls FillCalcParams for each valid slot. RunSeedSearch
 * reads inputs on the UI thread through Invoke, writes flags into native buffers, runs parallel
 * workers and reports back through Invoke. The first long of NativeFlagBuffer is shared state:
 * SignalFoundFlag sets it to 1, and RunSeedSearch reads it after the workers finish and then
 * clears it.
 */
using SwShRNGLibrary;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Region = SwShRNGLibrary.Region;

namespace SeedSearch
{
	public partial class MainForm2 : Form
	{
		/// <summary>
		/// Rebuilds LocationCombo and AreaCombo for SelectedRegion, adding the event labels to
		/// both. AreaCombo.Tag holds 1 during the rebuild and goes back to 0 at the end. For
		/// languages other than JPN, each den is written to an array slot computed from its index,
		/// so entries follow den index order rather than area order, and any slot no den fills
		/// stays null. For JPN, entries are appended in enumeration order using the map name and
		/// the den label.
		/// </summary>
		private void LoadLocationList()
		{
			AreaCombo.Tag = 1;
			List<string> list = new List<string>();
			AreaCombo.Items.Clear();
			if (RaidDenHelper.currentLanguage != SwShRNGLibrary.Language.JPN)
			{
				string[] array = new string[DenCount];
				if (SelectedRegion == SwShRNGLibrary.Region.WildArea)
				{
					foreach (MaxRaidArea area in MaxRaidArea.GetAreaList(Rom.Sword, SwShRNGLibrary.Region.WildArea))
					{
						foreach (Den den in area.DenList)
						{
							int index = den.Index;
							// Numbering skips 16: den index 15 is shown as 15, while index 16 is
							// shown as 17.
							int number = (index < 16) ? index : (index + 1);
							string text = number.ToString() + StringDecoder.avm("#ĸȡ");
							array[index - 1] = text + area.MapName.Translate(RaidDenHelper.currentLanguage);
						}
					}
				}
				else if (SelectedRegion == SwShRNGLibrary.Region.IsleOfArmor)
				{
					foreach (MaxRaidArea area in MaxRaidArea.GetAreaList(Rom.Sword, SwShRNGLibrary.Region.IsleOfArmor))
					{
						foreach (Den den in area.DenList)
						{
							// Isle of Armor dens are placed relative to 101, so den 101 lands in
							// element 0.
							array[den.Index - 101] = $"{den.Index}" + StringDecoder.avm("#ĸȡ") + area.MapName.Translate(RaidDenHelper.currentLanguage);
						}
					}
				}
				else if (SelectedRegion == SwShRNGLibrary.Region.CrownTundra)
				{
					foreach (MaxRaidArea area in MaxRaidArea.GetAreaList(Rom.Sword, SwShRNGLibrary.Region.CrownTundra))
					{
						foreach (Den den in area.DenList)
						{
							// Crown Tundra dens are placed relative to 191, so den 191 lands in
							// element 0.
							array[den.Index - 191] = $"{den.Index}" + StringDecoder.avm("#ĸȡ") + area.MapName.Translate(RaidDenHelper.currentLanguage);
						}
					}
				}
				list = array.ToList();
			}
			else
			{
				foreach (MaxRaidArea item in MaxRaidArea.GetAreaList(Rom.Sword, SelectedRegion))
				{
					foreach (Den den in item.DenList)
					{
						list.Add($"{item.MapName}" + StringDecoder.avm("!") + $"{den.Label}");
					}
				}
			}
			list.AddRange(RaidData.GetEventLabels());
			LocationCombo.DataSource = list;
			AreaCombo.Items.AddRange(RaidData.GetAreaNames(SelectedRegion));
			AreaCombo.Items.AddRange(RaidData.GetEventLabels());
			AreaCombo.Tag = 0;
		}

		/// <summary>
		/// Debounces wheel scrolling. The first event sets IsHolding and starts HoldTimer with
		/// whatever HoldFrames currently holds. Each later event while holding resets HoldFrames to
		/// 4, which pushes the rebuild back.
		/// </summary>
		private void OnComboMouseWheel(object sender, MouseEventArgs e)
		{
			if (IsHolding)
			{
				HoldFrames = 4;
				return;
			}
			IsHolding = true;
			HoldTimer.Enabled = true;
		}

		/// <summary>
		/// With HoldFrames at 4, RebuildResults runs once, on the fourth tick after the last wheel
		/// event, and the timer then stops itself.
		/// </summary>
		private void OnHoldTimerTick(object sender, EventArgs e)
		{
			HoldFrames--;
			if (HoldFrames <= 0)
			{
				IsHolding = false;
				RebuildResults();
				HoldTimer.Enabled = false;
			}
		}

		/// <summary>
		/// True only when all six boxes of the slot pass AreSlotsValid and the slot's box is
		/// checked. A slot outside 0–3 throws IndexOutOfRangeException.
		/// </summary>
		private bool IsSlotChecked(int slot)
		{
			NumericTextBox[][] array = new NumericTextBox[4][] { Slot1Boxes, Slot2Boxes, Slot3Boxes, Slot4Boxes };
			CheckBox[] array2 = new CheckBox[4] { Slot1Check, Slot2Check, Slot3Check, Slot4Check };
			return AreSlotsValid(array[slot]) && array2[slot].Checked;
		}

		/// <summary>
		/// A slot outside 0–3 falls back to Slot1Boxes. int.Parse throws on non-numeric text, so
		/// callers validate the boxes first; CalculateProbability reaches this only after
		/// AreSlotsValid passes.
		/// </summary>
		private void FillSlotValues(SeedChecker entry, int slot)
		{
			NumericTextBox[] array = Slot1Boxes;
			switch (slot)
			{
				case 0:
					array = Slot1Boxes;
					break;
				case 1:
					array = Slot2Boxes;
					break;
				case 2:
					array = Slot3Boxes;
					break;
				case 3:
					array = Slot4Boxes;
					break;
			}
			entry.HpIv = int.Parse(array[0].Text);
			entry.AttackIv = int.Parse(array[1].Text);
			entry.DefenseIv = int.Parse(array[2].Text);
			entry.SpAttackIv = int.Parse(array[3].Text);
			entry.SpDefenseIv = int.Parse(array[4].Text);
			entry.SpeedIv = int.Parse(array[5].Text);
		}

		/// <summary>
		/// Returns null when the boxes fail AreSlotsValid or the slot is unknown. RefreshCheckboxes
		/// treats null as "uncheck this slot".
		/// </summary>
		private int[] GetSlotValues(int slot)
		{
			switch (slot)
			{
				case 0:
					return AreSlotsValid(Slot1Boxes) ? Slot1Boxes.Select(DelegateCache.Instance.ParseFirstValue).ToArray() : null;
				case 1:
					return AreSlotsValid(Slot2Boxes) ? Slot2Boxes.Select(DelegateCache.Instance.ParseSecondValue).ToArray() : null;
				case 2:
					return AreSlotsValid(Slot3Boxes) ? Slot3Boxes.Select(DelegateCache.Instance.ParseThirdValue).ToArray() : null;
				case 3:
					return AreSlotsValid(Slot4Boxes) ? Slot4Boxes.Select(DelegateCache.Instance.ParseFourthValue).ToArray() : null;
				default:
					return null;
			}
		}

		/// <summary>
		/// Slots 0 and 1 use offset 0. Slots 2 and 3 subtract BaseTextBox from their value box, so
		/// Value1 of 5 with Base 3 gives 2. Convert.ToInt32 throws on non-numeric text.
		/// </summary>
		private int GetTargetOffset(int slot)
		{
			switch (slot)
			{
				case 0:
					return 0;
				case 1:
					return 0;
				case 2:
					return Convert.ToInt32(Value1TextBox.Text) - Convert.ToInt32(BaseTextBox.Text);
				case 3:
					return Convert.ToInt32(Value2TextBox.Text) - Convert.ToInt32(BaseTextBox.Text);
				default:
					return -1;
			}
		}

		private int GetSlotFlawlessCount(int slot)
		{
			switch (slot)
			{
				case 0:
					return (int)Slot1FlawlessCount.Value;
				case 1:
					return (int)Slot2FlawlessCount.Value;
				case 2:
					return (int)Slot3FlawlessCount.Value;
				case 3:
					return (int)Slot4FlawlessCount.Value;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Takes Item1 of the first CharacteristicPairs entry whose predicate accepts the slot's
		/// combo text. When nothing matches, ToList()[0] throws, and the empty catch turns that, or
		/// any other exception, into -1. CalculateProbability then adds a zero factor.
		/// </summary>
		private int GetSlotCharacteristic(int slot)
		{
			try
			{
				switch (slot)
				{
					case 0:
						return CharacteristicPairs.Where(MatchesFirstComboText).ToList()[0].Item1;
					case 1:
						return CharacteristicPairs.Where(MatchesSecondComboText).ToList()[0].Item1;
					case 2:
						return CharacteristicPairs.Where(MatchesThirdComboText).ToList()[0].Item1;
					case 3:
						return CharacteristicPairs.Where(MatchesFourthComboText).ToList()[0].Item1;
					default:
						return -1;
				}
			}
			catch
			{
			}
			return -1;
		}

		/// <summary>
		/// The result of RaidDenHelper.FindSpeciesNameIndex on the slot's IdBox text is stored as
		/// the entry's Nature.
		/// </summary>
		private int GetSlotNatureIndex(int slot)
		{
			switch (slot)
			{
				case 0:
					return RaidDenHelper.FindSpeciesNameIndex(Slot1IdBox.Text);
				case 1:
					return RaidDenHelper.FindSpeciesNameIndex(Slot2IdBox.Text);
				case 2:
					return RaidDenHelper.FindSpeciesNameIndex(Slot3IdBox.Text);
				case 3:
					return RaidDenHelper.FindSpeciesNameIndex(Slot4IdBox.Text);
				default:
					return -1;
			}
		}

		private int GetSlotAbilityIndex(int slot)
		{
			switch (slot)
			{
				case 0:
					return FindAbilityIndex(Slot1NameBox.Text, 0);
				case 1:
					return FindAbilityIndex(Slot2NameBox.Text, 1);
				case 2:
					return FindAbilityIndex(Slot3NameBox.Text, 2);
				case 3:
					return FindAbilityIndex(Slot4NameBox.Text, 3);
				default:
					return -1;
			}
		}

		/// <summary>
		/// Converts the slot's ability name from the current language to JPN. CalculateProbability
		/// compares this string against GetAbilitySlots entries.
		/// </summary>
		private string GetSlotAbilityJp(int slot)
		{
			switch (slot)
			{
				case 0:
					return Slot1NameBox.Text.Translate(RaidDenHelper.currentLanguage, SwShRNGLibrary.Language.JPN);
				case 1:
					return Slot2NameBox.Text.Translate(RaidDenHelper.currentLanguage, SwShRNGLibrary.Language.JPN);
				case 2:
					return Slot3NameBox.Text.Translate(RaidDenHelper.currentLanguage, SwShRNGLibrary.Language.JPN);
				case 3:
					return Slot4NameBox.Text.Translate(RaidDenHelper.currentLanguage, SwShRNGLibrary.Language.JPN);
				default:
					return StringDecoder.avm("");
			}
		}

		private int GetSlotAbilityType(int slot)
		{
			switch (slot)
			{
				case 0:
					return Slot1IndexBox.SelectedIndex;
				case 1:
					return Slot2IndexBox.SelectedIndex;
				case 2:
					return Slot3IndexBox.SelectedIndex;
				case 3:
					return Slot4IndexBox.SelectedIndex;
				default:
					return -1;
			}
		}

		/// <summary>
		/// True when the species' GenderRatio is female-only, male-only or genderless.
		/// </summary>
		private bool IsGenderFixed(int slot)
		{
			bool result = false;
			GenderRatio genderRatio = selectedSpecies[slot].GenderRatio;
			if (genderRatio == GenderRatio.FemaleOnly)
			{
				result = true;
			}
			if (genderRatio == GenderRatio.MaleOnly)
			{
				result = true;
			}
			if (genderRatio == GenderRatio.Genderless)
			{
				result = true;
			}
			// In den-list mode, the result is also true when the form picked by the species box's
			// SelectedIndex has a FixGender other than Genderless. A negative SelectedIndex would
			// throw here.
			if (useDenListMenuItem.Checked)
			{
				int index = 0;
				switch (slot)
				{
					case 0:
						index = Species1Box.SelectedIndex;
						if (Species1Forms[index].FixGender != Gender.Genderless)
						{
							result = true;
						}
						break;
					case 1:
						index = Species2Box.SelectedIndex;
						if (Species2Forms[index].FixGender != Gender.Genderless)
						{
							result = true;
						}
						break;
					case 2:
						index = Species3Box.SelectedIndex;
						if (Species3Forms[index].FixGender != Gender.Genderless)
						{
							result = true;
						}
						break;
					case 3:
						index = Species4Box.SelectedIndex;
						if (Species3Forms[index].FixGender != Gender.Genderless)
						{
							result = true;
						}
						break;
				}
			}
			return result;
		}

		/// <summary>
		/// FillSlotValues runs first, so a parse failure aborts before any other field is set.
		/// GenderDrawn is the inverse of IsGenderFixed.
		/// </summary>
		private void FillCalcParams(SeedChecker entry, int slot)
		{
			FillSlotValues(entry, slot);
			entry.FrameOffset = GetTargetOffset(slot);
			entry.Ability = GetSlotAbilityIndex(slot);
			entry.AbilityDraw = GetSlotAbilityType(slot);
			entry.AbilityName = GetSlotAbilityJp(slot);
			entry.GenderDrawn = !IsGenderFixed(slot);
			entry.Characteristic = GetSlotCharacteristic(slot);
			entry.FlawlessCount = GetSlotFlawlessCount(slot);
			entry.Nature = GetSlotNatureIndex(slot);
			entry.Form = RaidDenHelper.GetFormVariantIndex(selectedSpecies[slot]);
		}

		/// <summary>
		/// Resets the SearchContext defaults, then runs ReadInputs through Invoke so that it reads
		/// controls on the UI thread. A nonzero SearchMode forces a single worker.
		/// </summary>
		private unsafe void RunSeedSearch()
		{
			SearchContext context = new SearchContext();
			context.OwnerForm = this;
			context.SearchForever = false;
			context.SearchMode = 0;
			context.CandidateEntries = new List<SeedChecker>();
			IsReady = false;
			context.EndSeedIndex = 0;
			context.StartSeedIndex = 0;
			context.StatValues = new int[5];
			context.StopOnFirstMatch = false;
			context.HasFilterSet = false;
			context.DenSelection = 0;
			context.StartAdvance = 0;
			context.EndAdvance = 0;
			context.ShowResultMessage = false;
			Invoke(new Action(context.ReadInputs));
			context.WorkerCount = (context.SearchMode != 0) ? 1 : ParallelWorkers;
			// The int input buffer mirrors flags[0] and flags[1]: the found flag is cleared to 0,
			// and the second value is the stop-on-first-match setting.
			int[] inputFlags = new int[2] { 0, context.StopOnFirstMatch ? 1 : 0 };
			Marshal.Copy(inputFlags, 0, NativeInputBuffer, 2);
			long* flags = (long*)NativeFlagBuffer.ToPointer();
			flags[0] = 0L;
			flags[1] = context.StopOnFirstMatch ? 1L : 0L;
			// Writes indices 2 through 19 in nine pairs, so NativeFlagBuffer must hold at least 20
			// longs.
			for (int i = 2; i < 20; i += 2)
			{
				flags[i] = 254L;
				flags[i + 1] = 255L;
			}
			context.Timer = new Stopwatch();
			context.Timer.Start();
			// Blocks until every RunSearchLoop call has returned; each call receives its worker
			// index from 0 to WorkerCount - 1.
			Parallel.For(0, context.WorkerCount, new Action<int>(context.RunSearchLoop));
			// flags[0] is 1 only if a worker called SignalFoundFlag. It is cleared afterwards so
			// the next search starts from 0.
			if (context.ShowResultMessage && flags[0] == 1L)
			{
				Invoke(new Action(context.RefreshAfterSearch));
			}
			flags[0] = 0L;
			context.Timer.Stop();
			Invoke(new Action(context.FinishSearch));
		}

		private void RefreshCheckboxes()
		{
			// In auto-IV mode without the den list, each slot counts the boxes whose text equals
			// the decoded constant and clamps that count to 1–5 for its flawless count. A count of
			// 0 becomes 1, and a count of 6 becomes 5.
			if (autoIvMenuItem.Checked && !useDenListMenuItem.Checked)
			{
				int num = 0;
				int num2 = 0;
				int num3 = 0;
				int num4 = 0;
				for (int i = 0; i < 6; i++)
				{
					if (Slot1Boxes[i].Text == StringDecoder.avm("1İ"))
					{
						num++;
					}
				}
				Slot1FlawlessCount.Value = Math.Max(1, Math.Min(5, num));
				for (int j = 0; j < 6; j++)
				{
					if (Slot2Boxes[j].Text == StringDecoder.avm("1İ"))
					{
						num2++;
					}
				}
				Slot2FlawlessCount.Value = Math.Max(1, Math.Min(5, num2));
				for (int k = 0; k < 6; k++)
				{
					if (Slot3Boxes[k].Text == StringDecoder.avm("1İ"))
					{
						num3++;
					}
				}
				Slot3FlawlessCount.Value = Math.Max(1, Math.Min(5, num3));
				for (int l = 0; l < 6; l++)
				{
					if (Slot4Boxes[l].Text == StringDecoder.avm("1İ"))
					{
						num4++;
					}
				}
				Slot4FlawlessCount.Value = Math.Max(1, Math.Min(5, num4));
			}
			CheckBox[] array = new CheckBox[4] { Slot1Check, Slot2Check, Slot3Check, Slot4Check };
			int[][] array2 = new int[4][] { GetSlotValues(0), GetSlotValues(1), GetSlotValues(2), GetSlotValues(3) };
			int[] array3 = new int[4] { GetSlotFlawlessCount(0), GetSlotFlawlessCount(1), GetSlotFlawlessCount(2), GetSlotFlawlessCount(3) };
			for (int m = 0; m < 4; m++)
			{
				if (array2[m] != null)
				{
					// The second slot keeps its current check state unless IsSecondaryEnabled, but
					// it is still unchecked when its values are invalid.
					if (m != 1 || IsSecondaryEnabled)
					{
						// A slot is checked when the number of values passing IsThirtyOne is at
						// least the slot's flawless count.
						array[m].Checked = array2[m].Where(DelegateCache.Instance.IsThirtyOne).Count() >= array3[m];
					}
				}
				else
				{
					array[m].Checked = false;
				}
			}
			// Searching needs Slot1Check and Slot3Check set, valid filters and valid combo
			// selections. Passing false lets UpdateProbabilityStatus skip its early exit when the
			// button is disabled.
			if (Slot1Check.Checked && Slot3Check.Checked && AreFilterValid(FilterBoxes) && AreSelectionsValid())
			{
				SearchButton.Enabled = UpdateProbabilityStatus(false);
				ResultsButton.Enabled = (SearchButton.Enabled && resultGrid.Rows.Count > 0);
			}
			else
			{
				if (RaidDenHelper.currentLanguage == SwShRNGLibrary.Language.JPN)
				{
					StatusLabel.Text = StringDecoder.avm("丏朏");
				}
				else
				{
					StatusLabel.Text = StringDecoder.avm("İŭ");
				}
				StatusLabel.ForeColor = default(Color);
				SearchButton.Enabled = false;
				ResultsButton.Enabled = false;
			}
		}

		/// <summary>
		/// First resets the label to its neutral text and default colour. It returns false without
		/// further changes when requireEnabled is set and SearchButton is disabled. A probability
		/// of exactly 0 disables both buttons. Otherwise the label text and colour are chosen by
		/// threshold: up to 0.0002 is purple, up to 2 is DodgerBlue, up to 50 is DarkOrange, and
		/// anything higher is red. For example, 1.5 shows DodgerBlue. Any nonzero value returns
		/// true.
		/// </summary>
		private bool UpdateProbabilityStatus(bool requireEnabled = true)
		{
			double num = CalculateProbability();
			if (RaidDenHelper.currentLanguage == SwShRNGLibrary.Language.JPN)
			{
				StatusLabel.Text = StringDecoder.avm("丏朏");
			}
			else
			{
				StatusLabel.Text = StringDecoder.avm("İŭ");
			}
			StatusLabel.ForeColor = default(Color);
			if (!SearchButton.Enabled && requireEnabled)
			{
				return false;
			}
			if (num == 0.0)
			{
				SearchButton.Enabled = false;
				ResultsButton.Enabled = false;
				return false;
			}
			if (num <= 0.0002)
			{
				if (RaidDenHelper.currentLanguage == SwShRNGLibrary.Language.JPN)
				{
					StatusLabel.Text = StringDecoder.avm("楷乏");
				}
				else
				{
					StatusLabel.Text = StringDecoder.avm("Kűv");
				}
				StatusLabel.ForeColor = Color.Purple;
			}
			else if (num <= 2.0)
			{
				if (RaidDenHelper.currentLanguage == SwShRNGLibrary.Language.JPN)
				{
					StatusLabel.Text = StringDecoder.avm("住");
				}
				else
				{
					StatusLabel.Text = StringDecoder.avm("LŪɥͩ");
				}
				StatusLabel.ForeColor = Color.DodgerBlue;
			}
			else if (num <= 50.0)
			{
				if (RaidDenHelper.currentLanguage == SwShRNGLibrary.Language.JPN)
				{
					StatusLabel.Text = StringDecoder.avm("丬");
				}
				else
				{
					StatusLabel.Text = StringDecoder.avm("Oŭɶ");
				}
				StatusLabel.ForeColor = Color.DarkOrange;
			}
			else
			{
				if (RaidDenHelper.currentLanguage == SwShRNGLibrary.Language.JPN)
				{
					StatusLabel.Text = StringDecoder.avm("髙");
				}
				else
				{
					StatusLabel.Text = StringDecoder.avm("Aţɥ");
				}
				StatusLabel.ForeColor = Color.Red;
			}
			return true;
		}

		/// <summary>
		/// Builds a SeedChecker for each valid slot and keeps list2 aligned with list3 by index.
		/// SeedSearcher.Solve returns a count that sets the base multiplier, and the result is 100
		/// times the product of all collected factors times that multiplier.
		/// </summary>
		private double CalculateProbability()
		{
			List<double> list = new List<double>();
			List<string[]> list2 = new List<string[]>();
			NumericTextBox[][] array = new NumericTextBox[4][] { Slot1Boxes, Slot2Boxes, Slot3Boxes, Slot4Boxes };
			List<SeedChecker> list3 = new List<SeedChecker>();
			// Reorders characteristic indices to IV positions: indices 0, 1 and 2 stay put, 3 maps
			// to 5, 4 maps to 3, and 5 maps to 4.
			int[] array2 = new int[6] { 0, 1, 2, 5, 3, 4 };
			bool flag = AreSlotsValid(array[1]);
			for (int i = 0; i < array.Length; i++)
			{
				if (AreSlotsValid(array[i]))
				{
					SeedChecker entry = new SeedChecker();
					FillCalcParams(entry, i);
					list3.Add(entry);
					list2.Add(GetAbilitySlots(i));
				}
			}
			SeedSearcher searcher = new SeedSearcher(0, 1);
			searcher.TotalLength = RandomIvCount;
			searcher.IsAlternate = flag;
			searcher.FixedValue = OffsetCombo.SelectedIndex - 1;
			int num = searcher.Solve(list3);
			Console.WriteLine(StringDecoder.avm("") + num);
			// Shifting right by num leaves 2^(64-num) - 1, so a num of 40 gives 2^24 - 1.
			ulong num2 = ulong.MaxValue >> num;
			// When slot 0's flawless count is at least 2, the shifts add up by RandomIvCount: 5
			// gives <<2, 4 gives <<7, and 3 gives <<12. High bits shifted past 64 are lost.
			if (GetSlotFlawlessCount(0) >= 2)
			{
				if (RandomIvCount <= 5)
				{
					num2 <<= 2;
				}
				if (RandomIvCount <= 4)
				{
					num2 <<= 5;
				}
				if (RandomIvCount <= 3)
				{
					num2 <<= 5;
				}
			}
			else
			{
				num2 >>= 5;
			}
			if (OffsetCombo.SelectedIndex == 0)
			{
				// An OffsetCombo index of 0 doubles the multiplier.
				num2 <<= 1;
			}
			for (int j = 0; j < list3.Count; j++)
			{
				SeedChecker entry = list3[j];
				int[] array3 = entry.GetIvs();
				int num3 = 0;
				// For each of the six start positions, walks forward with wraparound to the first
				// IV of 31. A start counts when that IV sits at the characteristic's position.
				// With only the HP IV at 31 and characteristic 0, all six starts wrap to position
				// 0, giving 6/6. With no 31 at all, each walk returns to its own start, so exactly
				// one start matches, giving 1/6.
				if (entry.Characteristic >= 0)
				{
					for (int l = 0; l < 6; l++)
					{
						int num4 = 0;
						for (; num4 < 6 && array3[(l + num4) % 6] != 31; num4++)
						{
						}
						if ((l + num4) % 6 == array2[entry.Characteristic])
						{
							num3++;
						}
					}
				}
				// A zero count, including any negative Characteristic, adds a factor of 0, which
				// makes the whole product 0.
				if (num3 == 0)
				{
					list.Add(0.0);
				}
				else
				{
					list.Add((double)num3 / 6.0);
				}
				// In alternate mode, the second entry adds factors only for flawless IVs beyond
				// the first entry's count, then 0.03125 for each remaining random IV. A first
				// count of 1 and an entry count of 3 give 2/5 × 1/4.
				if (flag && j == 1)
				{
					for (int m = list3[0].FlawlessCount; m < entry.FlawlessCount; m++)
					{
						list.Add((double)(entry.FlawlessCount - m) / (double)(6 - m));
					}
					for (int n = 0; n < 6 - entry.FlawlessCount; n++)
					{
						list.Add(0.03125);
					}
				}
				else if (j >= 1)
				{
					for (int num5 = 0; num5 < entry.FlawlessCount; num5++)
					{
						list.Add((double)(entry.FlawlessCount - num5) / (double)(6 - num5));
					}
					for (int num6 = 0; num6 < 6 - entry.FlawlessCount; num6++)
					{
						list.Add(0.03125);
					}
					int num7 = 0;
					string[] array4 = list2[j];
					foreach (string text in array4)
					{
						if (text == entry.AbilityName)
						{
							num7++;
						}
					}
					list.Add((double)num7 / (double)list2[j].Length);
					if (entry.Form == 0)
					{
						list.Add(0.04);
					}
					else if (entry.Form == 1)
					{
						list.Add(1.0 / 13.0);
					}
					else
					{
						list.Add(1.0 / 12.0);
					}
				}
			}
			// The factors are multiplied together; an empty list leaves the product at 1.0.
			double num9 = 1.0;
			foreach (double item2 in list)
			{
				num9 *= item2;
			}
			return num9 * 100.0 * (double)num2;
		}

		/// <summary>
		/// The primary and tertiary combos need a selection, and their text must exactly match one
		/// of their items. The secondary combo is only checked when slot 2's boxes are valid.
		/// </summary>
		private bool AreSelectionsValid()
		{
			if (PrimaryCombo.SelectedIndex < 0)
			{
				return false;
			}
			if (AreSlotsValid(Slot2Boxes) && SecondaryCombo.SelectedIndex < 0)
			{
				return false;
			}
			if (TertiaryCombo.SelectedIndex < 0)
			{
				return false;
			}
			if (PrimaryCombo.Items.IndexOf(PrimaryCombo.Text) < 0)
			{
				return false;
			}
			if (AreSlotsValid(Slot2Boxes) && SecondaryCombo.Items.IndexOf(SecondaryCombo.Text) < 0)
			{
				return false;
			}
			if (TertiaryCombo.Items.IndexOf(TertiaryCombo.Text) < 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// A box fails when its text equals the first decoded constant, fails the Regex pattern, or
		/// is longer than two characters. Every box is examined, with no early exit, and an empty
		/// array counts as valid.
		/// </summary>
		private bool AreSlotsValid(NumericTextBox[] boxes)
		{
			bool result = true;
			for (int i = 0; i < boxes.Length; i++)
			{
				if (boxes[i].Text == StringDecoder.avm(""))
				{
					result = false;
					continue;
				}
				if (!Regex.IsMatch(boxes[i].Text, StringDecoder.avm("")))
				{
					result = false;
				}
				if (boxes[i].Text.Length > 2)
				{
					result = false;
				}
			}
			return result;
		}

		private bool AreFilterValid(NumericTextBox[] boxes)
		{
			bool result = true;
			// Only the first three filter boxes are checked when ModeCombo shows the decoded mode
			// text; otherwise four are checked. The length limit is that of the constant
			// RefreshCheckboxes counts.
			int num = ModeCombo.Text == StringDecoder.avm("GŖɆ̀") ? 3 : 4;
			for (int i = 0; i < num; i++)
			{
				if (boxes[i].Text == StringDecoder.avm(""))
				{
					result = false;
					continue;
				}
				if (!Regex.IsMatch(boxes[i].Text, StringDecoder.avm("")))
				{
					result = false;
				}
				if (boxes[i].Text.Length > StringDecoder.avm("1İ").Length)
				{
					result = false;
				}
			}
			return result;
		}

		private void OnSlot1GroupEnter(object sender, EventArgs e)
		{
		}

		private void OnSlot2GroupEnter(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Sets the found flag that RunSeedSearch reads after Parallel.For returns.
		/// </summary>
		private unsafe void SignalFoundFlag()
		{
			long* ptr = (long*)NativeFlagBuffer.ToPointer();
			*ptr = 1L;
		}

		/// <summary>
		/// True only when SearchConfig.use3cons is set and ModeCombo shows the same mode text that
		/// limits AreFilterValid to three boxes.
		/// </summary>
		private bool IsThreeConstantMode()
		{
			return SearchConfig.use3cons && ModeCombo.Text == StringDecoder.avm("GŖɆ̀");
		}
	}
}
