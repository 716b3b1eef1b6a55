/*
 * Builds the main search window at run time: it loads or creates the JSON settings, loads den
 * profiles from the configured data folder, and switches controls between the JPN layout and the
 * non-JPN layout. It groups the per-slot input boxes into arrays, seeds the native flag buffer,
 * and adds the extra search modes the process can support. Then it relabels everything for ENG and
 * attaches an image box to each slot check. The order matters: settings must exist before profiles
 * load, and the profile combo is re-selected only once the slot arrays, characteristic lists and
 * image boxes are in place, so its selection handler sees a fully built form.
 */
using SwShRNGLibrary;
using static SwShRNGLibrary.Pokemon;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Windows.Forms;

namespace SeedSearch
{
    public partial class MainForm2 : Form
    {
        int averageTicks = -1;
        /// <summary>
        /// Three separate SearchEntry lists, each empty at construction; being readonly, the list
        /// references never change, only their contents.
        /// </summary>
        readonly List<SearchEntry> Species3Forms = new List<SearchEntry>(), Species1Forms = new List<SearchEntry>(), Species2Forms = new List<SearchEntry>();
        /// <summary>
        /// One flag per slot. Like selectedSpecies below and the four Slot*Boxes arrays, these
        /// arrays are sized for exactly four slots.
        /// </summary>
        readonly bool[] hiddenLocks = new bool[4];
        /// <summary>
        /// Each array holds the six numeric boxes of one slot, filled in the constructor body; a
        /// box's index in its array is its position among that slot's six values.
        /// </summary>
        readonly NumericTextBox[] Slot1Boxes = new NumericTextBox[6], Slot2Boxes = new NumericTextBox[6], Slot3Boxes = new NumericTextBox[6], Slot4Boxes = new NumericTextBox[6];
        readonly Species[] selectedSpecies = new Species[4];
        /// <summary>
        /// Unmanaged block of two ints (Marshal.SizeOf(typeof(int)) is 4, so 8 bytes) from
        /// AllocCoTaskMem; the garbage collector does not reclaim this memory.
        /// </summary>
        readonly IntPtr NativeInputBuffer = Marshal.AllocCoTaskMem((Marshal.SizeOf(typeof(int)) * 2));
        readonly NumericTextBox[] FilterBoxes = new NumericTextBox[6];
        /// <summary>
        /// Defaults to the logical processor count reported by the runtime.
        /// </summary>
        int ParallelWorkers = Environment.ProcessorCount;
        List<UInt64> seedResults = new List<ulong>();
        List<int> candidateIds = new List<int>();
        /// <summary>
        /// Each tuple pairs a code with the text shown in the characteristic combos; the codes run
        /// 0,1,2,4,5,3, so a combo index is not the code: index 3 yields 4 and index 5 yields 3,
        /// and readers must use Item1 of the selected pair.
        /// </summary>
        Tuple<int, string>[] jpnCharacteristics = new Tuple<int, string>[] { new Tuple<int, string>(0, StringDecoder.avm("")), new Tuple<int, string>(1, StringDecoder.avm("")), new Tuple<int, string>(2, StringDecoder.avm("")), new Tuple<int, string>(4, StringDecoder.avm("ィㆹ㊿㏭㑏屿㙌")), new Tuple<int, string>(5, StringDecoder.avm("")), new Tuple<int, string>(3, StringDecoder.avm("牬雷㉨晍攞")) };
        /// <summary>
        /// Same code order as the JPN table, so either table can be swapped into
        /// CharacteristicPairs without changing how indices map to codes.
        /// </summary>
        Tuple<int, string>[] engCharacteristics = new Tuple<int, string>[] { new Tuple<int, string>(0, StringDecoder.avm("")), new Tuple<int, string>(1, StringDecoder.avm("")), new Tuple<int, string>(2, StringDecoder.avm("")), new Tuple<int, string>(4, StringDecoder.avm("")), new Tuple<int, string>(5, StringDecoder.avm("")), new Tuple<int, string>(3, StringDecoder.avm("")) };
        /// <summary>
        /// Field initializers run before the constructor body, so this MainForm is created for
        /// every MainForm2, including the one the designer builds.
        /// </summary>
        MainForm helpWindow = new MainForm();

