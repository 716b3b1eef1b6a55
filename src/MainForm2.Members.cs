using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SeedSearch
{
    // Members of MainForm2 that its other parts use: the open window, the native search's result buffer, the combo matchers
    // and the classes that hold its callbacks.
    public partial class MainForm2 : Form
    {
        public static MainForm2 Instance;

        // [0] stop or found, [1] stop on the first match, [2..19] result pairs (a pair of equal values is a match).
        readonly IntPtr NativeFlagBuffer = Marshal.AllocCoTaskMem(sizeof(long) * 20);

        private static string Translate(string text, SwShRNGLibrary.Language language) => SwShRNGLibrary.LangExtension.Translate(text, language);

        private bool MatchesFirstComboText(Tuple<int, string> pair) => pair.Item2 == Slot1CharacteristicBox.Text;

        private bool MatchesSecondComboText(Tuple<int, string> pair) => pair.Item2 == Slot2CharacteristicBox.Text;

        private bool MatchesThirdComboText(Tuple<int, string> pair) => pair.Item2 == Slot3CharacteristicBox.Text;

        private bool MatchesFourthComboText(Tuple<int, string> pair) => pair.Item2 == Slot4CharacteristicBox.Text;

        private sealed class DelegateCache
        {
            public static readonly DelegateCache Instance = new DelegateCache();

            public static Func<int, string> IntToTextFunc;
            public static Func<int[], int, int> FirstIfSecondAtLeastSixFunc, FirstIfSecondIsFiveFunc, FirstIfSecondIsFourFunc, FirstIfSecondIsThreeFunc;
            public static Func<int, bool> IsFoundAtSixFunc, IsFoundAtFiveFunc, IsFoundAtFourFunc, IsFoundAtThreeFunc;
            public static Func<int, string> FormatWithSuffixW1Func, FormatWithSuffixW2Func, FormatWithSuffixW3Func, FormatWithSuffixW4Func;
            public static Func<int, string> FormatWithSuffixK1Func, FormatWithSuffixK2Func, FormatWithSuffixK3Func, FormatWithSuffixK4Func;
            public static Func<NumericTextBox, bool> IsEditableFunc;

            public string IntToText(int value) => value.ToString();

            public int FirstIfSecondAtLeastSix(int[] candidate, int index) => candidate[1] >= 6 ? candidate[0] : 0;
            public int FirstIfSecondIsFive(int[] candidate, int index) => candidate[1] == 5 ? candidate[0] : 0;
            public int FirstIfSecondIsFour(int[] candidate, int index) => candidate[1] == 4 ? candidate[0] : 0;
            public int FirstIfSecondIsThree(int[] candidate, int index) => candidate[1] == 3 ? candidate[0] : 0;

            public bool IsFoundAtSix(int target) => target != 0;
            public bool IsFoundAtFive(int target) => target != 0;
            public bool IsFoundAtFour(int target) => target != 0;
            public bool IsFoundAtThree(int target) => target != 0;

            public bool IsThirtyOne(int iv) => iv == 31;

            public int ParseFirstValue(NumericTextBox box) => int.Parse(box.Text);
            public int ParseSecondValue(NumericTextBox box) => int.Parse(box.Text);
            public int ParseThirdValue(NumericTextBox box) => int.Parse(box.Text);
            public int ParseFourthValue(NumericTextBox box) => int.Parse(box.Text);

            public bool IsEditable(NumericTextBox box) => !box.ReadOnly;

            public string FormatWithSuffixW1(int count) => count.ToString();
            public string FormatWithSuffixW2(int count) => count.ToString();
            public string FormatWithSuffixW3(int count) => count.ToString();
            public string FormatWithSuffixW4(int count) => count.ToString();
            public string FormatWithSuffixK1(int count) => count.ToString();
            public string FormatWithSuffixK2(int count) => count.ToString();
            public string FormatWithSuffixK3(int count) => count.ToString();
            public string FormatWithSuffixK4(int count) => count.ToString();
        }

        private sealed class FlawlessCounter
        {
            public MainForm2 OwnerForm;
            public int ExpectedFirst;

            public bool MatchesFirstValue(int[] candidate) => candidate[0] == ExpectedFirst;

            // In the den list, the IVs can be used when one of the den's encounters has a flawless count they allow.
            public bool HasFlawlessMatch(int target) => OwnerForm.Species3Forms.Any(entry => entry.FlawlessIV == target);
        }

        private sealed class LoadContext
        {
            public NumericTextBox[][] TextGrid;
            public int[] ColumnMap;
            public int RowIndex;

            // A characteristic names the stat with the highest IV; the odds count it only where that IV is 31.
            public bool MatchesTupleCell(Tuple<int, string> pair) => int.Parse(TextGrid[RowIndex][ColumnMap[pair.Item1]].Text) == 31;
        }
    }
}
