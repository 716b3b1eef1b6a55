using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace SeedSearch
{
    // The seed search of MainForm2: starting and stopping it, its workers and its results.
    public partial class MainForm2 : Form
    {
        private void OnSearchClick2(object sender, EventArgs e)
        {
        }

        private void AddMatchingResult()
        {
        }

        private void RunBenchmark()
        {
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

            public void ReadInputs()
            {
            }

            public void RunSearchLoop(int worker)
            {
            }

            public void RefreshAfterSearch()
            {
            }

            public void FinishSearch()
            {
            }
        }
    }
}
