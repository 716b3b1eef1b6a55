using SW_Seed_Calculator.Properties;
using SwShRNGLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace SeedSearch
{
	public partial class DenSelectionDialog : Form
	{
		private class MapLayer
		{
			private readonly int width;
			private readonly int height;
			private readonly int pbImageWidth;
			private readonly int pbImageHeight;
			public Bitmap[] layerImages;
			public void Dispose()
			{
				foreach (Bitmap item in this.layerImages)
				{
					item.Dispose();
				}
			}
			public MapLayer(PictureBox pb, Bitmap[] bitmaps)
			{
				this.layerImages = bitmaps;
				this.width = pb.Width;
				this.height = pb.Height;
				this.pbImageWidth = bitmaps[0].Width;
				this.pbImageHeight = bitmaps[0].Height;
			}
			public int FindHitLayer(int X, int Y, int delta)
			{
				X = X * pbImageWidth / width;
				Y = Y * pbImageHeight / height;
				for (int i = 0; i < layerImages.Length; i++)
				{
					for (int x = -delta; x < delta; x++)
					{
						for (int y = -delta; y < delta; y++)
						{
							if (X + x >= 0 && Y + y >= 0 && X + x < pbImageWidth && Y + y < pbImageHeight)
							{
								if (this.layerImages[i].GetPixel(X + x, Y + y).A != 0)
								{
									return i;
								}
							}
						}
					}
				}
				return -1;
			}
		}

		private Bitmap[] _MapBitmaps;

		private Bitmap[][] _DenBitmaps;

		private Bitmap[][] _DenBitmaps_vio;

		private PictureBox _pbMap;

		private PictureBox _pbDenShade;

		private PictureBox _pbMapShade;

		private PictureBox _pbDen;

		private MapLayer _mapSet;

		private MapLayer[] _denSet;

		private int _area;

		private int _areaInRegion;

		private int _den;

		private int _denKind;

		private int _eventIndex;

		private SwShRNGLibrary.Region _region;

		private string[] _eventLabels;

		private IContainer components;

		private PictureBox pbMap;

		private ComboBox cbArea;

		private Button btnOK;

		private ComboBox cbDen;

		private PictureBox pbDen;

		private RadioButton rbNormal;

		private RadioButton rbRare;

		private GroupBox gbMap;

		private GroupBox gbDen;

		private CheckBox chbPaldea;

		private GroupBox gbSearch;

		private ComboBox cbTarget;

		private Button btnTarget;

		private NumberedGridView dgSearch;

		private GroupBox gbJudge;

		private GroupBox gbTera;

		private GroupBox gbVersion;

		private RadioButton rbSword;

		private GroupBox gbSeedList;

		private NumberedGridView dgSeedList;

		private Label lMax;

		private IntegerUpDown nudTera;

		private RadioButton rbShield;

		private DataGridViewTextBoxColumn colPokemon;

		private DataGridViewTextBoxColumn colStar;

		private DataGridViewTextBoxColumn colIVs;

		private DataGridViewTextBoxColumn colAbility;

		private DataGridViewTextBoxColumn colArea;

		private DataGridViewTextBoxColumn colDen;

		private DataGridViewTextBoxColumn colKind;

		private DataGridViewTextBoxColumn colSearchStar;

		private DataGridViewTextBoxColumn colSearchIVs;

		private DataGridViewTextBoxColumn colSearchAbility;

		private ToolTip toolTip;

		private ContextMenuStrip cmsSearch;

		private ToolStripMenuItem tsmiSelectDen;

		private bool reactToChanges = true;

		private DenSelectionDialog(int group, int den, int denKind, int eventIndex)
		{
			InitializeComponent();
			_area = group;
			_den = den;
			_denKind = denKind;
			_eventIndex = eventIndex;
			cbTarget.Items.AddRange(RaidDenHelper.sortedSpeciesNames);
			cbTarget.SelectedIndex = 0;
			_eventLabels = RaidData.GetEventLabels();
			if (_eventLabels.Length == 0)
			{
				chbPaldea.Enabled = false;
			}
		}

		public static IReadOnlyList<int> SelectDen(int rom, int tera, int group, int den, int denKind, int eventIndex = 0)
		{
			using (DenSelectionDialog maxRaidForm = new DenSelectionDialog(group, den, denKind, eventIndex))
			{
				maxRaidForm.nudTera.Value = tera;
				maxRaidForm.rbShield.Checked = (rom == 1);
				if (maxRaidForm.ShowDialog() == DialogResult.OK)
				{
					group = ((maxRaidForm._denKind != 2) ? maxRaidForm._area : 0);
					den = ((maxRaidForm._denKind != 2) ? maxRaidForm._den : 0);
					denKind = maxRaidForm._denKind;
					eventIndex = ((maxRaidForm._denKind == 2) ? maxRaidForm._eventIndex : 0);
				}
			}
			return new List<int>(new int[4]
			{
				group,
				den,
				denKind,
				eventIndex
			});
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void DenSelectionDialog_Load(object sender, EventArgs e)
		{
			Bitmap[][] denBitmaps = new Bitmap[17][]
			{
				new Bitmap[9]
				{
					Resources.Area01_DenA_0,
					Resources.Area01_DenB_0,
					Resources.Area01_DenC_0,
					Resources.Area01_DenD_0,
					Resources.Area01_DenE_0,
					Resources.Area01_DenF_0,
					Resources.Area01_DenG_0,
					Resources.Area01_DenH_0,
					Resources.Area01_DenI_0
				},
				new Bitmap[5]
				{
					Resources.Area02_DenA_0,
					Resources.Area02_DenB_0,
					Resources.Area02_DenC_0,
					Resources.Area02_DenD_0,
					Resources.Area02_DenE_0
				},
				new Bitmap[2]
				{
					Resources.Area03_DenA_0,
					Resources.Area03_DenC_0
				},
				new Bitmap[6]
				{
					Resources.Area04_DenA_0,
					Resources.Area04_DenB_0,
					Resources.Area04_DenC_0,
					Resources.Area04_DenD_0,
					Resources.Area04_DenE_0,
					Resources.Area04_DenF_0
				},
				new Bitmap[5]
				{
					Resources.Area05_DenA_0,
					Resources.Area05_DenB_0,
					Resources.Area05_DenC_0,
					Resources.Area05_DenD_0,
					Resources.Area05_DenE_0
				},
				new Bitmap[1]
				{
					Resources.Area06_DenA_0
				},
				new Bitmap[5]
				{
					Resources.Area07_DenA_0,
					Resources.Area07_DenB_0,
					Resources.Area07_DenC_0,
					Resources.Area07_DenD_0,
					Resources.Area07_DenE_0
				},
				new Bitmap[6]
				{
					Resources.Area08_DenA_0,
					Resources.Area08_DenB_0,
					Resources.Area08_DenC_0,
					Resources.Area08_DenD_0,
					Resources.Area08_DenE_0,
					Resources.Area08_DenF_0
				},
				new Bitmap[5]
				{
					Resources.Area09_DenA_0,
					Resources.Area09_DenB_0,
					Resources.Area09_DenC_0,
					Resources.Area09_DenD_0,
					Resources.Area09_DenE_0
				},
				new Bitmap[4]
				{
					Resources.Area10_DenA_0,
					Resources.Area10_DenB_0,
					Resources.Area10_DenC_0,
					Resources.Area10_DenD_0
				},
				new Bitmap[9]
				{
					Resources.Area11_DenA_0,
					Resources.Area11_DenB_0,
					Resources.Area11_DenC_0,
					Resources.Area11_DenD_0,
					Resources.Area11_DenE_0,
					Resources.Area11_DenF_0,
					Resources.Area11_DenG_0,
					Resources.Area11_DenH_0,
					Resources.Area11_DenI_0
				},
				new Bitmap[12]
				{
					Resources.Area12_DenA_0,
					Resources.Area12_DenB_0,
					Resources.Area12_DenC_0,
					Resources.Area12_DenD_0,
					Resources.Area12_DenE_0,
					Resources.Area12_DenF_0,
					Resources.Area12_DenG_0,
					Resources.Area12_DenH_0,
					Resources.Area12_DenI_0,
					Resources.Area12_DenJ_0,
					Resources.Area12_DenK_0,
					Resources.Area12_DenL_0
				},
				new Bitmap[9]
				{
					Resources.Area13_DenA_0,
					Resources.Area13_DenB_0,
					Resources.Area13_DenC_0,
					Resources.Area13_DenD_0,
					Resources.Area13_DenE_0,
					Resources.Area13_DenF_0,
					Resources.Area13_DenG_0,
					Resources.Area13_DenH_0,
					Resources.Area13_DenI_0
				},
				new Bitmap[5]
				{
					Resources.Area14_DenA_0,
					Resources.Area14_DenB_0,
					Resources.Area14_DenC_0,
					Resources.Area14_DenD_0,
					Resources.Area14_DenE_0
				},
				new Bitmap[5]
				{
					Resources.Area15_DenA_0,
					Resources.Area15_DenB_0,
					Resources.Area15_DenC_0,
					Resources.Area15_DenD_0,
					Resources.Area15_DenE_0
				},
				new Bitmap[7]
				{
					Resources.Area16_DenA_0,
					Resources.Area16_DenB_0,
					Resources.Area16_DenC_0,
					Resources.Area16_DenD_0,
					Resources.Area16_DenE_0,
					Resources.Area16_DenF_0,
					Resources.Area16_DenG_0
				},
				new Bitmap[4]
				{
					Resources.Area17_DenA_0,
					Resources.Area17_DenB_0,
					Resources.Area17_DenC_0,
					Resources.Area17_DenD_0
				}
			};
			_mapSet = new MapLayer(pbMap, new Bitmap[17]
			{
				Resources._01_うららか草原,
				Resources._02_こもれび林,
				Resources._03_見張り塔跡地,
				Resources._04_キバ湖_西,
				Resources._05_キバ湖_東,
				Resources._06_キバ湖の瞳,
				Resources._07_ミロカロ湖_南,
				Resources._08_ミロカロ湖_北,
				Resources._09_巨人の腰かけ,
				Resources._10_エンジンリバーサイド,
				Resources._11_ハシノマ原っぱ,
				Resources._12_ストーンズ原野,
				Resources._13_砂漠の窪地,
				Resources._14_巨人の帽子,
				Resources._15_巨人の鏡池,
				Resources._16_ナックル丘陵,
				Resources._17_げきりんの湖
			});
			_denSet = new MapLayer[17]
			{
				new MapLayer(pbDen, denBitmaps[0]),
				new MapLayer(pbDen, denBitmaps[1]),
				new MapLayer(pbDen, denBitmaps[2]),
				new MapLayer(pbDen, denBitmaps[3]),
				new MapLayer(pbDen, denBitmaps[4]),
				new MapLayer(pbDen, denBitmaps[5]),
				new MapLayer(pbDen, denBitmaps[6]),
				new MapLayer(pbDen, denBitmaps[7]),
				new MapLayer(pbDen, denBitmaps[8]),
				new MapLayer(pbDen, denBitmaps[9]),
				new MapLayer(pbDen, denBitmaps[10]),
				new MapLayer(pbDen, denBitmaps[11]),
				new MapLayer(pbDen, denBitmaps[12]),
				new MapLayer(pbDen, denBitmaps[13]),
				new MapLayer(pbDen, denBitmaps[14]),
				new MapLayer(pbDen, denBitmaps[15]),
				new MapLayer(pbDen, denBitmaps[16])
			};
			_MapBitmaps = new Bitmap[17]
			{
				Resources.Area01,
				Resources.Area02,
				Resources.Area03,
				Resources.Area04,
				Resources.Area05,
				Resources.Area06,
				Resources.Area07,
				Resources.Area08,
				Resources.Area09,
				Resources.Area10,
				Resources.Area11,
				Resources.Area12,
				Resources.Area13,
				Resources.Area14,
				Resources.Area15,
				Resources.Area16,
				Resources.Area17
			};
			_DenBitmaps = new Bitmap[17][]
			{
				new Bitmap[9]
				{
					Resources.Area01_DenA_1,
					Resources.Area01_DenB_1,
					Resources.Area01_DenC_1,
					Resources.Area01_DenD_1,
					Resources.Area01_DenE_1,
					Resources.Area01_DenF_1,
					Resources.Area01_DenG_1,
					Resources.Area01_DenH_1,
					Resources.Area01_DenI_1
				},
				new Bitmap[5]
				{
					Resources.Area02_DenA_1,
					Resources.Area02_DenB_1,
					Resources.Area02_DenC_1,
					Resources.Area02_DenD_1,
					Resources.Area02_DenE_1
				},
				new Bitmap[2]
				{
					Resources.Area03_DenA_1,
					Resources.Area03_DenC_1
				},
				new Bitmap[6]
				{
					Resources.Area04_DenA_1,
					Resources.Area04_DenB_1,
					Resources.Area04_DenC_1,
					Resources.Area04_DenD_1,
					Resources.Area04_DenE_1,
					Resources.Area04_DenF_1
				},
				new Bitmap[5]
				{
					Resources.Area05_DenA_1,
					Resources.Area05_DenB_1,
					Resources.Area05_DenC_1,
					Resources.Area05_DenD_1,
					Resources.Area05_DenE_1
				},
				new Bitmap[1]
				{
					Resources.Area06_DenA_1
				},
				new Bitmap[5]
				{
					Resources.Area07_DenA_1,
					Resources.Area07_DenB_1,
					Resources.Area07_DenC_1,
					Resources.Area07_DenD_1,
					Resources.Area07_DenE_1
				},
				new Bitmap[6]
				{
					Resources.Area08_DenA_1,
					Resources.Area08_DenB_1,
					Resources.Area08_DenC_1,
					Resources.Area08_DenD_1,
					Resources.Area08_DenE_1,
					Resources.Area08_DenF_1
				},
				new Bitmap[5]
				{
					Resources.Area09_DenA_1,
					Resources.Area09_DenB_1,
					Resources.Area09_DenC_1,
					Resources.Area09_DenD_1,
					Resources.Area09_DenE_1
				},
				new Bitmap[4]
				{
					Resources.Area10_DenA_1,
					Resources.Area10_DenB_1,
					Resources.Area10_DenC_1,
					Resources.Area10_DenD_1
				},
				new Bitmap[9]
				{
					Resources.Area11_DenA_1,
					Resources.Area11_DenB_1,
					Resources.Area11_DenC_1,
					Resources.Area11_DenD_1,
					Resources.Area11_DenE_1,
					Resources.Area11_DenF_1,
					Resources.Area11_DenG_1,
					Resources.Area11_DenH_1,
					Resources.Area11_DenI_1
				},
				new Bitmap[12]
				{
					Resources.Area12_DenA_1,
					Resources.Area12_DenB_1,
					Resources.Area12_DenC_1,
					Resources.Area12_DenD_1,
					Resources.Area12_DenE_1,
					Resources.Area12_DenF_1,
					Resources.Area12_DenG_1,
					Resources.Area12_DenH_1,
					Resources.Area12_DenI_1,
					Resources.Area12_DenJ_1,
					Resources.Area12_DenK_1,
					Resources.Area12_DenL_1
				},
				new Bitmap[9]
				{
					Resources.Area13_DenA_1,
					Resources.Area13_DenB_1,
					Resources.Area13_DenC_1,
					Resources.Area13_DenD_1,
					Resources.Area13_DenE_1,
					Resources.Area13_DenF_1,
					Resources.Area13_DenG_1,
					Resources.Area13_DenH_1,
					Resources.Area13_DenI_1
				},
				new Bitmap[5]
				{
					Resources.Area14_DenA_1,
					Resources.Area14_DenB_1,
					Resources.Area14_DenC_1,
					Resources.Area14_DenD_1,
					Resources.Area14_DenE_1
				},
				new Bitmap[5]
				{
					Resources.Area15_DenA_1,
					Resources.Area15_DenB_1,
					Resources.Area15_DenC_1,
					Resources.Area15_DenD_1,
					Resources.Area15_DenE_1
				},
				new Bitmap[7]
				{
					Resources.Area16_DenA_1,
					Resources.Area16_DenB_1,
					Resources.Area16_DenC_1,
					Resources.Area16_DenD_1,
					Resources.Area16_DenE_1,
					Resources.Area16_DenF_1,
					Resources.Area16_DenG_1
				},
				new Bitmap[4]
				{
					Resources.Area17_DenA_1,
					Resources.Area17_DenB_1,
					Resources.Area17_DenC_1,
					Resources.Area17_DenD_1
				}
			};
			_DenBitmaps_vio = new Bitmap[17][]
			{
				new Bitmap[9]
				{
					Resources.Area01_DenA_2,
					Resources.Area01_DenB_2,
					Resources.Area01_DenC_2,
					Resources.Area01_DenD_2,
					Resources.Area01_DenE_2,
					Resources.Area01_DenF_2,
					Resources.Area01_DenG_2,
					Resources.Area01_DenH_2,
					Resources.Area01_DenI_2
				},
				new Bitmap[5]
				{
					Resources.Area02_DenA_2,
					Resources.Area02_DenB_2,
					Resources.Area02_DenC_2,
					Resources.Area02_DenD_2,
					Resources.Area02_DenE_2
				},
				new Bitmap[2]
				{
					Resources.Area03_DenA_2,
					Resources.Area03_DenC_2
				},
				new Bitmap[6]
				{
					Resources.Area04_DenA_2,
					Resources.Area04_DenB_2,
					Resources.Area04_DenC_2,
					Resources.Area04_DenD_2,
					Resources.Area04_DenE_2,
					Resources.Area04_DenF_2
				},
				new Bitmap[5]
				{
					Resources.Area05_DenA_2,
					Resources.Area05_DenB_2,
					Resources.Area05_DenC_2,
					Resources.Area05_DenD_2,
					Resources.Area05_DenE_2
				},
				new Bitmap[1]
				{
					Resources.Area06_DenA_2
				},
				new Bitmap[5]
				{
					Resources.Area07_DenA_2,
					Resources.Area07_DenB_2,
					Resources.Area07_DenC_2,
					Resources.Area07_DenD_2,
					Resources.Area07_DenE_2
				},
				new Bitmap[6]
				{
					Resources.Area08_DenA_2,
					Resources.Area08_DenB_2,
					Resources.Area08_DenC_2,
					Resources.Area08_DenD_2,
					Resources.Area08_DenE_2,
					Resources.Area08_DenF_2
				},
				new Bitmap[5]
				{
					Resources.Area09_DenA_2,
					Resources.Area09_DenB_2,
					Resources.Area09_DenC_2,
					Resources.Area09_DenD_2,
					Resources.Area09_DenE_2
				},
				new Bitmap[4]
				{
					Resources.Area10_DenA_2,
					Resources.Area10_DenB_2,
					Resources.Area10_DenC_2,
					Resources.Area10_DenD_2
				},
				new Bitmap[9]
				{
					Resources.Area11_DenA_2,
					Resources.Area11_DenB_2,
					Resources.Area11_DenC_2,
					Resources.Area11_DenD_2,
					Resources.Area11_DenE_2,
					Resources.Area11_DenF_2,
					Resources.Area11_DenG_2,
					Resources.Area11_DenH_2,
					Resources.Area11_DenI_2
				},
				new Bitmap[12]
				{
					Resources.Area12_DenA_2,
					Resources.Area12_DenB_2,
					Resources.Area12_DenC_2,
					Resources.Area12_DenD_2,
					Resources.Area12_DenE_2,
					Resources.Area12_DenF_2,
					Resources.Area12_DenG_2,
					Resources.Area12_DenH_2,
					Resources.Area12_DenI_2,
					Resources.Area12_DenJ_2,
					Resources.Area12_DenK_2,
					Resources.Area12_DenL_2
				},
				new Bitmap[9]
				{
					Resources.Area13_DenA_2,
					Resources.Area13_DenB_2,
					Resources.Area13_DenC_2,
					Resources.Area13_DenD_2,
					Resources.Area13_DenE_2,
					Resources.Area13_DenF_2,
					Resources.Area13_DenG_2,
					Resources.Area13_DenH_2,
					Resources.Area13_DenI_2
				},
				new Bitmap[5]
				{
					Resources.Area14_DenA_2,
					Resources.Area14_DenB_2,
					Resources.Area14_DenC_2,
					Resources.Area14_DenD_2,
					Resources.Area14_DenE_2
				},
				new Bitmap[5]
				{
					Resources.Area15_DenA_2,
					Resources.Area15_DenB_2,
					Resources.Area15_DenC_2,
					Resources.Area15_DenD_2,
					Resources.Area15_DenE_2
				},
				new Bitmap[7]
				{
					Resources.Area16_DenA_2,
					Resources.Area16_DenB_2,
					Resources.Area16_DenC_2,
					Resources.Area16_DenD_2,
					Resources.Area16_DenE_2,
					Resources.Area16_DenF_2,
					Resources.Area16_DenG_2
				},
				new Bitmap[4]
				{
					Resources.Area17_DenA_2,
					Resources.Area17_DenB_2,
					Resources.Area17_DenC_2,
					Resources.Area17_DenD_2
				}
			};
			_pbMap = new PictureBox
			{
				SizeMode = pbMap.SizeMode,
				Height = pbMap.Height,
				Width = pbMap.Width,
				Parent = pbMap,
				BackColor = Color.Transparent
			};
			_pbMap.MouseDown += pbMap_MouseDown;
			_pbMap.MouseWheel += cbArea_MouseWheel;
			_pbMap.Image = _mapSet.layerImages[0];
			_pbDen = new PictureBox
			{
				SizeMode = pbDen.SizeMode,
				Height = pbDen.Height,
				Width = pbDen.Width,
				Parent = pbDen,
				BackColor = Color.Transparent
			};
			_pbDen.MouseDown += pbDen_MouseDown;
			_pbDen.MouseWheel += cbDen_MouseWheel;
			_pbDen.Image = _denSet[0].layerImages[0];
			_pbMapShade = new PictureBox
			{
				SizeMode = PictureBoxSizeMode.StretchImage,
				Height = pbMap.Height,
				Width = pbMap.Width,
				Parent = _pbMap,
				BackColor = Color.Transparent
			};
			_pbDenShade = new PictureBox
			{
				SizeMode = PictureBoxSizeMode.StretchImage,
				Height = pbDen.Height,
				Width = pbDen.Width,
				Parent = _pbDen,
				BackColor = Color.Transparent
			};
			Bitmap surface = new Bitmap(20, 20);
			for (int i = 0; i < surface.Width; i++)
			{
				for (int j = 0; j < surface.Height; j++)
				{
					surface.SetPixel(i, j, Color.FromArgb(127, 0, 0, 0));
				}
			}
			_pbMapShade.BackgroundImage = (Bitmap)surface.Clone();
			_pbDenShade.BackgroundImage = (Bitmap)surface.Clone();
			_pbMapShade.Visible = false;
			_pbDenShade.Visible = false;
			if (_denKind == 2)
			{
				int eventIndex = _eventIndex;
				cbArea.Items.Clear();
				cbArea.Items.AddRange(RaidData.GetEventLabels());
				setArea(_den, _denKind);
				chbPaldea.Checked = true;
				cbArea.SelectedIndex = eventIndex;
			}
			else
			{
				cbArea.Items.Clear();
				cbArea.Items.AddRange(RaidData.GetAreaNames(SwShRNGLibrary.Region.WildArea));
				cbArea.Items.AddRange(RaidData.GetAreaNames(SwShRNGLibrary.Region.IsleOfArmor));
				cbArea.Items.AddRange(RaidData.GetAreaNames(SwShRNGLibrary.Region.CrownTundra));
				setArea(_den, _denKind);
				cbArea.SelectedIndex = _area;
			}
			setSeedList();
			toolTip.SetToolTip(dgSearch, (RaidDenHelper.currentLanguage == Language.JPN) ? "ダブルクリックでこの巣を選択" : "Double-click a row to select that den");
			toolTip.SetToolTip(_pbMap, (RaidDenHelper.currentLanguage == Language.JPN) ? StringDecoder.Decode("ギ㇯㊦㎑鑺枟") : "Click an area to select it");
			toolTip.SetToolTip(_pbDen, (RaidDenHelper.currentLanguage == Language.JPN) ? StringDecoder.Decode("左筰㊑鍺暟") : "Click a den to select it");
			dgSearch.Leave += toolTipTarget_Leave;
			_pbMap.Leave += toolTipTarget_Leave;
			_pbDen.Leave += toolTipTarget_Leave;
			if (RaidDenHelper.currentLanguage != Language.JPN)
			{
				Text = "Max Raid Battle";
				gbSearch.Text = "Search";
				gbVersion.Text = StringDecoder.Decode("CŢɯͤ");
				rbSword.Text = "Sword";
				rbShield.Text = "Shield";
				gbTera.Text = "Tera";
				lMax.Text = "Max";
				btnTarget.Text = "Search";
				gbDen.Text = "Den";
				chbPaldea.Text = StringDecoder.Decode("@Ųɦͬѵ");
				gbJudge.Text = "Display condition";
				rbNormal.Text = "Normal";
				rbRare.Text = StringDecoder.Decode("VŢɰͤ");
				gbSeedList.Text = StringDecoder.Decode("QťɡͮѤ");
				dgSearch.Columns[0].HeaderText = StringDecoder.Decode("Eűɧ͠");
				dgSearch.Columns[1].HeaderText = StringDecoder.Decode("Gŧɯ");
				dgSearch.Columns[2].HeaderText = "TypeA";
				dgSearch.Columns[4].HeaderText = StringDecoder.Decode("Kŗ");
				dgSearch.Columns[5].HeaderText = "Ability";
				dgSeedList.Columns[0].HeaderText = "Pokemon";
				dgSeedList.Columns[2].HeaderText = StringDecoder.Decode("Kŗ");
				dgSeedList.Columns[3].HeaderText = "Ability";
				gbMap.Text = "Map";
				btnOK.Text = StringDecoder.Decode("@Ŭɬͤ");
				tsmiSelectDen.Text = "Select this den";
			}
		}

		private void setArea(int den, int denKind)
		{
			cbArea.SelectedIndex = _area;
			cbDen.Items.Clear();
			cbDen.Items.AddRange(RaidData.GetDenNames(_areaInRegion, _region));
			cbDen.SelectedIndex = den;
			_denKind = denKind;
			if (_area < 17)
			{
				cbDen.Visible = gbJudge.Enabled = true;
				_pbMapShade.Visible = _pbDenShade.Visible = false;
				pbMap.Image = Resources._00_全体マップ_01;
				_pbMap.Image = _mapSet.layerImages[_area];
				pbDen.Image = _MapBitmaps[_area];
				setDenBitmap();
				return;
			}
			setDenBitmap();
			SetMapActive(false);
		}

		private void pbMap_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right)
			{
				return;
			}
			Point pos = pbMap.PointToClient(Cursor.Position);
			int index = _mapSet.FindHitLayer(pos.X, pos.Y, 1);
			if (index != -1 && _area != index)
			{
				_area = index;
				setArea(0, 0);
				rbNormal.Checked = true;
				setSeedList();
			}
		}

		private void cbArea_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!reactToChanges)
			{
				return;
			}
			if (chbPaldea.Checked)
			{
				if (_eventIndex == cbArea.SelectedIndex)
				{
					return;
				}
				_eventIndex = cbArea.SelectedIndex;
				setSeedList();
				return;
			}
			if (cbArea.SelectedIndex < 17)
			{
				_region = SwShRNGLibrary.Region.WildArea;
				_areaInRegion = cbArea.SelectedIndex;
			}
			else if (cbArea.SelectedIndex < 32)
			{
				_region = SwShRNGLibrary.Region.IsleOfArmor;
				_areaInRegion = cbArea.SelectedIndex - 17;
			}
			else
			{
				_region = SwShRNGLibrary.Region.CrownTundra;
				_areaInRegion = cbArea.SelectedIndex - 32;
			}
			if (_area == cbArea.SelectedIndex || chbPaldea.Checked)
			{
				return;
			}
			_area = cbArea.SelectedIndex;
			setArea(0, 0);
			rbNormal.Checked = true;
			setSeedList();
			ActiveControl = null;
		}

		private static string abilityText(RaidBattleSlot slot)
		{
			if (RaidDenHelper.currentLanguage == Language.JPN)
			{
				return slot.ForceHiddenAbility ? StringDecoder.Decode("夡埸妛") : (slot.allowHiddenAbility ? StringDecoder.Decode("夡昋㊋") : StringDecoder.Decode("逘弹"));
			}
			return slot.ForceHiddenAbility ? StringDecoder.Decode("I") : (slot.allowHiddenAbility ? StringDecoder.Decode("4īȱ̭щ") : StringDecoder.Decode("2ĭȳ"));
		}

		private void setSeedList()
		{
			dgSeedList.Rows.Clear();
			int selectedproof = (int)nudTera.Value;
			if (_area < 17)
			{
				_region = SwShRNGLibrary.Region.WildArea;
				_areaInRegion = _area;
			}
			else if (_area < 32)
			{
				_region = SwShRNGLibrary.Region.IsleOfArmor;
				_areaInRegion = _area - 17;
			}
			else
			{
				_region = SwShRNGLibrary.Region.CrownTundra;
				_areaInRegion = _area - 32;
			}
			IReadOnlyList<RaidTable> tables = RaidData.GetRaidTables(rbSword.Checked ? Rom.Sword : Rom.Shield, _areaInRegion, _den, _denKind, _eventIndex, _region);
			for (int a = RaidDenHelper.denRegionMap[selectedproof, 0]; a < RaidDenHelper.denRegionMap[selectedproof, 1]; a++)
			{
				RaidBattleSlot tmpslot = null;
				foreach (RaidBattleSlot slot in tables[a])
				{
					string pokename = RaidDenHelper.TranslateSpeciesName(slot.pokemon.GetDefaultName());
					string abilityname = abilityText(slot);
					if (slot.ForceHiddenAbility && tmpslot != null && slot.pokemon == tmpslot.pokemon && slot.FlawlessIVs == tmpslot.FlawlessIVs)
					{
						continue;
					}
					tmpslot = slot;
					string star = StringDecoder.Decode("☄") + (1 + a).ToString();
					bool flag = false;
					for (int i = 0; i < dgSeedList.Rows.Count; i++)
					{
						if (dgSeedList.Rows[i].Cells[0].Value.ToString() == pokename && dgSeedList.Rows[i].Cells[2].Value.ToString() == slot.FlawlessIVs.ToString() && dgSeedList.Rows[i].Cells[3].Value.ToString() == abilityname)
						{
							if (RaidDenHelper.Left(dgSeedList.Rows[i].Cells[1].Value.ToString(), 2) != star)
							{
								dgSeedList.Rows[i].Cells[1].Value = RaidDenHelper.Left(dgSeedList.Rows[i].Cells[1].Value.ToString(), 2) + StringDecoder.Decode(",") + (1 + a).ToString();
							}
							flag = true;
							break;
						}
					}
					if (!flag)
					{
						dgSeedList.Rows.Add();
						dgSeedList.Rows[dgSeedList.Rows.Count - 1].Cells[0].Value = pokename;
						dgSeedList.Rows[dgSeedList.Rows.Count - 1].Cells[1].Value = star;
						dgSeedList.Rows[dgSeedList.Rows.Count - 1].Cells[2].Value = slot.FlawlessIVs;
						dgSeedList.Rows[dgSeedList.Rows.Count - 1].Cells[3].Value = abilityname;
					}
				}
			}
		}

		private void setMap(bool grayscale)
		{
			if (grayscale)
			{
				Image map = pbMap.Image;
				Bitmap mapGray = new Bitmap(map.Width, map.Height);
				Image den = pbDen.Image;
				Bitmap denGray = new Bitmap(den.Width, den.Height);
				Image mapLayer = _pbMap.Image;
				Bitmap mapLayerGray = new Bitmap(mapLayer.Width, mapLayer.Height);
				Image denLayer = _pbDen.Image;
				Bitmap denLayerGray = new Bitmap(denLayer.Width, denLayer.Height);
				ColorMatrix matrix = new ColorMatrix(new float[][]
				{
					new float[] { 0.299f, 0.299f, 0.299f, 0f, 0f },
					new float[] { 0.587f, 0.587f, 0.587f, 0f, 0f },
					new float[] { 0.114f, 0.114f, 0.114f, 0f, 0f },
					new float[] { 0f, 0f, 0f, 1f, 0f },
					new float[] { 0f, 0f, 0f, 0f, 1f }
				});
				ImageAttributes attributes = new ImageAttributes();
				attributes.SetColorMatrix(matrix);
				using (Graphics g = Graphics.FromImage(mapGray))
				{
					g.DrawImage(map, new Rectangle(0, 0, map.Width, map.Height), 0, 0, map.Width, map.Height, GraphicsUnit.Pixel, attributes);
				}
				using (Graphics g = Graphics.FromImage(denGray))
				{
					g.DrawImage(den, new Rectangle(0, 0, den.Width, den.Height), 0, 0, den.Width, den.Height, GraphicsUnit.Pixel, attributes);
				}
				using (Graphics g = Graphics.FromImage(mapLayerGray))
				{
					g.DrawImage(mapLayer, new Rectangle(0, 0, mapLayer.Width, mapLayer.Height), 0, 0, mapLayer.Width, mapLayer.Height, GraphicsUnit.Pixel, attributes);
				}
				using (Graphics g = Graphics.FromImage(denLayerGray))
				{
					g.DrawImage(denLayer, new Rectangle(0, 0, denLayer.Width, denLayer.Height), 0, 0, denLayer.Width, denLayer.Height, GraphicsUnit.Pixel, attributes);
				}
				pbMap.Image = (Bitmap)mapGray.Clone();
				pbDen.Image = (Bitmap)denGray.Clone();
				_pbMap.Image = (Bitmap)mapLayerGray.Clone();
				_pbDen.Image = (Bitmap)denLayerGray.Clone();
				return;
			}
			pbMap.Image = Resources._00_全体マップ_01;
			setArea(_den, _denKind);
		}

		private void setDenBitmap()
		{
			if (_area < 17)
			{
				_pbDen.Image = (_denKind % 2 == 0) ? _DenBitmaps[_area][_den] : _DenBitmaps_vio[_area][_den];
			}
			cbDen.SelectedIndex = _den;
			switch (_denKind)
			{
				case 1:
					chbPaldea.Checked = false;
					rbRare.Checked = true;
					break;
				case 2:
					chbPaldea.Checked = true;
					break;
				default:
					chbPaldea.Checked = false;
					rbNormal.Checked = true;
					break;
			}
		}

		private void pbDen_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right)
			{
				return;
			}
			if (e.Button != MouseButtons.Right)
			{
				Point pos = pbDen.PointToClient(Cursor.Position);
				int index = _denSet[_area].FindHitLayer(pos.X, pos.Y, 4);
				if (index == -1)
				{
					return;
				}
				_denKind = ((_den == index && _denKind != 2) ? (_denKind ^ 1) : 0);
				_den = index;
			}
			else
			{
				_denKind ^= 1;
			}
			setDenBitmap();
			setSeedList();
			ActiveControl = null;
		}

		private void cbDen_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (reactToChanges && _den != cbDen.SelectedIndex)
			{
				_den = cbDen.SelectedIndex;
				_denKind = 0;
				rbNormal.Checked = true;
				setDenBitmap();
				setSeedList();
			}
		}

		private void rbNormal_CheckedChanged(object sender, EventArgs e)
		{
			if (reactToChanges && rbNormal.Checked && _denKind != 0 && !chbPaldea.Checked)
			{
				_denKind = 0;
				setDenBitmap();
				setSeedList();
			}
		}

		private void rbRare_CheckedChanged(object sender, EventArgs e)
		{
			if (!reactToChanges || !rbRare.Checked || _denKind == 1 || chbPaldea.Checked)
			{
				return;
			}
			_denKind = 1;
			setDenBitmap();
			setSeedList();
		}

		private void DenSelectionDialog_FormClosed(object sender, FormClosedEventArgs e)
		{
			Bitmap[] mapBitmaps = _MapBitmaps;
			foreach (Bitmap map in mapBitmaps)
			{
				map.Dispose();
			}
			Bitmap[][] denBitmaps = _DenBitmaps;
			foreach (Bitmap[] den in denBitmaps)
			{
				Bitmap[] array = den;
				foreach (Bitmap b in array)
				{
					b.Dispose();
				}
			}
			Bitmap[][] denBitmaps_vio = _DenBitmaps_vio;
			foreach (Bitmap[] den2 in denBitmaps_vio)
			{
				Bitmap[] array = den2;
				foreach (Bitmap b2 in array)
				{
					b2.Dispose();
				}
			}
			_pbMap.Image.Dispose();
			_pbDen.Image.Dispose();
			_mapSet.Dispose();
			MapLayer[] denSet = _denSet;
			foreach (MapLayer set in denSet)
			{
				set.Dispose();
			}
		}

		private void SetMapActive(bool active)
		{
			_pbMapShade.Visible = (_pbDenShade.Visible = !active);
			setMap(!active);
		}

		private void chbPaldea_CheckedChanged(object sender, EventArgs e)
		{
			if (chbPaldea.Checked)
			{
				cbArea.Items.Clear();
				cbArea.Items.AddRange(RaidData.GetEventLabels());
			}
			else
			{
				cbArea.Items.Clear();
				cbArea.Items.AddRange(RaidData.GetAreaNames(SwShRNGLibrary.Region.WildArea));
				cbArea.Items.AddRange(RaidData.GetAreaNames(SwShRNGLibrary.Region.IsleOfArmor));
				cbArea.Items.AddRange(RaidData.GetAreaNames(SwShRNGLibrary.Region.CrownTundra));
			}
			cbDen.Visible = !chbPaldea.Checked;
			gbJudge.Enabled = !chbPaldea.Checked;
			if (chbPaldea.Checked)
			{
				_denKind = 2;
			}
			else if (rbNormal.Checked)
			{
				_denKind = 0;
			}
			else
			{
				_denKind = 1;
			}
			SetMapActive(!chbPaldea.Checked);
			cbArea.SelectedIndex = ((!chbPaldea.Checked) ? _area : 0);
			setSeedList();
		}

		private void cbDen_MouseWheel(object sender, MouseEventArgs e)
		{
			if (!chbPaldea.Checked)
			{
				cbDen.SelectedIndex = (cbDen.Items.Count + cbDen.SelectedIndex + e.Delta / 120 + cbDen.Items.Count * 10) % cbDen.Items.Count;
			}
		}

		private void cbArea_MouseWheel(object sender, MouseEventArgs e)
		{
			if (!chbPaldea.Checked)
			{
				cbArea.SelectedIndex = (cbArea.Items.Count + cbArea.SelectedIndex + e.Delta / 120 + cbArea.Items.Count * 10) % cbArea.Items.Count;
			}
		}

		private void cbTarget_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void addSearchRows(System.Collections.IEnumerable slots, string mapname, string denname, string itemname, int star)
		{
			RaidBattleSlot tmpslot = null;
			foreach (RaidBattleSlot slot in slots)
			{
				Pokemon.Species species = RaidDenHelper.ParseSpecies(cbTarget.Text);
				if (species == null || slot.pokemon.Name != species.Name || (species.FormName != "" && slot.pokemon.FormName != species.FormName))
				{
					continue;
				}
				string abilityname = abilityText(slot);
				if (slot.ForceHiddenAbility && tmpslot != null && slot.pokemon == tmpslot.pokemon && slot.FlawlessIVs == tmpslot.FlawlessIVs)
				{
					continue;
				}
				tmpslot = slot;
				string starText = StringDecoder.Decode("☄") + star.ToString();
				bool flag = false;
				for (int i = 0; i < dgSearch.Rows.Count; i++)
				{
					if (dgSearch.Rows[i].Cells[0].Value.ToString() == mapname && dgSearch.Rows[i].Cells[1].Value.ToString() == denname && dgSearch.Rows[i].Cells[2].Value.ToString() == itemname && dgSearch.Rows[i].Cells[4].Value.ToString() == slot.FlawlessIVs.ToString() && dgSearch.Rows[i].Cells[5].Value.ToString() == abilityname)
					{
						if (RaidDenHelper.Left(dgSearch.Rows[i].Cells[3].Value.ToString(), 2) != starText)
						{
							dgSearch.Rows[i].Cells[3].Value = RaidDenHelper.Left(dgSearch.Rows[i].Cells[3].Value.ToString(), 2) + StringDecoder.Decode(",") + star.ToString();
						}
						flag = true;
						break;
					}
				}
				if (!flag)
				{
					dgSearch.Rows.Add();
					dgSearch.Rows[dgSearch.Rows.Count - 1].Cells[0].Value = mapname;
					dgSearch.Rows[dgSearch.Rows.Count - 1].Cells[1].Value = denname;
					dgSearch.Rows[dgSearch.Rows.Count - 1].Cells[2].Value = itemname;
					dgSearch.Rows[dgSearch.Rows.Count - 1].Cells[3].Value = starText;
					dgSearch.Rows[dgSearch.Rows.Count - 1].Cells[4].Value = slot.FlawlessIVs;
					dgSearch.Rows[dgSearch.Rows.Count - 1].Cells[5].Value = abilityname;
				}
			}
		}

		private void btnTarget_Click(object sender, EventArgs e)
		{
			dgSearch.Rows.Clear();
			Rom rom = rbSword.Checked ? Rom.Sword : Rom.Shield;
			int selectedproof = (int)nudTera.Value;
			int first = RaidDenHelper.denRegionMap[selectedproof, 0];
			int last = RaidDenHelper.denRegionMap[selectedproof, 1];
			string normalname = (RaidDenHelper.currentLanguage == Language.JPN) ? StringDecoder.Decode("ナㇿ㋜㏪") : "Normal";
			string rarename = (RaidDenHelper.currentLanguage == Language.JPN) ? StringDecoder.Decode("ヮㆣ") : StringDecoder.Decode("VŢɰͤ");
			SwShRNGLibrary.Region[] regions = new SwShRNGLibrary.Region[3]
			{
				SwShRNGLibrary.Region.WildArea,
				SwShRNGLibrary.Region.IsleOfArmor,
				SwShRNGLibrary.Region.CrownTundra
			};
			foreach (SwShRNGLibrary.Region region in regions)
			{
				IReadOnlyList<MaxRaidArea> larea = MaxRaidArea.GetAreaList(rom, region);
				foreach (MaxRaidArea area in larea)
				{
					string mapname = LangExtension.Translate(area.MapName, RaidDenHelper.currentLanguage);
					foreach (Den den in area.DenList)
					{
						for (int a = first; a < last; a++)
						{
							addSearchRows(den.Normal[a], mapname, den.Label, normalname, a + 1);
						}
						for (int a = first; a < last; a++)
						{
							addSearchRows(den.Rare[a], mapname, den.Label, rarename, a + 1);
						}
					}
				}
			}
			string[] eventLabels = RaidData.GetEventLabels();
			string eventname = (RaidDenHelper.currentLanguage == Language.JPN) ? StringDecoder.Decode("゠㇚㋱㏉") : StringDecoder.Decode("@Ųɦͬѵ");
			for (int num = 0; num < eventLabels.Length; num++)
			{
				IReadOnlyList<RaidTable> eventTables = RaidData.GetRaidTables(rom, 0, 0, 2, num, SwShRNGLibrary.Region.WildArea);
				int j2 = 0;
				foreach (RaidTable table in eventTables)
				{
					j2++;
					if (first + 1 <= j2 && last >= j2)
					{
						addSearchRows(table, eventLabels[num], eventname, "", j2);
					}
				}
			}
		}

		private void dgSearch_DoubleClick(object sender, EventArgs e)
		{
			if (dgSearch.SelectedRows.Count == 0)
			{
				return;
			}
			if (dgSearch.SelectedRows[0].Cells[1].Value.ToString() == ((RaidDenHelper.currentLanguage == Language.JPN) ? StringDecoder.Decode("゠㇚㋱㏉") : StringDecoder.Decode("@Ųɦͬѵ")))
			{
				reactToChanges = false;
				chbPaldea.Checked = true;
				cbArea.Text = dgSearch.SelectedRows[0].Cells[0].Value.ToString();
				reactToChanges = true;
				_eventIndex = cbArea.SelectedIndex;
				setSeedList();
				return;
			}
			reactToChanges = false;
			chbPaldea.Checked = false;
			cbArea.Text = dgSearch.SelectedRows[0].Cells[0].Value.ToString();
			_area = cbArea.SelectedIndex;
			if (_area < 17)
			{
				_region = SwShRNGLibrary.Region.WildArea;
				_areaInRegion = _area;
			}
			else if (_area < 32)
			{
				_region = SwShRNGLibrary.Region.IsleOfArmor;
				_areaInRegion = _area - 17;
			}
			else
			{
				_region = SwShRNGLibrary.Region.CrownTundra;
				_areaInRegion = _area - 32;
			}
			cbDen.Items.Clear();
			cbDen.Items.AddRange(RaidData.GetDenNames(_areaInRegion, _region));
			cbDen.Text = dgSearch.SelectedRows[0].Cells[1].Value.ToString();
			_den = cbDen.SelectedIndex;
			if (dgSearch.SelectedRows[0].Cells[2].Value.ToString() == ((RaidDenHelper.currentLanguage == Language.JPN) ? StringDecoder.Decode("ナㇿ㋜㏪") : "Normal"))
			{
				rbNormal.Checked = true;
			}
			else
			{
				rbRare.Checked = true;
			}
			_denKind = ((!rbNormal.Checked) ? 1 : 0);
			reactToChanges = true;
			setArea(_den, _denKind);
			setSeedList();
		}

		private void rbSword_CheckedChanged(object sender, EventArgs e)
		{
			setSeedList();
		}

		private void rbShield_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void nudTera_ValueChanged(object sender, EventArgs e)
		{
			setSeedList();
		}

		private void toolTipTarget_Leave(object sender, EventArgs e)
		{
			toolTip.Active = false;
			toolTip.Active = true;
		}

		private void cbTarget_KeyDown(object sender, KeyEventArgs e)
		{
			if ((e.KeyData & Keys.KeyCode) == Keys.Return)
			{
				btnTarget.PerformClick();
			}
		}

		private void tsmiSelectDen_Click(object sender, EventArgs e)
		{
			dgSearch_DoubleClick(null, null);
		}

		private void toolTip_Popup(object sender, PopupEventArgs e)
		{
		}
	}
}