        public MainForm2()
        {
            InitializeComponent();

            // In the designer the form only needs its controls, so file access, native memory
            // writes and Instance assignment are all skipped.
            if (DesignMode)
            {
                return;
            }
            // Assigned after the design-mode check, so a designer-built form never becomes
            // Instance.
            Instance = this;

            // CreateDirectory does nothing if the folder exists; both paths are relative to the
            // current working directory.
            Directory.CreateDirectory("data/");
            Directory.CreateDirectory("event/");

            try
            {
                // Any failure here (missing file, unreadable text, invalid JSON) falls to the
                // catch below and replaces the settings with defaults.
                var FileText = File.ReadAllText(StringDecoder.Decode("CBwIFxMMDFQSGwdWFw8XDFcSG0NPX2JLS0BGVUcbQ0Y="));
                // If the file holds JSON null, Deserialize returns null and the next line throws,
                // which also lands in the defaults branch.
                SearchConfig = JsonSerializer.Deserialize<AppSettings>(FileText);
                // A present but empty path is normalised to the same default folder the fallback
                // uses, so LoadDens always gets a non-empty path.
                if (string.IsNullOrEmpty(SearchConfig.gameDataPath))
                {
                    SearchConfig.gameDataPath = "data/";
                }
            }
            catch (Exception)
            {
                try
                {
                    // SearchConfig is assigned before serializing, so even if writing the file
                    // fails the form keeps running on these defaults.
                    SearchConfig = new AppSettings { gameDataPath = "data/", autotab = true, autoiv = true, use6f = true, usedenlist = true, outputsearchtime = false, use3cons = false };
                    var InitText = JsonSerializer.Serialize(SearchConfig);
                    File.WriteAllText(StringDecoder.Decode("CBwIFxMMDFQSGwdWFw8XDFcSG0NPX2JLS0BGVUcbQ0Y="), InitText);
                }
                catch (Exception)
                {
                    // The write failed as well; the user sees an error box whose title and text
                    // depend on the language, and construction continues without a settings file.
                    var mes = StringDecoder.avm("");
                    var mess = StringDecoder.avm("");
                    if (RaidDenHelper.currentLanguage == Language.JPN)
                    {
                        mes = StringDecoder.avm("");
                        mess = StringDecoder.avm("");
                    }
                    else
                    {
                        mes = StringDecoder.avm("");
                        mess = StringDecoder.avm("@Ŷɱͭѳ");
                    }
                    MessageBox.Show(mes, mess, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }

            // Runs after either branch above, so SearchConfig is non-null here and gameDataPath
            // has a value.
            profiles = RaidDenHelper.LoadDens(SearchConfig.gameDataPath);

            if (RaidDenHelper.currentLanguage != Language.JPN)
            {
                // Replaces the designer items with one placeholder entry; if profiles are found,
                // the block below clears it again, so the placeholder only stays when no profile
                // loaded.
                profileCombo.Items.Clear();
                profileCombo.Items.Add(StringDecoder.avm(""));
                // Non-JPN uses a single location combo, while JPN shows the den-name and area pair
                // instead.
                LocationCombo.Visible = true;
                denNameCombo.Visible = false;
                AreaCombo.Visible = false;
            }
            else
            {
                LocationCombo.Visible = false;
                denNameCombo.Visible = true;
                AreaCombo.Visible = true;
            }

            // The groups and options menu are enabled only when at least one profile exists; with
            // zero profiles they keep their designer state.
            if (profiles.Length != 0)
            {
                profileCombo.Items.Clear();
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

                foreach (var item in profiles)
                {
                    // Each entry is the profile name wrapped with the edition label chosen from
                    // version, where version 0 picks the first label and any other value the
                    // second, in the current language.
                    var content = item.name + StringDecoder.avm(")") + (item.version == 0 ? RaidDenHelper.currentLanguage == Language.JPN ? StringDecoder.avm("ゾㇾ㋈") : StringDecoder.avm("") : RaidDenHelper.currentLanguage == Language.JPN ? StringDecoder.avm("コㇿ㋩㏈") : StringDecoder.avm("")) + StringDecoder.avm("(");
                    profileCombo.Items.Add(content);
                }

            }

            // Needs at least one item. With zero profiles the non-JPN branch guarantees the
            // placeholder; the JPN branch relies on the combo's designer items.
            profileCombo.SelectedIndex = 0;

            // Captures the designer title before anything else changes it.
            windowTitle = this.Text;

            // Slot 1 boxes in fixed order; code indexing these arrays assumes position 0 through 5
            // means the same field for every slot.
            Slot1Boxes[0] = leftStat;
            Slot1Boxes[1] = centerStat;
            Slot1Boxes[2] = rightStat;
            Slot1Boxes[3] = topStat;
            Slot1Boxes[4] = bottomStat;
            Slot1Boxes[5] = extraStat;

            Slot2Boxes[0] = targetMinStat;
            Slot2Boxes[1] = targetMaxStat;
            Slot2Boxes[2] = targetStatTotal;
            Slot2Boxes[3] = targetStatSpeed;
            Slot2Boxes[4] = targetStatBonus;
            Slot2Boxes[5] = targetStatLimit;

            Slot3Boxes[0] = ivMinStat;
            Slot3Boxes[1] = ivMaxStat;
            Slot3Boxes[2] = ivStatTotal;
            Slot3Boxes[3] = ivStatSpeed;
            Slot3Boxes[4] = ivStatBonus;
            Slot3Boxes[5] = ivStatLimit;

            Slot4Boxes[0] = outputMinStat;
            Slot4Boxes[1] = outputMaxStat;
            Slot4Boxes[2] = outputStatTotal;
            // Slot 4 uses hiddenPowerBox2 at position 3 where the other slots use a Speed box, so
            // index 3 of this array refers to that control.
            Slot4Boxes[3] = hiddenPowerBox2;
            Slot4Boxes[4] = outputStatBonus;
            Slot4Boxes[5] = outputStatLimit;

            // The first five filter positions are nature boxes; position 5 is optionsStat.
            FilterBoxes[0] = natureFirst;
            FilterBoxes[1] = natureSecond;
            FilterBoxes[2] = natureThird;
            FilterBoxes[3] = natureFourth;
            FilterBoxes[4] = natureFifth;
            FilterBoxes[5] = optionsStat;

            // These selections use the designer item lists; the ENG block later replaces the Id
            // and Characteristic items and re-selects index 0.
            Slot1IdBox.SelectedIndex = 0;
            Slot2IdBox.SelectedIndex = 0;
            Slot3IdBox.SelectedIndex = 0;
            Slot4IdBox.SelectedIndex = 0;
            Slot1CharacteristicBox.SelectedIndex = 0;
            Slot2CharacteristicBox.SelectedIndex = 0;
            Slot3CharacteristicBox.SelectedIndex = 0;
            Slot4CharacteristicBox.SelectedIndex = 0;
            OffsetCombo.SelectedIndex = 0;

            unsafe
            {
                // Writes 20 Int64 values into NativeFlagBuffer, so it must hold at least 160
                // bytes: slot 0 is cleared, slot 1 mirrors the stop-on-first-match box at startup,
                // and slots 2 to 19 alternate 254 and 255 in pairs.
                IntPtr dst = this.NativeFlagBuffer;

                *((Int64*)dst) = (Int64)(0);
                dst = this.NativeFlagBuffer;
                *(((Int64*)dst) + 1) = stopOnFirstMatchCheck.Checked ? (Int64)1 : (Int64)0;
                dst = this.NativeFlagBuffer;
                ((Int64*)dst)[2] = 254L;
                dst = this.NativeFlagBuffer;
                ((Int64*)dst)[3] = 255L;
                dst = this.NativeFlagBuffer;
                ((Int64*)dst)[4] = 254L;
                dst = this.NativeFlagBuffer;
                ((Int64*)dst)[5] = 255L;
                dst = this.NativeFlagBuffer;
                ((Int64*)dst)[6] = 254L;
                dst = this.NativeFlagBuffer;
                ((Int64*)dst)[7] = 255L;
                dst = this.NativeFlagBuffer;
                ((Int64*)dst)[8] = 254L;
                dst = this.NativeFlagBuffer;
                ((Int64*)dst)[9] = 255L;
                dst = this.NativeFlagBuffer;
                ((Int64*)dst)[10] = 254L;
                dst = this.NativeFlagBuffer;
                ((Int64*)dst)[11] = 255L;
                dst = this.NativeFlagBuffer;
                ((Int64*)dst)[12] = 254L;
                dst = this.NativeFlagBuffer;
                ((Int64*)dst)[13] = 255L;
                dst = this.NativeFlagBuffer;
                ((Int64*)dst)[14] = 254L;
                dst = this.NativeFlagBuffer;
                ((Int64*)dst)[15] = 255L;
                dst = this.NativeFlagBuffer;
                ((Int64*)dst)[16] = 254L;
                dst = this.NativeFlagBuffer;
                ((Int64*)dst)[17] = 255L;
                dst = this.NativeFlagBuffer;
                ((Int64*)dst)[18] = 254L;
                dst = this.NativeFlagBuffer;
                ((Int64*)dst)[19] = 255L;
            }

            // Index 0 is selected first, so a 32-bit process, or one where both additions below
            // fail, keeps the first designer mode.
            pollTimer.Enabled = true;
            ModeCombo.SelectedIndex = 0;
            if (Environment.Is64BitProcess)
            {
                // Exceptions are swallowed so a missing or failing native component only hides the
                // extra mode instead of stopping the form.
                try
                {
                    ModeCombo.Items.Add(StringDecoder.avm(""));
                }
                catch { }

                try
                {
                    // When CUDA support is reported, its mode is appended and selected as the last
                    // item, overriding index 0.
                    if (SeedSearcher.NativeSearch.CudaAvailable())
                    {
                        ModeCombo.Items.Add(StringDecoder.avm("GŖɆ̀"));
                        ModeCombo.SelectedIndex = ModeCombo.Items.Count - 1;
                    }
                }
                catch { }
            }

            // Set before the location list is loaded.
            wildAreaRadio.Checked = true;
            LoadLocationList();

            // The same sorted name array is added to all four slot combos; each combo keeps its
            // own item collection.
            Slot1FreeSpeciesBox.Items.AddRange(RaidDenHelper.sortedSpeciesNames);
            Slot2FreeSpeciesBox.Items.AddRange(RaidDenHelper.sortedSpeciesNames);
            Slot3FreeSpeciesBox.Items.AddRange(RaidDenHelper.sortedSpeciesNames);
            Slot4FreeSpeciesBox.Items.AddRange(RaidDenHelper.sortedSpeciesNames);

            // The three location selectors share one wheel handler.
            LocationCombo.MouseWheel += OnComboMouseWheel;
            denNameCombo.MouseWheel += OnComboMouseWheel;
            AreaCombo.MouseWheel += OnComboMouseWheel;

            Slot1IndexBox.SelectedIndex = 0;
            Slot2IndexBox.SelectedIndex = 0;
            Slot3IndexBox.SelectedIndex = 0;
            Slot4IndexBox.SelectedIndex = 0;

            // Only JPN gets the JPN table; every other language uses the ENG one.
            if (RaidDenHelper.currentLanguage == Language.JPN)
            {
                CharacteristicPairs = jpnCharacteristics;
            }
            else
            {
                CharacteristicPairs = engCharacteristics;
            }
            // Only the display strings go into the combos, so the combo index and the pair index
            // are the same and a code is read back through CharacteristicPairs[index].Item1.
            List<string> inText = CharacteristicPairs.Select(t => t.Item2).ToList();

            // Clearing items resets the selection to -1, so each combo is set back to index 0
            // after its items are replaced.
            Slot1CharacteristicBox.Items.Clear();
            Slot1CharacteristicBox.Items.AddRange(inText.ToArray());
            Slot1CharacteristicBox.SelectedIndex = 0;

            Slot2CharacteristicBox.Items.Clear();
            Slot2CharacteristicBox.Items.AddRange(inText.ToArray());
            Slot2CharacteristicBox.SelectedIndex = 0;

            Slot3CharacteristicBox.Items.Clear();
            Slot3CharacteristicBox.Items.AddRange(inText.ToArray());
            Slot3CharacteristicBox.SelectedIndex = 0;

            Slot4CharacteristicBox.Items.Clear();
            Slot4CharacteristicBox.Items.AddRange(inText.ToArray());
            Slot4CharacteristicBox.SelectedIndex = 0;


            // This checks for ENG, while the earlier layout check uses != JPN, so a language that
            // is neither gets the non-JPN combos but keeps the designer texts set here.
            if (RaidDenHelper.currentLanguage == Language.ENG)
            {
                manualMenuItem.Visible = false;
                SearchButton.Text = StringDecoder.avm("");
                resultGrid.Columns[0].HeaderText = StringDecoder.avm("");
                messageLabel.Text = StringDecoder.avm("JŔɲ");
                hintLabel.Text = StringDecoder.avm("JŔɲ");
                ivFilterLabel.Text = StringDecoder.avm("JŔɲ");
                outputCountLabel.Text = StringDecoder.avm("JŔɲ");
                optionsComboLabel.Text = StringDecoder.avm("Seed");
                optionsSortLabel.Text = StringDecoder.avm("Seed");
                optionsOrderLabel.Text = StringDecoder.avm("Seed");
                outputLabel.Text = StringDecoder.avm("Seed");
                ResultsButton.Text = StringDecoder.avm("");
                rareDenRadio.Text = StringDecoder.avm("VŢɰͤ");
                normalDenRadio.Text = StringDecoder.avm("Re");
                targetRangeLabel.Text = StringDecoder.avm("Clear");
                importNoteLabel.Text = StringDecoder.avm("Autotab");
                natureStatusLabel.Text = StringDecoder.avm("Autoinput IV");
                natureRangeLabel.Text = StringDecoder.avm("Use IVs");
                outputRangeLabel.Text = StringDecoder.avm("Use Denylist");
                useDenListMenuItem.Text = StringDecoder.avm("Sortɭͬ");
                seedValueLabel.Text = StringDecoder.avm("");
                targetNoteLabel.Text = StringDecoder.avm("");
                ivNoteLabel.Text = StringDecoder.avm("");
                outputHintLabel.Text = StringDecoder.avm("");
                ivLabel.Text = StringDecoder.avm("");
                targetLabel.Text = StringDecoder.avm("");
                seedHintLabel.Text = StringDecoder.avm("");
                outputSortLabel.Text = StringDecoder.avm("");
                natureFilterLabel.Text = StringDecoder.avm("");
                natureSortLabel.Text = StringDecoder.avm("");
                natureOrderLabel.Text = StringDecoder.avm("");
                outputFilterLabel.Text = StringDecoder.avm("");
                resultMenu.Items[0].Text = StringDecoder.avm("");
                optionsCountLabel.Text = StringDecoder.avm("");
                targetCountLabel.Text = StringDecoder.avm("");
                ivCountLabel.Text = StringDecoder.avm("");
                outputOrderLabel.Text = StringDecoder.avm("");
                // Shifts these four labels 14 pixels left, and optionsNoteLabel 28 pixels below,
                // to make room for the ENG text.
                optionsCountLabel.Left -= 14;
                targetCountLabel.Left -= 14;
                ivCountLabel.Left -= 14;
                outputOrderLabel.Left -= 14;
                columnStatusLabel.Text = StringDecoder.avm("");
                columnCountLabel.Text = StringDecoder.avm("");
                columnRangeLabel.Text = StringDecoder.avm("");
                columnOrderLabel.Text = StringDecoder.avm("");
                optionsGroup.Text = StringDecoder.avm("");
                summaryGroup.Text = StringDecoder.avm("");
                searchGroup.Text = StringDecoder.avm("");
                clearResultsButton.Text = StringDecoder.avm("");
                stopOnFirstMatchCheck.Text = StringDecoder.avm("");
                autoRefreshCheck.Text = StringDecoder.avm("");
                optionsLabel.Text = StringDecoder.avm("");
                columnNoteLabel.Text = StringDecoder.avm("");
                // Aligns the first-line label with the target range label's left edge.
                firstLineLabel.Left = targetRangeLabel.Left;
                firstLineLabel.Text = StringDecoder.avm("");
                optionsNoteLabel.Left -= 28;
                historyNoteLabel.Text = StringDecoder.avm("");
                ivCalculator1Button.Text = StringDecoder.avm("");
                ivCalculator2Button.Text = StringDecoder.avm("");
                ivCalculator3Button.Text = StringDecoder.avm("");
                ivCalculator4Button.Text = StringDecoder.avm("");
                // Replaces the offset choices with three ENG entries and restores the selection
                // cleared by Items.Clear.
                OffsetCombo.Items.Clear();
                object[] A5 = new object[] { StringDecoder.avm(""), StringDecoder.avm("1"), StringDecoder.avm("0") };
                OffsetCombo.Items.AddRange(A5);
                OffsetCombo.SelectedIndex = 0;
                // Each Id combo gets the same 25 entries in the same order, so an index means the
                // same entry in every slot.
                Slot1IdBox.Items.Clear();
                object[] A6 = new object[] { StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm("FŬɮͥ"), StringDecoder.avm(""), StringDecoder.avm("GŢɮͬ"), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm("MťɱͦѸ"), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm("OūɯͮѸ"), StringDecoder.avm("Oţɹ"), StringDecoder.avm(""), StringDecoder.avm("IŪɮͥ"), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm("Tűɪͧѵ"), StringDecoder.avm(""), StringDecoder.avm("VŢɱͩ"), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm("Qŭɮͫѥ") };
                Slot1IdBox.Items.AddRange(A6);
                Slot1IdBox.SelectedIndex = 0;

                Slot2IdBox.Items.Clear();
                object[] A7 = new object[] { StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm("FŬɮͥ"), StringDecoder.avm(""), StringDecoder.avm("GŢɮͬ"), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm("MťɱͦѸ"), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm("OūɯͮѸ"), StringDecoder.avm("Oţɹ"), StringDecoder.avm(""), StringDecoder.avm("IŪɮͥ"), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm("Tűɪͧѵ"), StringDecoder.avm(""), StringDecoder.avm("VŢɱͩ"), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm("Qŭɮͫѥ") };
                Slot2IdBox.Items.AddRange(A7);
                Slot2IdBox.SelectedIndex = 0;

                Slot3IdBox.Items.Clear();
                object[] A8 = new object[] { StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm("FŬɮͥ"), StringDecoder.avm(""), StringDecoder.avm("GŢɮͬ"), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm("MťɱͦѸ"), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm("OūɯͮѸ"), StringDecoder.avm("Oţɹ"), StringDecoder.avm(""), StringDecoder.avm("IŪɮͥ"), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm("Tűɪͧѵ"), StringDecoder.avm(""), StringDecoder.avm("VŢɱͩ"), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm("Qŭɮͫѥ") };
                Slot3IdBox.Items.AddRange(A8);
                Slot3IdBox.SelectedIndex = 0;

                Slot4IdBox.Items.Clear();
                object[] A9 = new object[] { StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm("FŬɮͥ"), StringDecoder.avm(""), StringDecoder.avm("GŢɮͬ"), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm("MťɱͦѸ"), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm("OūɯͮѸ"), StringDecoder.avm("Oţɹ"), StringDecoder.avm(""), StringDecoder.avm("IŪɮͥ"), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm("Tűɪͧѵ"), StringDecoder.avm(""), StringDecoder.avm("VŢɱͩ"), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm(""), StringDecoder.avm("Qŭɮͫѥ") };
                Slot4IdBox.Items.AddRange(A9);
                Slot4IdBox.SelectedIndex = 0;

                // Three entries per index combo. The four combos are re-selected together
                // afterwards, since Clear left each at -1.
                Slot1IndexBox.Items.Clear();
                object[] A10 = new object[] { StringDecoder.avm("2ĭȳ"), StringDecoder.avm("4īȱ̭щ"), StringDecoder.avm("") };
                Slot1IndexBox.Items.AddRange(A10);
                Slot2IndexBox.Items.Clear();
                object[] A11 = new object[] { StringDecoder.avm("2ĭȳ"), StringDecoder.avm("4īȱ̭щ"), StringDecoder.avm("") };
                Slot2IndexBox.Items.AddRange(A11);
                Slot3IndexBox.Items.Clear();
                object[] A12 = new object[] { StringDecoder.avm("2ĭȳ"), StringDecoder.avm("4īȱ̭щ"), StringDecoder.avm("") };
                Slot3IndexBox.Items.AddRange(A12);
                Slot4IndexBox.Items.Clear();
                object[] A13 = new object[] { StringDecoder.avm("2ĭȳ"), StringDecoder.avm("4īȱ̭щ"), StringDecoder.avm("") };
                Slot4IndexBox.Items.AddRange(A13);
                Slot1IndexBox.SelectedIndex = 0;
                Slot2IndexBox.SelectedIndex = 0;
                Slot3IndexBox.SelectedIndex = 0;
                Slot4IndexBox.SelectedIndex = 0;

                autoTabMenuItem.Text = StringDecoder.avm("");
                autoIvMenuItem.Text = StringDecoder.avm("");
                importGroup.Text = StringDecoder.avm("");
                historyGroup.Text = StringDecoder.avm("Gŧɯ");
                advancedGroup.Text = StringDecoder.avm("Eűɧ͠");
                wildAreaRadio.Text = StringDecoder.avm("Bťɯͣѳ");
                isleOfArmorRadio.Text = StringDecoder.avm("");
                crownTundraRadio.Text = StringDecoder.avm("");
                historyLabel.Text = StringDecoder.avm("GťɧͥѤ");
                denGroupBox.Text = StringDecoder.avm("");
                editProfilesButton.Text = StringDecoder.avm("Aŧɫ͵");
                denMapButton.Text = StringDecoder.avm("");
                saveSeedButton.Text = StringDecoder.avm("");
                saveProfilesButton.Text = StringDecoder.avm("");
                useSeedMenuItem.Text = StringDecoder.avm("");
                use3ConsMenuItem.Text = StringDecoder.avm("");
                clearSlot1Button.Text = StringDecoder.avm("FŨɦͣѳ");
                clearSlot2Button.Text = StringDecoder.avm("FŨɦͣѳ");
                clearSlot3Button.Text = StringDecoder.avm("FŨɦͣѳ");
                clearSlot4Button.Text = StringDecoder.avm("FŨɦͣѳ");
                optionsMenuItem.Text = StringDecoder.avm("");
                dataMenuItem.Text = StringDecoder.avm("");
                dataFolderMenuItem.Text = StringDecoder.avm("");
                eventMenuItem.Text = StringDecoder.avm("");
                installEventMenuItem.Text = StringDecoder.avm("");
                outputSearchTimeMenuItem.Text = StringDecoder.avm("");
                helpMenuItem.Text = StringDecoder.avm("");
                aboutMenuItem.Text = StringDecoder.avm("");
            }
            // The result grid tooltip text follows the language, JPN or any other.
            this.hintTip.SetToolTip(this.resultGrid, RaidDenHelper.currentLanguage == Language.JPN ? StringDecoder.avm("") : StringDecoder.avm(""));

            // Computed after the relabelling, so it uses columnNoteLabel's final position plus a
            // 6-pixel gap.
            StatusLabel.Left = columnNoteLabel.Right + 6;

            // The grid's Leave event is wired to OnTooltipRefresh.
            resultGrid.Leave += OnTooltipRefresh;

            // Each slot check gets a docked, transparent picture box as a child, so the image
            // fills the check's area and the parent's background shows through empty pixels.
            firstImage = new PictureBox();
            secondImage = new PictureBox();
            thirdImage = new PictureBox();
            fourthImage = new PictureBox();
            firstImage.Dock = DockStyle.Fill;
            secondImage.Dock = DockStyle.Fill;
            thirdImage.Dock = DockStyle.Fill;
            fourthImage.Dock = DockStyle.Fill;
            firstImage.BackColor = Color.Transparent;
            secondImage.BackColor = Color.Transparent;
            thirdImage.BackColor = Color.Transparent;
            fourthImage.BackColor = Color.Transparent;
            firstImage.Parent = Slot1Check;
            secondImage.Parent = Slot2Check;
            thirdImage.Parent = Slot3Check;
            fourthImage.Parent = Slot4Check;

            // Caps the window at its current size so it cannot be enlarged beyond the layout built
            // above.
            this.MaximumSize = new System.Drawing.Size(this.Width, this.Height);

            // Setting an index a control already has raises no change event, so the combo is reset
            // to -1 and back to 0 to run its selection handler now that the slot arrays,
            // characteristic lists and images exist.
            profileCombo.SelectedIndex = -1;
            profileCombo.SelectedIndex = 0;

            // Menu check states come from SearchConfig, whether it was loaded from file or filled
            // with defaults.
            autoTabMenuItem.Checked = SearchConfig.autotab;
            autoIvMenuItem.Checked = SearchConfig.autoiv;
            useDenListMenuItem.Checked = SearchConfig.usedenlist;
            outputSearchTimeMenuItem.Checked = SearchConfig.outputsearchtime;
            use3ConsMenuItem.Checked = SearchConfig.use3cons;
        }

    }
}
