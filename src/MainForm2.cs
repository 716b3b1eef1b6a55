/*
 * Declares the fields of the MainForm2 window: five consecutive uint mode codes plus a further
 * constant, static flags and counters shared by all instances, per-instance settings, lookup
 * arrays and counters, and references to the window's controls, menus and timers. Apart from the
 * constants, no field has an initializer, so each starts at its type's default (null, 0 or false).
 * Any read before assignment sees that default. The class is declared partial, so the compiler
 * merges every partial declaration of MainForm2 into one type.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SeedSearch
{
    public partial class MainForm2 : Form
    {
        /// <summary>
        /// ModeIdle through ModeFinished take the consecutive values 0 to 4. As const fields their
        /// values are compiled into the code that reads them, so changing one means rebuilding
        /// every assembly that uses it.
        /// </summary>
        public const uint ModeIdle = 0;

        public const uint ModeSearching = 1;

        public const uint ModeCapturing = 2;

        public const uint ModeWaiting = 3;

        public const uint ModeFinished = 4;

        /// <summary>
        /// ModeLimit does not continue the 0 to 4 run of the mode constants above.
        /// </summary>
        public const uint ModeLimit = 12;

        /// <summary>
        /// IsReady is public and static, so a single value is shared by every MainForm2 instance
        /// and any code can write it; it starts false.
        /// </summary>
        public static bool IsReady;

        /// <summary>
        /// These static fields are shared by all instances rather than held per window, so two open
        /// forms would read and change the same values; each starts at 0 or false.
        /// </summary>
        private static int RandomIvCount;

        private static bool canFillAll;

        private static bool IsHolding;

        private static int HoldFrames;

        /// <summary>
        /// As a readonly field, windowTitle can be assigned only in a constructor of this class and
        /// cannot change afterwards; if no constructor sets it, it stays null.
        /// </summary>
        private readonly string windowTitle;

        /// <summary>
        /// Each slot array stays null until assigned, so indexing it before then throws a
        /// NullReferenceException.
        /// </summary>
        private string[] slot1Abilities;

        private string[] slot2Abilities;

        private string[] slot3Abilities;

        private string[] slot4Abilities;

        /// <summary>
        /// These four combo box references are distinct from the Slot and Species combo boxes
        /// declared further down; they too are null until assigned.
        /// </summary>
        private ComboBox PrimaryCombo;

        private ComboBox SecondaryCombo;

        private ComboBox TertiaryCombo;

        private ComboBox fourthCombo;

        private PictureBox firstImage;

        private PictureBox secondImage;

        private PictureBox thirdImage;

        private PictureBox fourthImage;

        private AppSettings SearchConfig;

        /// <summary>
        /// profiles is an array, so its length is fixed once created and adding a TrainerProfile
        /// means allocating a new array.
        /// </summary>
        private TrainerProfile[] profiles;

        private int DenCount;

        private int areaCount;

        private int columnIndex;

        private int denIndexOffset;

        /// <summary>
        /// Region is written with its SwShRNGLibrary qualifier because that namespace has no using
        /// directive in this file.
        /// </summary>
        private SwShRNGLibrary.Region SelectedRegion;

        private bool IsDebugMode;

        private bool IsSecondaryEnabled;

        /// <summary>
        /// Each Tuple entry pairs an int (Item1) with a string (Item2). Tuple items are read-only,
        /// so changing a pair means replacing that array element.
        /// </summary>
        private Tuple<int, string>[] CharacteristicPairs;

        private int lastFlawlessCount;

        /// <summary>
        /// lastIvs starts null and lastFlawlessCount starts at 0.
        /// </summary>
        private int[] lastIvs;

        private bool isFillingBoxes;

        private bool isDirty;

        /// <summary>
        /// components is typed as the System.ComponentModel IContainer interface, a collection of
        /// IComponent objects that can be disposed together.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Every control field below is only a reference. Declaring it creates no control, so each
        /// must be constructed before its members are read, and added to a Controls collection
        /// before it appears on screen.
        /// </summary>
        private NumericTextBox leftStat;
        private NumericTextBox centerStat;
        private NumericTextBox rightStat;
        private NumericTextBox topStat;
        private NumericTextBox bottomStat;
        private NumericTextBox extraStat;
        private GroupBox seedGroup;
        private Label messageLabel;
        private ComboBox Slot1NameBox;
        private Label seedHintLabel;
        private Label seedValueLabel;
        private ComboBox Slot1IdBox;
        private GroupBox targetGroup;
        private ComboBox Slot2NameBox;
        private Label targetLabel;
        /// <summary>
        /// NumericUpDown exposes Value as a decimal held within its Minimum and Maximum bounds, so
        /// using it as an int needs an explicit conversion.
        /// </summary>
        private NumericUpDown Slot2FlawlessCount;
        private Label targetCountLabel;
        private Label targetNoteLabel;
        private ComboBox Slot2IdBox;
        private Label hintLabel;
        private Label firstLineLabel;
        private Label targetRangeLabel;
        private NumericTextBox targetMinStat;
        private NumericTextBox targetMaxStat;
        private NumericTextBox targetStatTotal;
        private NumericTextBox targetStatSpeed;
        private NumericTextBox targetStatBonus;
        private NumericTextBox targetStatLimit;
        private GroupBox ivGroup;
        private ComboBox Slot3NameBox;
        private Label ivLabel;
        private NumericUpDown Slot3FlawlessCount;
        private Label ivCountLabel;
        private Label ivNoteLabel;
        private ComboBox Slot3IdBox;
        private Label ivFilterLabel;
        private NumericTextBox ivMinStat;
        private NumericTextBox ivMaxStat;
        private NumericTextBox ivStatTotal;
        private NumericTextBox ivStatSpeed;
        private NumericTextBox ivStatBonus;
        private NumericTextBox ivStatLimit;
        private GroupBox searchGroup;
        private Button SearchButton;
        private NumericTextBox natureFirst;
        private NumericTextBox natureSecond;
        private NumericTextBox natureThird;
        private NumericTextBox natureFourth;
        private NumericTextBox natureFifth;
        private ComboBox OffsetCombo;
        private Label natureLabel;
        private ComboBox Slot1CharacteristicBox;
        private Label natureFilterLabel;
        private ComboBox Slot2CharacteristicBox;
        private Label natureSortLabel;
        private ComboBox Slot3CharacteristicBox;
        private Label natureOrderLabel;
        private Label natureNoteLabel;
        private Label natureStatusLabel;
        private Label natureRangeLabel;
        private GroupBox optionsGroup;
        private CheckBox stopOnFirstMatchCheck;
        private Label optionsLabel;
        private NumericTextBox optionsStat;
        private Label optionsNoteLabel;
        private NumericUpDown Slot1FlawlessCount;
        private Label optionsCountLabel;
        private Label optionsStatusLabel;
        private Label optionsRangeLabel;
        private Button clearResultsButton;
        private NumericTextBox hiddenPowerBox;
        private CheckBox autoRefreshCheck;
        private ComboBox Species1Box;
        private Label optionsComboLabel;
        private ComboBox Species2Box;
        private Label optionsSortLabel;
        private Label optionsFilterLabel;
        private ComboBox Species3Box;
        private Label optionsOrderLabel;
        private Label optionsHintLabel;
        private Button ResultsButton;
        private Button ivCalculator1Button;
        private Button ivCalculator2Button;
        private Button ivCalculator3Button;
        private GroupBox outputGroup;
        private Button ivCalculator4Button;
        private ComboBox Species4Box;
        private Label outputLabel;
        private Label outputNoteLabel;
        private Label outputStatusLabel;
        private Label outputRangeLabel;
        private ComboBox Slot4CharacteristicBox;
        private Label outputFilterLabel;
        private ComboBox Slot4NameBox;
        private Label outputSortLabel;
        private Label outputOrderLabel;
        private Label outputHintLabel;
        private ComboBox Slot4IdBox;
        private Label outputCountLabel;
        private NumericTextBox outputMinStat;
        private NumericTextBox outputMaxStat;
        private NumericTextBox outputStatTotal;
        private NumericTextBox hiddenPowerBox2;
        private NumericTextBox outputStatBonus;
        private NumericTextBox outputStatLimit;
        private Button presetBButton;
        private Button presetAButton;
        private Label progressLabel;
        private ComboBox LocationCombo;
        /// <summary>
        /// HoldTimer and pollTimer are Windows Forms timers, whose Tick events are raised on the UI
        /// thread. Their handlers may therefore touch controls directly, but a slow handler freezes
        /// the window.
        /// </summary>
        private System.Windows.Forms.Timer HoldTimer;
        private ComboBox Slot1IndexBox;
        private ComboBox Slot2IndexBox;
        private ComboBox Slot3IndexBox;
        private ComboBox Slot4IndexBox;
        private NumberedGridView resultGrid;
        private ContextMenuStrip resultMenu;
        private ToolStripMenuItem copyResultsMenuItem;
        private Button clearSlot1Button;
        private Button clearSlot2Button;
        private Button clearSlot3Button;
        private Button clearSlot4Button;
        private Button denMapButton;
        private Button presetCButton;
        private System.Windows.Forms.Timer pollTimer;
        private Button countMatchesButton;
        private NumericTextBox importStat;
        private Label importLabel;
        private ComboBox ModeCombo;
        private ComboBox Slot1FreeSpeciesBox;
        private ComboBox Slot2FreeSpeciesBox;
        private ComboBox Slot3FreeSpeciesBox;
        private ComboBox Slot4FreeSpeciesBox;
        private NumericUpDown Slot4FlawlessCount;
        private GroupBox importGroup;
        private Label importNoteLabel;
        private GroupBox historyGroup;
        private ComboBox profileCombo;
        private Label historyLabel;
        private Label historyNoteLabel;
        private ToolStripMenuItem optionsMenuItem;
        private ToolStripMenuItem autoIvMenuItem;
        private ToolStripMenuItem useDenListMenuItem;
        private ToolStripMenuItem dataMenuItem;
        private MenuStrip mainMenu;
        private ToolStripMenuItem dataFolderMenuItem;
        private GroupBox denGroupBox;
        private RadioButton rareDenRadio;
        private RadioButton normalDenRadio;
        /// <summary>
        /// autoTabMenuItem is the only public control field, so code outside the class can reach it
        /// directly.
        /// </summary>
        public ToolStripMenuItem autoTabMenuItem;
        private GroupBox logGroup;
        private Button saveSeedButton;
        private NumericTextBox seedTextBox;
        private Label logLabel;
        private Button editProfilesButton;
        /// <summary>
        /// badgeCountBox is an IntegerUpDown, not a NumericUpDown like the Slot flawless-count
        /// boxes.
        /// </summary>
        private IntegerUpDown badgeCountBox;
        private CheckBox Slot1Check;
        private CheckBox Slot2Check;
        private CheckBox Slot3Check;
        private CheckBox Slot4Check;
        private ToolStripMenuItem outputSearchTimeMenuItem;
        private ToolStripMenuItem eventMenuItem;
        private ToolStripMenuItem installEventMenuItem;
        private ComboBox denNameCombo;
        private ComboBox AreaCombo;
        private ToolStripMenuItem helpMenuItem;
        private ToolStripMenuItem aboutMenuItem;
        private Button saveProfilesButton;
        private ToolTip hintTip;
        private LinkLabel linkLabel;
        private ToolStripMenuItem useSeedMenuItem;
        private ToolStripMenuItem manualMenuItem;
        private GroupBox advancedGroup;
        private RadioButton crownTundraRadio;
        private RadioButton isleOfArmorRadio;
        private RadioButton wildAreaRadio;
        private ToolStripMenuItem raidPlannerMenuItem;
        /// <summary>
        /// StatusLabel and statusLabel, declared near the end, are two different fields because C#
        /// names are case-sensitive. Confusing them still compiles and updates the wrong label.
        /// </summary>
        private Label StatusLabel;
        private Label columnNoteLabel;
        private Label columnStatusLabel;
        private NumericTextBox columnMinStat;
        private NumericTextBox BaseTextBox;
        private Label columnCountLabel;
        private Label columnRangeLabel;
        private Label columnOrderLabel;
        private NumericTextBox Value1TextBox;
        private NumericTextBox Value2TextBox;
        /// <summary>
        /// valueColumn is a DataGridView text-box column definition, which takes effect only once
        /// it is added to a grid's Columns collection.
        /// </summary>
        private DataGridViewTextBoxColumn valueColumn;
        private ToolStripMenuItem use3ConsMenuItem;
        private GroupBox summaryGroup;
        private GroupBox detailGroup;
        private Label summaryLabel;
        private Label detailLabel;
        private Label footerLabel;
        private Label headerLabel;
        private Label statusLabel;
        private Label versionLabel;
    }
}
