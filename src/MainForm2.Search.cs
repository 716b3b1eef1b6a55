using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SeedSearch
{
    // The seed search of MainForm2: starting and stopping it, its workers and its results.
    public partial class MainForm2 : Form
    {
        private Task searchTask;

        private void OnSearchButtonClick(object sender, EventArgs e)
        {
            if (searchTask != null && !searchTask.IsCompleted)
            {
                SignalFoundFlag();
                return;
            }
            searchTask = Task.Run(new Action(RunSeedSearch));
        }

        // The native search writes each match as a pair of equal values; each is listed once, and its pair freed.
        private unsafe void AddMatchingResult()
        {
            long* flags = (long*)NativeFlagBuffer.ToPointer();
            for (int i = 2; i < 20; i += 2)
            {
                if (flags[i] == flags[i + 1])
                {
                    ScheduleSeedUpdate((ulong)flags[i]);
                    flags[i] = 254L;
                    flags[i + 1] = 255L;
                }
            }
        }

        // Times the check of one seed against a fixed creature with all IVs 31, in ticks.
        private void RunBenchmark()
        {
            var check = new SeedChecker { HpIv = 31, AttackIv = 31, DefenseIv = 31, SpAttackIv = 31, SpDefenseIv = 31, SpeedIv = 31, FlawlessCount = 1, Nature = -1, AbilityDraw = 0, Ability = -1, GenderDrawn = false, Characteristic = -1 };
            Stopwatch watch = Stopwatch.StartNew();
            const int rounds = 100000;
            for (ulong seed = 0; seed < rounds; seed++)
            {
                SeedChecker.Matches(seed, check);
            }
            averageTicks = (int)(watch.ElapsedTicks / rounds);
        }

        private sealed class ResultAppender
        {
            public MainForm2 OwnerForm;
            public ulong ResultSeed;

            public void AppendResult()
            {
                OwnerForm.resultGrid.Rows.Add(new object[] { ResultSeed.ToString("X16") });
            }
        }

        private sealed class SearchContext
        {
            public MainForm2 OwnerForm;
            public bool SearchForever;
            public int SearchMode;
            public List<SeedChecker> CandidateEntries;
            public int EndSeedIndex;
            public int StartSeedIndex;
            public int[] StatValues;
            public bool StopOnFirstMatch;
            public bool HasFilterSet;
            public int DenSelection;
            public int StartAdvance;
            public int EndAdvance;
            public bool ShowResultMessage;
            public int WorkerCount;
            public Stopwatch Timer;
            private bool isAlternate;
            private int fixedValue;

            // On the UI thread: the entered creatures, the IVs of the first one that are not 31, and the engine.
            public void ReadInputs()
            {
                for (int slot = 0; slot < 4; slot++)
                {
                    if (OwnerForm.IsSlotChecked(slot))
                    {
                        SeedChecker entry = new SeedChecker();
                        OwnerForm.FillCalcParams(entry, slot);
                        CandidateEntries.Add(entry);
                    }
                }
                for (int i = 0; i < RandomIvCount && i < StatValues.Length; i++)
                {
                    StatValues[i] = int.Parse(OwnerForm.FilterBoxes[i].Text);
                }
                SearchMode = OwnerForm.ModeCombo.SelectedIndex;
                StopOnFirstMatch = OwnerForm.stopOnFirstMatchCheck.Checked;
                ShowResultMessage = true;
                isAlternate = OwnerForm.AreSlotsValid(OwnerForm.Slot2Boxes);
                fixedValue = OwnerForm.OffsetCombo.SelectedIndex - 1;
                OwnerForm.ResultsButton.Enabled = false;
            }

            public unsafe void RunSearchLoop(int worker)
            {
                SeedSearcher searcher = new SeedSearcher(worker, WorkerCount);
                searcher.Slots = CandidateEntries;
                searcher.Flags = StatValues;
                searcher.TotalLength = RandomIvCount;
                searcher.IsAlternate = isAlternate;
                searcher.FixedValue = fixedValue;
                searcher.Mode = SearchMode;
                long* flags = (long*)OwnerForm.NativeFlagBuffer.ToPointer();
                for (int prefix = 0; prefix <= 31 && flags[0] != 1L; prefix++)
                {
                    searcher.RunSearch(prefix, OwnerForm.NativeFlagBuffer);
                }
            }

            public void RefreshAfterSearch()
            {
                OwnerForm.AddMatchingResult();
            }

            public void FinishSearch()
            {
                OwnerForm.AddMatchingResult();
                OwnerForm.ResultsButton.Enabled = OwnerForm.resultGrid.Rows.Count > 0;
                if (OwnerForm.SearchConfig.outputsearchtime)
                {
                    MessageBox.Show(RaidDenHelper.FormatTimer((int)Timer.ElapsedMilliseconds));
                }
                IsReady = true;
            }
        }
    }
}
