/*
 * Turns the six IVs entered for the first slot into filter-box values and lists of candidate
 * flawless-IV counts. It also handles keyboard focus, offset selection and species/ability updates
 * on the form. AnalyzeIvs validates the first and second slot boxes, then calls
 * FindFlawlessCandidates, which fills FilterBoxes, may fill Slot2Boxes, rebuilds candidateIds and
 * writes the status labels. The isFillingBoxes flag is raised around box writes made in code, and
 * AnalyzeIvs and RefreshOnLeave do nothing while it is set. MoveFocusInGroup serves the four IV
 * key-down handlers, and UpdateAllSlots runs the four Select*Slot methods in turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO.Compression;
using System.Text.Json;
using SwShRNGLibrary;
using static SwShRNGLibrary.Pokemon;

namespace SeedSearch
{
	public partial class MainForm2 : Form
	{
		/// <summary>
		/// ivs holds the six first-slot values, where 31 counts as flawless. secondIvs holds six
		/// second-slot values, or all 255 for none, and secondFlawless is the number of 31s
		/// expected there. Results are written to fields and controls rather than returned:
		/// FilterBoxes, candidateIds, RandomIvCount, canFillAll, the status labels and sometimes
		/// Slot2Boxes.
		/// </summary>
		private void FindFlawlessCandidates(byte[] ivs, byte[] secondIvs, int secondFlawless)
		{
			MainForm2.FlawlessCounter counter = new MainForm2.FlawlessCounter();
			counter.OwnerForm = this;
			Color[] colors = new Color[]
			{
				Color.Purple,
				Color.DodgerBlue,
				Color.Green,
				Color.DarkOrange
			};
			// minHidden is the smallest non-flawless total a candidate may have; it also bounds
			// canFillAll below.
			int minHidden = (this.IsThreeConstantMode() ? 3 : 4);
			this.IsSecondaryEnabled = false;
			this.candidateIds = new List<int>();
			// While isFillingBoxes is true, AnalyzeIvs returns at once, so these writes do not
			// start a nested analysis.
			this.isFillingBoxes = true;
			int flawlessCount;
			List<int[]> candidates;
			bool useFixed;
			bool fillSecond;
			int[] sixIvs;
			int[] fiveIvs;
			int[] fourIvs;
			bool hasMatch;
			for (int i = 0; i < 6; i++)
			{
				this.FilterBoxes[i].Text = "";
			}
			this.isFillingBoxes = false;
			flawlessCount = ivs.Where((byte iv) => iv == 31).ToArray<byte>().Length;
			// Example with minHidden 4: two 31s give 2 <= 2, so canFillAll is true; three 31s make
			// it false. RandomIvCount is the number of values that are not 31.
			MainForm2.canFillAll = flawlessCount <= 6 - minHidden;
			MainForm2.RandomIvCount = 6 - flawlessCount;
			this.isFillingBoxes = true;
			for (int j = 0; j < MainForm2.RandomIvCount; j++)
			{
				// Writes the j-th value that is not 31, in original order. For [31,12,31,3,20,9],
				// boxes 0–3 get 12, 3, 20 and 9, and boxes 4 and 5 stay empty from the clearing
				// loop above.
				this.FilterBoxes[j].Text = ivs.Where((byte iv) => iv != 31).ToArray<byte>()[j].ToString();
			}
			this.isFillingBoxes = false;
			candidates = new List<int[]>();
			// For each target count above the observed one, up to five, this replays a placement.
			// Each non-31 value's low three bits name a position, which is claimed if it is free,
			// and otherwise the value counts as skipped. For [31,12,31,3,20,9] with target 5: 12
			// claims 4 and 3 claims 3, then 20 hits 4 again and is skipped, and 9 claims 1. The
			// result is skipped 1 and total 4+1=5.
			for (int target = flawlessCount + 1; target < 6; target++)
			{
				int skipped = 0;
				int filled = flawlessCount;
				// Position values of 255 mark claimed slots; positions already holding 31 start
				// out claimed.
				byte[] used = ivs.ToArray<byte>();
				for (int l = 0; l < 6; l++)
				{
					if (ivs[l] == 31)
					{
						used[l] = byte.MaxValue;
					}
				}
				for (int m = 0; m < 6; m++)
				{
					if (filled >= target)
					{
						break;
					}
					if (ivs[m] != 31)
					{
						// v & 7 ranges over 0–7, so low bits of 6 or 7 name no position and always
						// count as skipped, as do repeats of a claimed position.
						if ((int)((int)ivs[m] & 7) <= 5 && used[(int)ivs[m] & 7] != byte.MaxValue)
						{
							used[(int)ivs[m] & 7] = byte.MaxValue;
							filled++;
						}
						else
						{
							skipped++;
						}
					}
				}
				if (filled >= target)
				{
					int hidden = MainForm2.RandomIvCount;
					int total = hidden + skipped;
					// hidden != total means at least one value was skipped; a pair [target, total]
					// is kept only then and only when total reaches minHidden.
					if (hidden != total && total >= minHidden)
					{
						candidates.Add(new int[]
						{
							target,
							total
						});
					}
				}
			}
			counter.ExpectedFirst = (int)this.Slot2FlawlessCount.Value;
			useFixed = this.useDenListMenuItem.Checked;
			// When the same six IVs and the same second-slot count were auto-filled last time,
			// useFixed is cleared so Slot2Boxes are not rewritten for input already handled.
			if (this.lastIvs != null && ivs.Length == this.lastIvs.Length)
			{
				for (int n = 0; n < 6; n++)
				{
					if (ivs[n] != this.lastIvs[n])
					{
						break;
					}
					if (n == 5 && counter.ExpectedFirst == this.lastFlawlessCount)
					{
						useFixed = false;
					}
				}
			}
			// Auto-filling the second slot needs den-list mode and at least one candidate that
			// counter.MatchesFirstValue accepts.
			fillSecond = (useFixed && candidates.Where(new Func<int[], bool>(counter.MatchesFirstValue)).ToList<int[]>().Count > 0);
			if (fillSecond)
			{
				// Recorded for the repeat check above.
				this.lastFlawlessCount = counter.ExpectedFirst;
				this.lastIvs = new int[]
				{
					ivs[0],
					ivs[1],
					ivs[2],
					ivs[3],
					ivs[4],
					ivs[5]
				};
				// Same replay as the candidate loop, but stopping at ExpectedFirst claimed
				// positions.
				int skipped = 0;
				int filled = flawlessCount;
				byte[] used = ivs.ToArray<byte>();
				for (int i = 0; i < 6; i++)
				{
					if (ivs[i] == 31)
					{
						used[i] = byte.MaxValue;
					}
				}
				for (int i = 0; i < 6; i++)
				{
					if (filled >= counter.ExpectedFirst)
					{
						break;
					}
					if (ivs[i] != 31)
					{
						if ((int)((int)ivs[i] & 7) <= 5 && used[(int)ivs[i] & 7] != byte.MaxValue)
						{
							used[(int)ivs[i] & 7] = byte.MaxValue;
							filled++;
						}
						else
						{
							skipped++;
						}
					}
				}
				// Entries left at 255 end up as blank boxes; claimed positions become 31.
				int[] secondSlot = new int[]
				{
					byte.MaxValue,
					byte.MaxValue,
					byte.MaxValue,
					byte.MaxValue,
					byte.MaxValue,
					byte.MaxValue
				};
				for (int i = 0; i < 6; i++)
				{
					if (used[i] == byte.MaxValue)
					{
						secondSlot[i] = 31;
					}
				}
				// Unclaimed positions are filled from the back. The first `skipped` of them stay
				// blank, and the rest take non-31 values from the end of ivs. For
				// [31,12,31,3,20,9] with ExpectedFirst 4, positions 0, 2, 4 and 3 are claimed with
				// nothing skipped, so position 5 gets 9 and position 1 gets 20.
				int source = 5;
				for (int i = 5; i >= 0; i--)
				{
					if (secondSlot[i] == 255)
					{
						if (skipped > 0)
						{
							skipped--;
							continue;
						}
						while (source >= 0)
						{
							if (ivs[source] != 31)
							{
								secondSlot[i] = ivs[source--];
								break;
							}
							source--;
						}
					}
				}
				Console.WriteLine(string.Join("!", secondSlot.Select(new Func<int, string>(MainForm2.DelegateCache.IntToTextFunc ?? (MainForm2.DelegateCache.IntToTextFunc = new Func<int, string>(MainForm2.DelegateCache.Instance.IntToText)))).ToArray<string>()));
				this.isFillingBoxes = true;
				NumericTextBox[] boxes = this.Slot2Boxes;
				// All six boxes are reset first, so a box that is blank this time becomes editable
				// again.
				for (int i = 0; i < 6; i++)
				{
					boxes[i].ForeColor = default(Color);
					boxes[i].ReadOnly = false;
				}
				for (int i = 0; i < secondSlot.Length; i++)
				{
					if (secondSlot[i] != 255)
					{
						boxes[i].Text = secondSlot[i].ToString();
						boxes[i].ForeColor = Color.DodgerBlue;
						boxes[i].ReadOnly = true;
					}
					else
					{
						boxes[i].Text = "";
					}
				}
				// Setting the local secondIvs to all 255 makes the second-slot extension at the
				// end of this method skip for this call.
				secondIvs = new byte[]
				{
					byte.MaxValue,
					byte.MaxValue,
					byte.MaxValue,
					byte.MaxValue,
					byte.MaxValue,
					byte.MaxValue
				};
				this.isFillingBoxes = false;
			}
			// The pairs are split into four arrays by cached DelegateCache delegates. Select uses
			// the overload that also passes each pair's index. Each delegate is created once and
			// then reused from its field.
			sixIvs = candidates.Select(new Func<int[], int, int>(MainForm2.DelegateCache.FirstIfSecondAtLeastSixFunc ?? (MainForm2.DelegateCache.FirstIfSecondAtLeastSixFunc = new Func<int[], int, int>(MainForm2.DelegateCache.Instance.FirstIfSecondAtLeastSix)))).Where(new Func<int, bool>(MainForm2.DelegateCache.IsFoundAtSixFunc ?? (MainForm2.DelegateCache.IsFoundAtSixFunc = new Func<int, bool>(MainForm2.DelegateCache.Instance.IsFoundAtSix)))).ToArray<int>();
			fiveIvs = candidates.Select(new Func<int[], int, int>(MainForm2.DelegateCache.FirstIfSecondIsFiveFunc ?? (MainForm2.DelegateCache.FirstIfSecondIsFiveFunc = new Func<int[], int, int>(MainForm2.DelegateCache.Instance.FirstIfSecondIsFive)))).Where(new Func<int, bool>(MainForm2.DelegateCache.IsFoundAtFiveFunc ?? (MainForm2.DelegateCache.IsFoundAtFiveFunc = new Func<int, bool>(MainForm2.DelegateCache.Instance.IsFoundAtFive)))).ToArray<int>();
			fourIvs = candidates.Select(new Func<int[], int, int>(MainForm2.DelegateCache.FirstIfSecondIsFourFunc ?? (MainForm2.DelegateCache.FirstIfSecondIsFourFunc = new Func<int[], int, int>(MainForm2.DelegateCache.Instance.FirstIfSecondIsFour)))).Where(new Func<int, bool>(MainForm2.DelegateCache.IsFoundAtFourFunc ?? (MainForm2.DelegateCache.IsFoundAtFourFunc = new Func<int, bool>(MainForm2.DelegateCache.Instance.IsFoundAtFour)))).ToArray<int>();
			int[] threeIvs = candidates.Select(new Func<int[], int, int>(MainForm2.DelegateCache.FirstIfSecondIsThreeFunc ?? (MainForm2.DelegateCache.FirstIfSecondIsThreeFunc = new Func<int[], int, int>(MainForm2.DelegateCache.Instance.FirstIfSecondIsThree)))).Where(new Func<int, bool>(MainForm2.DelegateCache.IsFoundAtThreeFunc ?? (MainForm2.DelegateCache.IsFoundAtThreeFunc = new Func<int, bool>(MainForm2.DelegateCache.Instance.IsFoundAtThree)))).ToArray<int>();
			// candidateIds is built in the fixed order six, five, four, three, which AnalyzeIvs
			// relies on when it compares lists element by element.
			this.candidateIds.AddRange(sixIvs);
			this.candidateIds.AddRange(fiveIvs);
			this.candidateIds.AddRange(fourIvs);
			this.candidateIds.AddRange(threeIvs);
			hasMatch = (this.candidateIds.Where(new Func<int, bool>(counter.HasFlawlessMatch)).Count<int>() > 0);
			// Failure path: there are no candidates, or den-list mode is on and
			// counter.HasFlawlessMatch accepts none of them.
			if (candidates.Count == 0 || (this.useDenListMenuItem.Checked && !hasMatch))
			{
				if (!MainForm2.canFillAll)
				{
					this.messageLabel.Visible = false;
					this.optionsStatusLabel.ForeColor = Color.Red;
					if (RaidDenHelper.currentLanguage == Language.JPN)
					{
						this.optionsStatusLabel.Text = "黛圌墐娏嘔懘旓捓㑯琍暒琓挍冏此ゐ";
						return;
					}
					this.optionsStatusLabel.Text = "Not Found";
					return;
				}
				else
				{
					this.messageLabel.Visible = false;
					// canFillAll guarantees flawlessCount <= 6 - minHidden <= 3, so the index
					// stays within the four colors.
					this.optionsStatusLabel.ForeColor = colors[flawlessCount];
					if (RaidDenHelper.currentLanguage == Language.JPN)
					{
						this.optionsStatusLabel.Text = "緔粉墐娏䴗宫圭潨㙐攀覒" + MainForm2.RandomIvCount.ToString() + "匊";
					}
					else
					{
						this.optionsStatusLabel.Text = "Hidden Lock: " + MainForm2.RandomIvCount.ToString() + " Left";
					}
					this.hintLabel.Visible = false;
					this.firstLineLabel.ForeColor = Color.Red;
					if (RaidDenHelper.currentLanguage == Language.JPN)
					{
						this.firstLineLabel.Text = "";
					}
					else
					{
						this.firstLineLabel.Text = "";
					}
					// The following labels are placed 3 pixels to the right of firstLineLabel.
					this.optionsNoteLabel.Left = this.firstLineLabel.Right + 3;
					this.progressLabel.Left = this.firstLineLabel.Right + 3;
					return;
				}
			}
			else
			{
				if (!MainForm2.canFillAll)
				{
					this.messageLabel.Visible = false;
					this.optionsStatusLabel.ForeColor = Color.Green;
					if (RaidDenHelper.currentLanguage == Language.JPN)
					{
						this.optionsStatusLabel.Text = "刣琡凧菺㑬唎䥗圧㡥㥘";
					}
					else
					{
						this.optionsStatusLabel.Text = "Found";
					}
				}
				else
				{
					this.messageLabel.Visible = false;
					this.optionsStatusLabel.ForeColor = colors[flawlessCount];
					if (RaidDenHelper.currentLanguage == Language.JPN)
					{
						this.optionsStatusLabel.Text = "緔粉墐娏䴗宫圭潨㙐攀覒" + MainForm2.RandomIvCount.ToString() + "匊";
					}
					else
					{
						this.optionsStatusLabel.Text = "Hidden Lock: " + MainForm2.RandomIvCount.ToString() + " Left";
					}
				}
				// Each non-empty group is joined into its own label in its own color, and the next
				// label is shifted right of it. Any non-empty group sets IsSecondaryEnabled.
				if (sixIvs.Length != 0)
				{
					this.hintLabel.Visible = false;
					this.firstLineLabel.ForeColor = colors[0];
					if (RaidDenHelper.currentLanguage == Language.JPN)
					{
						this.firstLineLabel.Text = string.Join(".", sixIvs.Select(MainForm2.DelegateCache.FormatWithSuffixW1Func ?? (MainForm2.DelegateCache.FormatWithSuffixW1Func = new Func<int, string>(MainForm2.DelegateCache.Instance.FormatWithSuffixW1)))) + "徰䭂";
					}
					else
					{
						this.firstLineLabel.Text = string.Join(".", sixIvs.Select(MainForm2.DelegateCache.FormatWithSuffixK1Func ?? (MainForm2.DelegateCache.FormatWithSuffixK1Func = new Func<int, string>(MainForm2.DelegateCache.Instance.FormatWithSuffixK1)))) + "IV";
					}
					this.optionsNoteLabel.Left = this.firstLineLabel.Right + 3;
					this.progressLabel.Left = this.firstLineLabel.Right + 3;
					this.IsSecondaryEnabled = true;
				}
				if (fiveIvs.Length != 0)
				{
					this.hintLabel.Visible = false;
					this.optionsNoteLabel.ForeColor = colors[1];
					if (RaidDenHelper.currentLanguage == Language.JPN)
					{
						this.optionsNoteLabel.Text = string.Join(".", fiveIvs.Select(MainForm2.DelegateCache.FormatWithSuffixW2Func ?? (MainForm2.DelegateCache.FormatWithSuffixW2Func = new Func<int, string>(MainForm2.DelegateCache.Instance.FormatWithSuffixW2)))) + "篭䭂";
					}
					else
					{
						this.optionsNoteLabel.Text = string.Join(".", fiveIvs.Select(MainForm2.DelegateCache.FormatWithSuffixK2Func ?? (MainForm2.DelegateCache.FormatWithSuffixK2Func = new Func<int, string>(MainForm2.DelegateCache.Instance.FormatWithSuffixK2)))) + "IV";
					}
					this.progressLabel.Left = this.optionsNoteLabel.Right + 3;
					this.IsSecondaryEnabled = true;
				}
				if (fourIvs.Length != 0)
				{
					this.hintLabel.Visible = false;
					this.progressLabel.ForeColor = colors[2];
					if (RaidDenHelper.currentLanguage == Language.JPN)
					{
						this.progressLabel.Text = string.Join(".", fourIvs.Select(MainForm2.DelegateCache.FormatWithSuffixW3Func ?? (MainForm2.DelegateCache.FormatWithSuffixW3Func = new Func<int, string>(MainForm2.DelegateCache.Instance.FormatWithSuffixW3)))) + "譭䭂";
					}
					else
					{
						this.progressLabel.Text = string.Join(".", fourIvs.Select(MainForm2.DelegateCache.FormatWithSuffixK3Func ?? (MainForm2.DelegateCache.FormatWithSuffixK3Func = new Func<int, string>(MainForm2.DelegateCache.Instance.FormatWithSuffixK3)))) + "IV";
					}
					this.IsSecondaryEnabled = true;
				}
				if (threeIvs.Length != 0)
				{
					// The three-group moves firstLineLabel to the right of progressLabel and
					// writes there in the fourth color.
					this.firstLineLabel.Left = this.progressLabel.Right + 3;
					this.hintLabel.Visible = false;
					this.firstLineLabel.ForeColor = colors[3];
					if (RaidDenHelper.currentLanguage == Language.JPN)
					{
						this.firstLineLabel.Text = string.Join(".", threeIvs.Select(MainForm2.DelegateCache.FormatWithSuffixW4Func ?? (MainForm2.DelegateCache.FormatWithSuffixW4Func = new Func<int, string>(MainForm2.DelegateCache.Instance.FormatWithSuffixW4)))) + "諩䭂";
					}
					else
					{
						this.firstLineLabel.Text = string.Join(".", threeIvs.Select(MainForm2.DelegateCache.FormatWithSuffixK4Func ?? (MainForm2.DelegateCache.FormatWithSuffixK4Func = new Func<int, string>(MainForm2.DelegateCache.Instance.FormatWithSuffixK4)))) + "IV";
					}
					this.IsSecondaryEnabled = true;
				}
			}
			// Console trace of the filled boxes, stopping at the first empty one.
			string text = "";
			for (int i = 0; i < 6; i++)
			{
				if (!(this.FilterBoxes[i].Text != ""))
				{
					break;
				}
				text = text + this.FilterBoxes[i].Text + "!";
			}
			Console.WriteLine(text);
			// Runs only when AnalyzeIvs passed real second-slot values and the auto-fill above did
			// not reset them. Real values are at most 31, so 255 at index 0 means none.
			if (secondIvs[0] != byte.MaxValue)
			{
				// Replays the placement against secondIvs and stops at secondFlawless claims.
				// Positions that are 31 in the first slot are pre-claimed, which writes into the
				// caller's array.
				int skipped = 0;
				int filled = flawlessCount;
				for (int i = 0; i < 6; i++)
				{
					if (ivs[i] == 31)
					{
						secondIvs[i] = byte.MaxValue;
					}
				}
				for (int i = 0; i < 6; i++)
				{
					if (filled >= secondFlawless)
					{
						break;
					}
					if (ivs[i] != 31)
					{
						if ((int)((int)ivs[i] & 7) <= 5 && secondIvs[(int)ivs[i] & 7] != byte.MaxValue)
						{
							secondIvs[(int)ivs[i] & 7] = byte.MaxValue;
							filled++;
						}
						else
						{
							skipped++;
						}
					}
				}
				if (filled >= secondFlawless)
				{
					int previous = MainForm2.RandomIvCount;
					// Skipped values add to the random count, and any growth clears canFillAll.
					MainForm2.RandomIvCount += skipped;
					if (previous != MainForm2.RandomIvCount)
					{
						MainForm2.canFillAll = false;
					}
					this.isFillingBoxes = true;
					// Example: two first-slot 31s, secondFlawless 4 and skipped 1 give start 3.
					// RandomIvCount becomes 5, so end is 5, and boxes 3 and 4 get the first two
					// unclaimed secondIvs values in order.
					int start = secondFlawless - flawlessCount + skipped;
					int end = Math.Min(6, MainForm2.RandomIvCount);
					for (int i = start; i < end; i++)
					{
						this.FilterBoxes[i].Text = secondIvs.Where((byte iv) => iv != byte.MaxValue).ToArray<byte>()[i - start].ToString();
					}
					this.isFillingBoxes = false;
					string secondText = "";
					for (int i = 0; i < 6; i++)
					{
						if (!(this.FilterBoxes[i].Text != ""))
						{
							break;
						}
						secondText = secondText + this.FilterBoxes[i].Text + "!";
					}
					Console.WriteLine(secondText);
				}
			}
		}

		/// <summary>
		/// Reads both slots' boxes, validates them and runs FindFlawlessCandidates. The nature
		/// filter is reapplied only when candidateIds changed.
		/// </summary>
		private void AnalyzeIvs()
		{
			// Skips box writes made in code, so the analysis does not run inside itself.
			if (this.isFillingBoxes)
			{
				return;
			}
			byte[] firstIvs = new byte[]
			{
				255,
				255,
				255,
				255,
				255,
				255
			};
			byte[] secondIvs = new byte[]
			{
				255,
				255,
				255,
				255,
				255,
				255
			};
			this.IsSecondaryEnabled = false;
			bool secondValid = true;
			int secondFound = 0;
			// Labels go back to their anchor positions before FindFlawlessCandidates shifts them
			// again.
			this.optionsStatusLabel.Left = this.messageLabel.Left;
			this.firstLineLabel.Left = this.hintLabel.Left;
			this.optionsNoteLabel.Left = this.firstLineLabel.Left;
			this.progressLabel.Left = this.firstLineLabel.Left;
			this.natureFirst.Text = "";
			this.natureSecond.Text = "";
			this.natureThird.Text = "";
			this.natureFourth.Text = "";
			this.natureFifth.Text = "";
			this.optionsStat.Text = "";
			this.firstLineLabel.Text = "";
			this.optionsNoteLabel.Text = "";
			this.progressLabel.Text = "";
			this.messageLabel.Visible = true;
			this.hintLabel.Visible = true;
			this.optionsStatusLabel.Text = "";
			for (int i = 0; i < 6; i++)
			{
				// Any empty or invalid first-slot box ends the analysis early; candidateIds is
				// cleared and the nature filter rerun so earlier candidates stop applying.
				if (this.Slot1Boxes[i].Text == "")
				{
					this.RefreshCheckboxes();
					this.candidateIds.Clear();
					this.ApplyNatureFilter();
					return;
				}
				// The pattern allows one or two digits only, so Convert.ToInt32 cannot fail;
				// values from 32 to 99 are rejected by the next check.
				if (!Regex.IsMatch(this.Slot1Boxes[i].Text, "^[0-9]{1,2}$"))
				{
					this.RefreshCheckboxes();
					this.candidateIds.Clear();
					this.ApplyNatureFilter();
					return;
				}
				if (Convert.ToInt32(this.Slot1Boxes[i].Text) > 31)
				{
					this.RefreshCheckboxes();
					this.candidateIds.Clear();
					this.ApplyNatureFilter();
					return;
				}
			}
			int firstFound = 0;
			for (int j = 0; j < 6; j++)
			{
				firstIvs[j] = (byte)Convert.ToInt32(this.Slot1Boxes[j].Text);
				if (Convert.ToInt32(this.Slot1Boxes[j].Text) == 31)
				{
					firstFound++;
				}
			}
			int firstExpected = (int)this.Slot1FlawlessCount.Value;
			// The number of 31s typed must equal the Slot1FlawlessCount setting exactly.
			if (firstExpected != firstFound)
			{
				this.messageLabel.Visible = false;
				this.optionsStatusLabel.ForeColor = Color.Red;
				if (RaidDenHelper.currentLanguage == Language.JPN)
				{
					this.optionsStatusLabel.Text = "D埫妊晿㑦庒邗㝥堁䙚娬㭋䈆賱㹓㽽⁙→";
				}
				else
				{
					this.optionsStatusLabel.Text = "Flawless IVs Mismatch";
				}
				this.RefreshCheckboxes();
				this.candidateIds.Clear();
				this.ApplyNatureFilter();
				return;
			}
			// Unlike the first slot, a bad second-slot box does not abort; it only marks the
			// second slot unusable. Empty text also fails the regex.
			for (int k = 0; k < 6; k++)
			{
				if (this.Slot2Boxes[k].Text == "")
				{
					secondValid = false;
				}
				if (!Regex.IsMatch(this.Slot2Boxes[k].Text, "^[0-9]{1,2}$"))
				{
					secondValid = false;
				}
				else if (Convert.ToInt32(this.Slot2Boxes[k].Text) > 31)
				{
					secondValid = false;
				}
				else if (Convert.ToInt32(this.Slot2Boxes[k].Text) == 31)
				{
					secondFound++;
				}
			}
			int secondExpected = (int)this.Slot2FlawlessCount.Value;
			// Having fewer 31s than expected invalidates the second slot; having more is allowed.
			if (secondFound < secondExpected)
			{
				secondValid = false;
			}
			if (secondValid)
			{
				for (int l = 0; l < 6; l++)
				{
					secondIvs[l] = (byte)Convert.ToInt32(this.Slot2Boxes[l].Text);
				}
			}
			// The second slot is used only when it expects more flawless IVs than the first slot
			// shows. For example, 2 found with 2 expected discards it.
			if (secondValid && secondExpected <= firstFound)
			{
				secondIvs = new byte[]
				{
					byte.MaxValue,
					byte.MaxValue,
					byte.MaxValue,
					byte.MaxValue,
					byte.MaxValue,
					byte.MaxValue
				};
			}
			List<int> previousIds = new List<int>(this.candidateIds);
			this.FindFlawlessCandidates(firstIvs, secondIvs, secondExpected);
			bool unchanged = false;
			// If both lists are empty, the loop never runs and unchanged stays false, so
			// ApplyNatureFilter still runs.
			if (previousIds.Count == this.candidateIds.Count)
			{
				for (int m = 0; m < previousIds.Count; m++)
				{
					if (previousIds[m] != this.candidateIds[m])
					{
						break;
					}
					if (m == this.candidateIds.Count - 1)
					{
						unchanged = true;
					}
				}
			}
			if (!unchanged)
			{
				this.ApplyNatureFilter();
			}
			this.RefreshCheckboxes();
			// Console trace of the three result labels.
			Console.WriteLine(this.firstLineLabel.Text);
			Console.WriteLine(this.optionsNoteLabel.Text);
			Console.WriteLine(this.progressLabel.Text);
		}

		private void OnAutoTabChanged(object sender, EventArgs e)
		{
			// Persists the auto-tab menu state into SearchConfig.
			this.SearchConfig.autotab = this.autoTabMenuItem.Checked;
		}

		/// <summary>
		/// Pressing Tab selects the whole text of the box.
		/// </summary>
		private void SelectAllOnTab(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Tab)
			{
				((NumericTextBox)sender).SelectAll();
			}
		}

		private void OnSlot1IvKeyDown(object sender, KeyEventArgs e)
		{
			this.MoveFocusInGroup(sender, e, this.Slot1Boxes);
		}

		/// <summary>
		/// Auto-tab works only over the boxes that IsEditable accepts. The sender is located by
		/// Name, and index stays 0 if it is not found. Nothing moves while text is selected.
		/// </summary>
		private void MoveFocusInGroup(object _sender, KeyEventArgs e, NumericTextBox[] boxes)
		{
			if (!this.autoTabMenuItem.Checked)
			{
				return;
			}
			NumericTextBox[] editable = boxes.Where(MainForm2.DelegateCache.IsEditableFunc ?? (MainForm2.DelegateCache.IsEditableFunc = new Func<NumericTextBox, bool>(MainForm2.DelegateCache.Instance.IsEditable))).ToArray<NumericTextBox>();
			int index = 0;
			for (int i = 0; i < editable.Length; i++)
			{
				if (((NumericTextBox)_sender).Name == editable[i].Name)
				{
					index = i;
					break;
				}
			}
			if (((NumericTextBox)_sender).SelectionLength != 0)
			{
				return;
			}
			// Backspace in an empty box that is not the first moves back to the previous editable
			// box and selects its text.
			if (index != 0 && e.KeyCode == Keys.Back && editable[index].Text.Length == 0)
			{
				editable[index - 1].Focus();
				editable[index - 1].SelectAll();
				return;
			}
			// Any other key while the box holds one character moves forward to the next box; the
			// last box keeps focus.
			if (index != editable.Length - 1 && editable[index].Text.Length == 1 && e.KeyCode != Keys.Back)
			{
				editable[index + 1].Focus();
				editable[index + 1].SelectAll();
			}
		}

		private void OnSlot2IvKeyDown(object sender, KeyEventArgs e)
		{
			this.MoveFocusInGroup(sender, e, this.Slot2Boxes);
		}

		private void OnUnusedKeyDown(object sender, KeyEventArgs e)
		{
		}

		private void OnSlot3IvKeyDown(object _object, KeyEventArgs _keyEventArgs)
		{
			this.MoveFocusInGroup(_object, _keyEventArgs, this.Slot3Boxes);
		}

		private void OnFilterIvKeyDown(object _sender, KeyEventArgs _keyEventArgs)
		{
			this.MoveFocusInGroup(_sender, _keyEventArgs, this.FilterBoxes);
		}

		/// <summary>
		/// Sets OffsetCombo to 1 or 2 from the slot's characteristic and the parity of its target
		/// offset. An even offset keeps even=1 and odd=2; an odd offset such as 3 swaps them.
		/// </summary>
		private void SelectMainSlot(object _sender, EventArgs _eventArgs)
		{
			if (!this.IsSlotChecked(0))
			{
				return;
			}
			int even = 1;
			int odd = 2;
			if (this.GetTargetOffset(0) % 2 == 1)
			{
				even = 2;
				odd = 1;
			}
			// Cases 1–6 each test one box, in the order 4, 0, 1, 2, 5, 3. Cases 1, 3 and 5 pick
			// even, and cases 2, 4 and 6 pick odd. No match, or any other value, leaves
			// OffsetCombo as it is.
			switch (this.GetSlotCharacteristic(0) + 1)
			{
			case 1:
				if (this.Slot1Boxes[4].Text == "1İ")
				{
					this.OffsetCombo.SelectedIndex = even;
					return;
				}
				break;
			case 2:
				if (this.Slot1Boxes[0].Text == "1İ")
				{
					this.OffsetCombo.SelectedIndex = odd;
					return;
				}
				break;
			case 3:
				if (this.Slot1Boxes[1].Text == "1İ")
				{
					this.OffsetCombo.SelectedIndex = even;
					return;
				}
				break;
			case 4:
				if (this.Slot1Boxes[2].Text == "1İ")
				{
					this.OffsetCombo.SelectedIndex = odd;
					return;
				}
				break;
			case 5:
				if (this.Slot1Boxes[5].Text == "1İ")
				{
					this.OffsetCombo.SelectedIndex = even;
					return;
				}
				break;
			case 6:
				if (this.Slot1Boxes[3].Text == "1İ")
				{
					this.OffsetCombo.SelectedIndex = odd;
					return;
				}
				break;
			}
		}

		/// <summary>
		/// Same rule as SelectMainSlot, applied to slot index 1 and Slot2Boxes.
		/// </summary>
		private void SelectSecondSlot(object _sender, EventArgs _eventArgs)
		{
			if (!this.IsSlotChecked(1))
			{
				return;
			}
			int even = 1;
			int odd = 2;
			if (this.GetTargetOffset(1) % 2 == 1)
			{
				even = 2;
				odd = 1;
			}
			switch (this.GetSlotCharacteristic(1) + 1)
			{
			case 1:
				if (this.Slot2Boxes[4].Text == "1İ")
				{
					this.OffsetCombo.SelectedIndex = even;
					return;
				}
				break;
			case 2:
				if (this.Slot2Boxes[0].Text == "1İ")
				{
					this.OffsetCombo.SelectedIndex = odd;
					return;
				}
				break;
			case 3:
				if (this.Slot2Boxes[1].Text == "1İ")
				{
					this.OffsetCombo.SelectedIndex = even;
					return;
				}
				break;
			case 4:
				if (this.Slot2Boxes[2].Text == "1İ")
				{
					this.OffsetCombo.SelectedIndex = odd;
					return;
				}
				break;
			case 5:
				if (this.Slot2Boxes[5].Text == "1İ")
				{
					this.OffsetCombo.SelectedIndex = even;
					return;
				}
				break;
			case 6:
				if (this.Slot2Boxes[3].Text == "1İ")
				{
					this.OffsetCombo.SelectedIndex = odd;
					return;
				}
				break;
			}
		}

		/// <summary>
		/// Same rule as SelectMainSlot, applied to slot index 2 and Slot3Boxes.
		/// </summary>
		private void SelectThirdSlot(object sender, EventArgs e)
		{
			if (!this.IsSlotChecked(2))
			{
				return;
			}
			int even = 1;
			int odd = 2;
			if (this.GetTargetOffset(2) % 2 == 1)
			{
				even = 2;
				odd = 1;
			}
			switch (this.GetSlotCharacteristic(2) + 1)
			{
			case 1:
				if (this.Slot3Boxes[4].Text == "1İ")
				{
					this.OffsetCombo.SelectedIndex = even;
					return;
				}
				break;
			case 2:
				if (this.Slot3Boxes[0].Text == "1İ")
				{
					this.OffsetCombo.SelectedIndex = odd;
					return;
				}
				break;
			case 3:
				if (this.Slot3Boxes[1].Text == "1İ")
				{
					this.OffsetCombo.SelectedIndex = even;
					return;
				}
				break;
			case 4:
				if (this.Slot3Boxes[2].Text == "1İ")
				{
					this.OffsetCombo.SelectedIndex = odd;
					return;
				}
				break;
			case 5:
				if (this.Slot3Boxes[5].Text == "1İ")
				{
					this.OffsetCombo.SelectedIndex = even;
					return;
				}
				break;
			case 6:
				if (this.Slot3Boxes[3].Text == "1İ")
				{
					this.OffsetCombo.SelectedIndex = odd;
					return;
				}
				break;
			}
		}

		/// <summary>
		/// Same rule as SelectMainSlot, applied to slot index 3 and Slot4Boxes.
		/// </summary>
		private void SelectFourthSlot(object _sender, EventArgs _eventArgs)
		{
			if (!this.IsSlotChecked(3))
			{
				return;
			}
			int even = 1;
			int odd = 2;
			if (this.GetTargetOffset(3) % 2 == 1)
			{
				even = 2;
				odd = 1;
			}
			switch (this.GetSlotCharacteristic(3) + 1)
			{
			case 1:
				if (this.Slot4Boxes[4].Text == "1İ")
				{
					this.OffsetCombo.SelectedIndex = even;
					return;
				}
				break;
			case 2:
				if (this.Slot4Boxes[0].Text == "1İ")
				{
					this.OffsetCombo.SelectedIndex = odd;
					return;
				}
				break;
			case 3:
				if (this.Slot4Boxes[1].Text == "1İ")
				{
					this.OffsetCombo.SelectedIndex = even;
					return;
				}
				break;
			case 4:
				if (this.Slot4Boxes[2].Text == "1İ")
				{
					this.OffsetCombo.SelectedIndex = odd;
					return;
				}
				break;
			case 5:
				if (this.Slot4Boxes[5].Text == "1İ")
				{
					this.OffsetCombo.SelectedIndex = even;
					return;
				}
				break;
			case 6:
				if (this.Slot4Boxes[3].Text == "1İ")
				{
					this.OffsetCombo.SelectedIndex = odd;
					return;
				}
				break;
			}
		}

		private void RefreshOnLeave(object _object, EventArgs _eventArgs)
		{
			// Checkbox refresh is skipped while boxes are being written in code.
			if (!this.isFillingBoxes)
			{
				this.RefreshCheckboxes();
			}
		}

		private void OnSlot1AbilityChanged(object _sender, EventArgs e)
		{
			this.RefreshCheckboxes();
		}

		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
		}

		private void OnFormLoad2(object _object, EventArgs _eventArgs)
		{
		}

		private void OnSearchGroupEnter(object _sender, EventArgs _eventArgs)
		{
		}

		private void UpdateAllSlots(object sender, EventArgs e)
		{
			// Null arguments are harmless because these methods never read sender or args.
			this.SelectMainSlot(null, null);
			this.SelectSecondSlot(null, null);
			this.SelectThirdSlot(null, null);
			this.SelectFourthSlot(null, null);
		}

		private void OnClearResultsClick(object _sender, EventArgs _eventArgs)
		{
			this.resultGrid.Rows.Clear();
			this.clearResultsButton.Enabled = false;
			// ResultsButton is disabled only when the first slot, third slot and filter boxes all
			// pass validation.
			if (this.AreSlotsValid(this.Slot1Boxes) && this.AreSlotsValid(this.Slot3Boxes) && this.AreFilterValid(this.FilterBoxes))
			{
				this.ResultsButton.Enabled = false;
			}
		}

		private void OnPreviewTabKey(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Tab)
			{
				((NumericTextBox)sender).SelectAll();
			}
		}

		private void OnLockChanged(object _sender, EventArgs e)
		{
			// The two controls are usable only while autoRefreshCheck is unchecked.
			this.hiddenPowerBox.Enabled = !this.autoRefreshCheck.Checked;
			this.importStat.Enabled = !this.autoRefreshCheck.Checked;
		}

		private void OnSlot1SpeciesChanged(object _sender, EventArgs _eventArgs)
		{
			// Returns without any change when the combo is missing, the species text does not
			// parse or no abilities are found.
			if (this.PrimaryCombo == null)
			{
				return;
			}
			Species species = RaidDenHelper.ParseSpecies(this.PrimaryCombo.Text);
			if (species == null)
			{
				return;
			}
			this.selectedSpecies[0] = species;
			string[] abilities = this.GetAbilities(0);
			if (abilities == null)
			{
				return;
			}
			this.slot1Abilities = abilities;
			if (this.useDenListMenuItem.Checked)
			{
				// Den-list mode copies Hidden, FlawlessIV and HiddenLock from the Species1Forms
				// entry at the combo's selected index, so that list must line up with the combo
				// items.
				this.Slot1IndexBox.SelectedIndex = this.Species1Forms[this.PrimaryCombo.SelectedIndex].Hidden;
				this.Slot1FlawlessCount.Value = this.Species1Forms[this.PrimaryCombo.SelectedIndex].FlawlessIV;
				this.hiddenLocks[0] = this.Species1Forms[this.PrimaryCombo.SelectedIndex].HiddenLock;
			}
			// The ability choice decides the list: choice 1 offers every distinct ability, choice
			// 0 offers the first two, and any other choice offers only the last.
			if ((this.useDenListMenuItem.Checked ? (this.Species1Forms[this.PrimaryCombo.SelectedIndex].Hidden == 1) : (this.Slot1IndexBox.SelectedIndex == 1)))
			{
				this.Slot1NameBox.Items.Clear();
				string[] names = this.slot1Abilities.Distinct<string>().ToArray<string>();
				if (RaidDenHelper.currentLanguage != Language.JPN)
				{
					int i = 0;
					while (i < names.Length)
					{
						// Names are translated only for languages other than JPN; JPN uses them as
						// stored.
						names[i] = names[i].Translate(RaidDenHelper.currentLanguage);
						i++;
					}
				}
				this.Slot1NameBox.Items.AddRange(names);
			}
			else if (this.Slot1IndexBox.SelectedIndex == 0)
			{
				this.Slot1NameBox.Items.Clear();
				// Array.Resize allocates a new two-element array and repoints only the local
				// variable, so slot1Abilities keeps the full list. A shorter source array would be
				// padded with nulls.
				Array.Resize<string>(ref abilities, 2);
				string[] names = abilities.Distinct<string>().ToArray<string>();
				if (RaidDenHelper.currentLanguage != Language.JPN)
				{
					for (int i = 0; i < names.Length; i++)
					{
						names[i] = names[i].Translate(RaidDenHelper.currentLanguage);
					}
				}
				this.Slot1NameBox.Items.AddRange(names);
			}
			else
			{
				this.Slot1NameBox.Items.Clear();
				if (RaidDenHelper.currentLanguage != Language.JPN)
				{
					this.Slot1NameBox.Items.Add(abilities[abilities.Length - 1].Translate(RaidDenHelper.currentLanguage));
				}
				else
				{
					this.Slot1NameBox.Items.Add(abilities[abilities.Length - 1]);
				}
			}
			// Selecting index 0 needs at least one item, which every branch above adds before this
			// line.
			this.Slot1NameBox.SelectedIndex = 0;
			this.ApplyNatureFilter();
		}
	}
}
