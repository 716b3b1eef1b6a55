/*
 * Supports a raid den seed search tool with shared static data, string helpers and per-profile
 * file storage. A static constructor chooses the display language from the current culture, builds
 * a culture-sorted list of translated species names, and fills two tables that map a den number to
 * its {area, den} position and back across three regions. Name helpers split "Name(Form)" text and
 * translate or look up each part. SaveDens creates each profile's folder, profile JSON, region
 * subfolders and index JSON; SaveRaidState writes a timestamped settings file and records its name
 * in that index, which LoadRaidState reads back to find the last save for a region.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;

using System.Runtime.InteropServices;

using System.Text.Json;
using System.Text.Json.Serialization;

using System.IO;
using System.IO.Compression;

using System.Globalization;

using System.Text.RegularExpressions;

using SwShRNGLibrary;

namespace SeedSearch
{
    public static class RaidDenHelper
    {
        // 表示言語
        public static Language currentLanguage = Language.ENG;

        // 巣穴の総数
        private const int DenCount = 275;
        // ワイルドエリアの巣穴数
        private const int WildAreaDenCount = 99;
        // 地域ごとのエリア数
        private const int WildAreaAreaCount = 17;
        /// <summary>
        /// With WildAreaAreaCount these size the rows of denNumberGrid: 17 + 15 + 12 = 44 area rows
        /// with room for 30 dens each; rows of later regions are offset by the area counts of
        /// earlier regions.
        /// </summary>
        private const int IsleOfArmorAreaCount = 15;
        private const int CrownTundraAreaCount = 12;

        public static int[,] denRegionMap = { { 0, 1 }, { 0, 2 }, { 0, 2 }, { 0, 3 }, { 1, 3 }, { 1, 3 }, { 2, 4 }, { 2, 4 }, { 2, 5 } };

        // 巣穴番号 -> { エリア, 巣穴 }
        public static readonly int[][] denPositions = new int[DenCount][];

        // { エリア, 巣穴 } -> 巣穴番号
        public static readonly int[,] denNumberGrid = new int[WildAreaAreaCount + IsleOfArmorAreaCount + CrownTundraAreaCount, 30];


        /// <summary>
        /// Runs once, before the class is first used, so the language chosen here fixes the
        /// numbering in both den tables and the order of sortedSpeciesNames; assigning
        /// currentLanguage later does not rebuild them.
        /// </summary>
        static RaidDenHelper()
        {
            // Left takes the first two characters of the culture name, or the whole name if it is
            // shorter, and only an exact match with this prefix switches the display to Japanese.
            if (Left(CultureInfo.CurrentCulture.Name, 2) == "hŠ")
            {
                currentLanguage = Language.JPN;
            }

            // 名前を持つポケモンを翻訳して並べ替える
            sortedSpeciesNames = Pokemon.GetAllPokemonList()
                .Where(species => species.Name != "AűɮͯѸ")
                .Select(species => TranslateSpeciesName(species.GetDefaultName()))
                .ToArray();
            // The LINQ result is a string array stored in an object[] field, so sorting with
            // StringComparer works because every element is a string; the order follows the
            // current culture's collation.
            Array.Sort(sortedSpeciesNames, StringComparer.CurrentCulture);

            // ワイルドエリア
            var wildAreas = MaxRaidArea.GetAreaList(Rom.Sword, Region.WildArea);
            // In Japanese mode this counter runs on through all three regions, so den numbers
            // follow list order: if the wild area has n dens they get 0 to n-1, and the first Isle
            // of Armor den gets n.
            int order = 0;
            for (int area = 0; area < wildAreas.Count; area++)
            {
                for (int den = 0; den < wildAreas[area].DenList.Count; den++)
                {
                    int[] position = new int[] { area, den };
                    if (currentLanguage == Language.JPN)
                    {
                        denPositions[order] = position;
                        denNumberGrid[area, den] = order++;
                    }
                    else
                    {
                        // Otherwise the number comes from the den's own Index, here less one, so a
                        // wild-area den with Index 5 becomes number 4; an Index that maps outside
                        // 0 to 274 throws inside the static constructor and leaves the type
                        // unusable.
                        denPositions[wildAreas[area].DenList[den].Index - 1] = position;
                        denNumberGrid[area, den] = wildAreas[area].DenList[den].Index - 1;
                    }
                }
            }

            // 鎧の孤島
            var armorAreas = MaxRaidArea.GetAreaList(Rom.Sword, Region.IsleOfArmor);
            for (int area = 0; area < armorAreas.Count; area++)
            {
                for (int den = 0; den < armorAreas[area].DenList.Count; den++)
                {
                    int[] position = new int[] { area, den };
                    if (currentLanguage == Language.JPN)
                    {
                        denPositions[order] = position;
                        // Rows are offset by the actual wild-area list count rather than the
                        // constant, so with 17 wild areas the first Isle of Armor area lands on
                        // row 17.
                        denNumberGrid[area + wildAreas.Count, den] = order++;
                    }
                    else
                    {
                        // The Isle of Armor and Crown Tundra regions both subtract 2 from Index
                        // instead of 1, so their Index values must not map onto numbers already
                        // taken by wild-area dens or they overwrite those entries in denPositions.
                        denPositions[armorAreas[area].DenList[den].Index - 2] = position;
                        denNumberGrid[area + wildAreas.Count, den] = armorAreas[area].DenList[den].Index - 2;
                    }
                }
            }

            // 冠の雪原
            var tundraAreas = MaxRaidArea.GetAreaList(Rom.Sword, Region.CrownTundra);
            for (int area = 0; area < tundraAreas.Count; area++)
            {
                for (int den = 0; den < tundraAreas[area].DenList.Count; den++)
                {
                    int[] position = new int[] { area, den };
                    if (currentLanguage == Language.JPN)
                    {
                        denPositions[order] = position;
                        // Crown Tundra rows sit after both earlier regions, so with 17 and 15
                        // areas its first area is row 32.
                        denNumberGrid[area + wildAreas.Count + armorAreas.Count, den] = order++;
                    }
                    else
                    {
                        denPositions[tundraAreas[area].DenList[den].Index - 2] = position;
                        denNumberGrid[area + wildAreas.Count + armorAreas.Count, den] = tundraAreas[area].DenList[den].Index - 2;
                    }
                }
            }
        }


        // ポインタ位置から構造体（可変長ではないもの）を配列に読み込む
        public static T[] ReadStructs<T>(IntPtr dataBuffer, T[] structures)
        {
            // Reads structures one after another from unmanaged memory, advancing the pointer by
            // the marshalled size of T each time; the buffer must hold at least structures.Length
            // times that size, and the passed array is filled in place and returned.
            for (int i = 0; i < structures.Length; i++)
            {
                //ポインタ位置 → 構造体への変換
                structures[i] = (T)Marshal.PtrToStructure(dataBuffer, typeof(T));

                //ポインタを進める
                dataBuffer = (IntPtr)((Int64)dataBuffer + Marshal.SizeOf(typeof(T)));
            }

            return structures;
        }


        // ポケモン名の一覧（英語・日本語）
        private static string[] arrayDenNameEN = { "MťɱͦѸ", "¬¶·º£+", "°¨°×", "¬¶Ì½Ô", "°¨Ú¼Ù", "FŬɮͥ", "·¨Ã¢×", "·¨Þà", "×½ù·", "Oţɹ", "Qŭɮͫѥ", "¯¼¬Ec", "ãÕ¦EBc", "OūɯͮѸ", "¦EBc", "«¢º¼×°¨°×", "IŪɮͥ", "Tűɪͧѵ", "µ¨Ä¼Ý", "VŢɱͩ", "GŢɮͬ", "²÷é¼Bü¸¼¦", "º¼ÚÔ", "°¨´", "©Ó¯´Ð¦·¸" };
        /// <summary>
        /// Both lookup arrays hold 25 entries and are searched with Array.IndexOf, which needs an
        /// exact, case-sensitive match and returns -1 when nothing matches.
        /// </summary>
        private static string[] arrayDenNameJP = { "ぉ㆗㉳㎈㒅", "ぐㅻ㉔㍎㒋", "もㅅ㉉㎒", "ぁㅜ㉠㍳㒋", "む㆐㉣㎂", "ぞㅵ㉪㍅", "ずㅨ㉋", "ね㆑㉌", "る㆐㉳㍎", "にㅂ㉥㎑㑌", "くㅋ㉰㎅㑇", "たㅠ㉉㍠", "ぽㅚ㊀", "るㅄ㉌", "やㅛ㊁㍌", "ぶㅈ㉊㎀", "ぎㅠ㉪㎋", "よㅇ㉙㍅", "づㆎ㊅", "ぃㅧ㉈㎈㒅", "ぎㅣ㊆㍊", "くㅬ㉩㍕㑅", "のㅽ㉆㍌", "げ㆗㉢㎅㑇", "ぉㅽ㉒㎍" };

        // 並べ替え済みのポケモン名
        public static object[] sortedSpeciesNames;

        // 名前の番号を返す
        public static int FindSpeciesNameIndex(string text)
        {
            // Uses the language chosen at startup; the overload below lets the caller pick the
            // array instead.
            if (currentLanguage == Language.JPN)
            {
                return Array.IndexOf(arrayDenNameJP, text);
            }
            return Array.IndexOf(arrayDenNameEN, text);
        }
        public static int FindSpeciesNameIndex(string text, Language language)
        {
            if (language == Language.JPN)
            {
                return Array.IndexOf(arrayDenNameJP, text);
            }
            return Array.IndexOf(arrayDenNameEN, text);
        }


        // フォルム違いの番号を返す
        public static int GetFormVariantIndex(Pokemon.Species pokemon)
        {
            // Defaults to 0; only dex number 849 is checked, where two form names give 1 and two
            // others give 2, and any other species or form name keeps 0.
            int now = 0;

            // フォルム依存の数値
            if (pokemon.DexID == 849)
            {
                if (pokemon.FormName == "ネㆥ")
                {
                    now = 1;
                }

                if (pokemon.FormName == "ドㆡ㊩㏤㓂㖥")
                {
                    now = 1;
                }

                if (pokemon.FormName == "ワㇽ")
                {
                    now = 2;
                }

                if (pokemon.FormName == "ルㇹ㊩㏤㓂㖥")
                {
                    now = 2;
                }
            }

            return now;
        }


        /// <summary>
        /// スペースを取り除き（で分割して配列に格納する。名前が分割できるなら２つの要素を格納し、できないなら１つの要素を格納する。
        /// </summary>
        public static string[] SplitNameAndForm(string name)
        {
            // Removing every whitespace run first makes "Name (Form)" and "Name(Form)" split the
            // same way.
            name = new Regex("\\s+").Replace(name, "");
            name = new Regex("$✆Ȭ̫").Replace(name, "");
            // Text with no '(' gives one element, and text with two or more '(' gives three or
            // more elements that are returned without trimming.
            string[] array = name.Split('(');

            // ２つに分割できたなら
            if (2 == array.Length)
            {
                // 名前取るだけ
                array[1] = MidString(array[1], 1, array[1].Length - 1);
                array[0] = Left(array[0], array[0].Length);
            }
            return array;
        }


        /// <summary>
        /// Returns null on any exception from the split or the lookup, so callers must check for
        /// null; when the split gives three or more parts, only the first two are used.
        /// </summary>
        public static Pokemon.Species ParseSpecies(string pokemonname)
        {
            string[] arrayPokemonSet = RaidDenHelper.SplitNameAndForm(pokemonname);

            try
            {
                if (1 == arrayPokemonSet.Length)
                {
                    return Pokemon.GetPokemon(arrayPokemonSet[0], RaidDenHelper.currentLanguage);
                }
                else
                {
                    return Pokemon.GetPokemon(arrayPokemonSet[0], arrayPokemonSet[1], RaidDenHelper.currentLanguage);
                }
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// ポケモン名を（で分割し、名前とフォルム名をそれぞれ翻訳して返す。
        /// </summary>
        public static string TranslateSpeciesName(string pokename)
        {
            // （で分割して配列に格納
            string[] array = pokename.Split('(');

            // １つの時
            if (1 == array.Length)
            {
                pokename = array[0].Translate(RaidDenHelper.currentLanguage);
            }
            // ２つの時
            else // = 2
            {
                // Any split with more than one part is handled as name plus form: "A(B)" becomes
                // Translate("A") + "(" + Translate("B") + ")", with Left removing the closing
                // parenthesis before translating; extra '(' pieces are ignored.
                pokename = array[0].Translate(RaidDenHelper.currentLanguage);

                pokename = pokename + "(" + Left(array[1], array[1].Length - 1).Translate(RaidDenHelper.currentLanguage) + ")";
            }

            return pokename;
        }


        /// <summary>
        /// Takes a duration in milliseconds and builds the label from the largest nonzero unit
        /// down, so 3,725,000 ms gives 3725 % 60 = 5 seconds, 62 % 60 = 2 minutes and 1 hour, shown
        /// as 1h 2m 5s with the language's unit strings.
        /// </summary>
        public static string FormatTimer(int mc)
        {
            int byomotsu = (mc / 1000) % 60;
            int funmae = (mc / 60000) % 60;
            // Hours are not wrapped, so 90 hours stays 90; once hours are nonzero, zero minutes
            // and seconds are still printed.
            int jikanmae = mc / 3600000;

            string hyouziByo = RaidDenHelper.currentLanguage == Language.JPN ? "秓" : "r";
            string hyouziFun = RaidDenHelper.currentLanguage == Language.JPN ? "切" : "l";
            string hyouziJikan = RaidDenHelper.currentLanguage == Language.JPN ? "晀钒" : "i";


            if (0 == jikanmae)
            {
                if (0 == funmae)
                {
                    // Anything under 1000 ms gives zero seconds and falls through to a fixed
                    // phrase instead of a number.
                    if (0 == byomotsu)
                    {
                        if (RaidDenHelper.currentLanguage == Language.JPN)
                        {
                            return "5磑攨涁";
                        }
                        else
                        {
                            return "3Ų";
                        }
                    }
                    else
                    {
                        return String.Format("{0}{1}", byomotsu, hyouziByo);
                    }
                }
                else
                {
                    return String.Format("{0}{1}{2}{3}", funmae, hyouziFun, byomotsu, hyouziByo);
                }
            }
            else
            {
                return String.Format("{0}{1}{2}{3}{4}{5}", jikanmae, hyouziJikan, funmae, hyouziFun, byomotsu, hyouziByo);
            }
        }


        // 文字を部分取得する
        public static string MidString(string strs, int left, int length)
        {
            // 引数の値が少なすぎる場合は例外を起こす
            if (left <= 0)
            {
                throw new ArgumentException("引数 left は1以上である必要があります。");
            }

            if (length < 0)
            {
                throw new ArgumentException("引数 length は0以上である必要があります。");
            }

            // 文字がNullまたは開始位置に届かなければ空白を返す
            if ((null == strs) || (strs.Length < left))
            {
                return "";
            }
            // 取得する長さが文字数を超えれば開始位置から末尾までを返す
            else if (strs.Length < (left + length))
            {
                return strs.Substring(left - 1);
            }

            return strs.Substring(left - 1, length);
        }


        // 指定位置から末尾までを取得する
        public static string MidString(string strs, int left)
        {
            // Passing the full length always reaches the end of the string, but strs must not be
            // null, because strs.Length is read before the three-argument overload's null check.
            return MidString(strs, left, strs.Length);
        }


        // 先頭から文字数分の文字を取得する
        public static string Left(string strs, int length)
        {
            // 引数の値が少なすぎる場合は例外を起こす
            if (length < 0)
            {
                throw new ArgumentException("引数 length は0以上である必要があります。");
            }

            // 文字がNullならからっぽを返す
            if (null == strs)
            {
                return "";
            }

            // 文字数以下であれば文字を返す
            if (strs.Length <= length)
            {
                return strs;
            }

            return strs.Substring(0, length);
        }


        // 末尾から文字数分の文字を取得する
        public static string Right(string strs, int length)
        {
            // 引数の値が少なすぎる場合は例外を起こす
            if (length < 0)
            {
                throw new ArgumentException("引数 length は0以上である必要があります。");
            }

            // 文字がNullならからっぽを返す
            if (null == strs)
            {
                return "";
            }

            // 文字数以下であれば文字を返す
            if (strs.Length <= length)
            {
                return strs;
            }

            // 文字数分を右から取得する
            return strs.Substring(strs.Length - length, length);
        }


        /// <summary>
        /// フォルダ（ディレクトリ）配下のフォルダ、ファイルをコピーする
        /// </summary>
        public static void CopyDirectory(string x_folderPath, string xx_copyPath)
        {
            // フォルダー作る
            if (!System.IO.Directory.Exists(xx_copyPath))
            {
                System.IO.Directory.CreateDirectory(xx_copyPath);
                // フォルダーの属性を元フォルダーに合わせる
                System.IO.File.SetAttributes(xx_copyPath, System.IO.File.GetAttributes(x_folderPath));
            }
            string[] chidlfiles, chidldirectorys;

            // 要素（パス）がディレクトリ区切りで終わっていない場合
            if (xx_copyPath[xx_copyPath.Length - 1] != System.IO.Path.DirectorySeparatorChar)
            {
                // ディレクトリ区切りを末尾に追加
                xx_copyPath += System.IO.Path.DirectorySeparatorChar;
            }

            // フォルダ内の全ファイルをコピー
            chidlfiles = System.IO.Directory.GetFiles(x_folderPath);
            foreach (string chidlfilepath in chidlfiles)
            {
                // ファイルをコピー（上書きする）
                System.IO.File.Copy(chidlfilepath, xx_copyPath + System.IO.Path.GetFileName(chidlfilepath), true);
            }

            // フォルダ内の全フォルダーをコピー（再帰呼出し）
            chidldirectorys = System.IO.Directory.GetDirectories(x_folderPath);
            foreach (string chidldirpath in chidldirectorys)
            {
                // フォルダのコピー（自身を呼出してく）
                CopyDirectory(chidldirpath, xx_copyPath + System.IO.Path.GetFileName(chidldirpath));
            }
        }


        /// <summary>
        /// 指定したディレクトリ・パス配下のファイル、ディレクトリを削除する
        /// </summary>
        public static void DeleteDirectory(string x_targetDirPath)
        {
            if (!System.IO.Directory.Exists(x_targetDirPath))
            {
                return;
            }

            // フォルダー内の全パスを取得し、配列に格納
            string[] filePaths = System.IO.Directory.GetFiles(x_targetDirPath);
            // 属性を通常にするとともに、要素を削除する
            foreach (var filePath in filePaths)
            {
                System.IO.File.SetAttributes(filePath, System.IO.FileAttributes.Normal);
                System.IO.File.Delete(filePath);
            }

            // フォルダー内の全パスを取得し、配列に格納（再帰呼出し）
            string[] childDirs = System.IO.Directory.GetDirectories(x_targetDirPath);
            foreach (var childDir in childDirs)
            {
                // フォルダを削除（自身を呼出してく）
                DeleteDirectory(childDir);
            }

            // 空になった最後にフォルダを削除する
            System.IO.Directory.Delete(x_targetDirPath, false);
        }


        /// <summary>
        /// C# masks a ulong shift count to its low six bits, so bits = 0 gives original &gt;&gt;
        /// 64, which acts as &gt;&gt; 0 and returns the input; RotateLeft(0x8000000000000001, 1) =
        /// 0x2 | 0x1 = 0x3.
        /// </summary>
        public static ulong RotateLeft(this ulong original, int bits)
        {
            return (original << bits | original >> 64 - bits);
        }
        /// <summary>
        /// Bits shifted past the end are lost, and because of the same six-bit masking a count of
        /// 64 shifts by nothing.
        /// </summary>
        public static ulong ShiftLeft(this ulong original, int bits)
        {
            return original << bits; // left without rotation
        }
        public static ulong ShiftRight(this ulong original, int bits)
        {
            return original >> bits; // right without rotation
        }


        /// <summary>
        /// フォルダーを作ってからファイルを書き込む。
        /// </summary>
        public static void SaveRaidState(string dataFolder, ulong seed, int den_mainindex, int den_subindex, int raid_type, int event_index, int regionIndex, TrainerProfile profile)
        {
            // Every exception is swallowed, so a failure part way through can leave folders or the
            // settings file written without the index JSON being updated, and the caller is not
            // told.
            try
            {
                // 巣穴 実行時情報用クラスのインスタンス生成
                RaidSearchSettings settings = new RaidSearchSettings();
                settings.seed = seed;
                settings.selectingAreaIndex = den_mainindex;
                settings.selectingDenIndex = den_subindex;
                // event_index is used here for every raid type, so it must be a valid index into
                // the event labels even when raid_type is not 2.
                settings.eventLabel = RaidData.GetEventLabels()[event_index];
                settings.raidType = raid_type;


                // データフォルダ名
                string write_text = dataFolder;

                if (profile.version == 0)
                {
                    write_text = write_text + "Pŕɞ";
                }
                else // = 1
                {
                    write_text = write_text + "PŊɞ";
                }

                write_text = write_text + profile.id.ToString("Fķ") + "^" + profile.name + "]";
                // filename_Data keeps the profile folder path before the region subfolder is
                // added, because polo.json and derby.json are read and written there.
                String filename_Data = write_text;

                // 無ければ
                if (!System.IO.Directory.Exists(write_text))
                {
                    // フォルダーを作る
                    System.IO.Directory.CreateDirectory(write_text);
                }


                // データフォルダ内サブフォルダ

                // どれが
                if (0 == regionIndex)
                {
                    write_text = write_text + @"風強い\";
                }
                else if (1 == regionIndex)
                {
                    write_text = write_text + @"ナイトの巣広場\";
                }
                else if (2 == regionIndex)
                {
                    write_text = write_text + "ガㇵ㋥㏮鋩嚝ٝ";
                }

                // 無ければ
                if (!System.IO.Directory.Exists(write_text))
                {
                    // フォルダーを作る
                    System.IO.Directory.CreateDirectory(write_text);
                }


                // サブフォルダー内ファイル
                var now = System.DateTime.Now;

                // The name is stamped only to the minute, so two saves of the same den in the same
                // minute produce the same name and the second overwrites the first.
                string filename_pokemon = "";
                filename_pokemon = filename_pokemon + now.Year.ToString("Fĵ");
                filename_pokemon = filename_pokemon + now.Month.ToString("Fĳ");
                filename_pokemon = filename_pokemon + now.Day.ToString("Fĳ");
                filename_pokemon = filename_pokemon + now.Hour.ToString("Fĳ");
                filename_pokemon = filename_pokemon + now.Minute.ToString("Fĳ");
                filename_pokemon = filename_pokemon + "^";


                // JSON変換時にオプション設定 ============
                System.Text.Json.JsonSerializerOptions options_json = new System.Text.Json.JsonSerializerOptions { WriteIndented = true };


                string write_ex;


                // Raid type 2 names the file after the event and also stores the event label in
                // the profile's polo.json; other types name it after the area and den, with a
                // suffix that tells type 0 from the rest.
                if (raid_type == 2)
                {
                    filename_pokemon = filename_pokemon + RaidData.GetEventLabels()[event_index];

                    string read_text_gyousj = System.IO.File.ReadAllText(filename_Data + @"polo.json");

                    // 文字列化されたjson変数をデシリアライズして変数に格納
                    var savedProfile = System.Text.Json.JsonSerializer.Deserialize<TrainerProfile>(read_text_gyousj);

                    savedProfile.eventRaid = RaidData.GetEventLabels()[event_index];

                    // シリアライズしてjsonに格納
                    read_text_gyousj = System.Text.Json.JsonSerializer.Serialize(savedProfile, options_json);
                    // jsonを出力
                    System.IO.File.WriteAllText(filename_Data + @"polo.json", read_text_gyousj);
                }
                else
                {
                    Region region = (Region)regionIndex;
                    filename_pokemon = filename_pokemon + RaidData.GetAreaNames(region)[den_mainindex];
                    filename_pokemon = filename_pokemon + RaidData.GetDenNames(den_mainindex, region)[den_subindex];

                    if (0 == raid_type)
                    {
                        filename_pokemon = filename_pokemon + "ナㇿ㋜㏪";
                    }
                    else
                    {
                        filename_pokemon = filename_pokemon + "ヮㆣ";
                    }
                }


                write_text = write_text + filename_pokemon + "+Ůɰͭѯ";


                // セーブデータJSON変換
                // シリアライズしてjsonに格納
                write_ex = System.Text.Json.JsonSerializer.Serialize(settings, options_json);

                System.IO.File.WriteAllText(write_text, write_ex);


                // derby.json ==============================================
                // ファイル
                LocationNames derby_json = new LocationNames();
                derby_json.crownTundra = "";
                derby_json.isleOfArmor = "";
                derby_json.wildArea = "";

                // 既にファイルがあれば読み込む
                if (System.IO.File.Exists(filename_Data + @"derby.json"))
                {
                    // derbyファイルから変数に読み込みかえす
                    derby_json = System.Text.Json.JsonSerializer.Deserialize<LocationNames>(System.IO.File.ReadAllText(filename_Data + @"derby.json"));
                }


                // 変数に書き込む ============================
                if (regionIndex == 0)//風
                {
                    derby_json.wildArea = filename_pokemon;
                }
                else if (regionIndex == 1)
                {
                    derby_json.isleOfArmor = filename_pokemon;
                }
                else // = 2
                {
                    derby_json.crownTundra = filename_pokemon;
                }


                // 書き込み文字を仕上げて
                write_ex = System.Text.Json.JsonSerializer.Serialize(derby_json, options_json);

                // 上書き保存する(新規作成もする)
                System.IO.File.WriteAllText(filename_Data + @"derby.json", write_ex);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Returns (area index, den index, raid type, event label, seed) from the last file
        /// recorded for the region, or (0, 0, 0, "", 0) if any step fails, including a missing
        /// index file.
        /// </summary>
        public static (int, int, int, string, ulong) LoadRaidState(string dataFolder, TrainerProfile profile, Region region)
        {
            try
            {
                // ファイル名の材料
                string filename_Data = dataFolder;

                if (profile.version == 0)
                {
                    filename_Data = filename_Data + "Pŕɞ";
                }
                else // = 1
                {
                    filename_Data = filename_Data + "PŊɞ";
                }

                // Builds the same profile folder path as SaveRaidState so both methods find the
                // same files.
                filename_Data = filename_Data + profile.id.ToString("Fķ") + "^" + profile.name + "]";

                // 無ければ
                if (!System.IO.Directory.Exists(filename_Data))
                {
                    // フォルダーを作る
                    System.IO.Directory.CreateDirectory(filename_Data);
                }

                // JSON文字を読み込む
                string read_text = System.IO.File.ReadAllText(filename_Data + @"derby.json");
                LocationNames locationNames = JsonSerializer.Deserialize<LocationNames>(read_text);


                RaidSearchSettings settings;


                // Comparing with the literal 0 matches the Region value whose underlying number is
                // 0, the same value SaveRaidState gets from regionIndex 0.
                if (0 == region)
                {
                    // 古いフォルダがあれば
                    if (System.IO.Directory.Exists(filename_Data + "Zㆩ㋭㏨挮刞"))
                    {
                        // A legacy folder is moved into the wild-area subfolder; if the move
                        // fails, the legacy folder is deleted instead, and a failed delete is
                        // ignored.
                        try
                        {
                            // 移動
                            System.IO.Directory.Move(filename_Data + "Zㆩ㋭㏨挮刞", filename_Data + @"風強い\");

                        }
                        catch (System.Exception)
                        {
                            try
                            {
                                // フォルダ毎削除
                                RaidDenHelper.DeleteDirectory(filename_Data + "Zㆩ㋭㏨挮刞");
                            }
                            catch (System.Exception)
                            {

                            }
                        }
                    }

                    filename_Data = filename_Data + @"風強い\" + locationNames.wildArea + "+Ůɰͭѯ"; // ファイル名完成
                }
                else if (Region.IsleOfArmor == region)
                {
                    filename_Data = filename_Data + @"ナイトの巣広場\" + locationNames.isleOfArmor + "+Ůɰͭѯ"; // ファイル名完成
                }
                else if (Region.CrownTundra == region)
                {
                    filename_Data = filename_Data + "ガㇵ㋥㏮鋩嚝ٝ" + locationNames.crownTundra + "+Ůɰͭѯ"; // ファイル名完成
                }

                // JSON文字を読み込む
                read_text = System.IO.File.ReadAllText(filename_Data);
                settings = JsonSerializer.Deserialize<RaidSearchSettings>(read_text);


                return (settings.selectingAreaIndex, settings.selectingDenIndex, settings.raidType, settings.eventLabel, settings.seed);
            }
            catch
            {
                return (0, 0, 0, "", 0);
            }
        }

        /// <summary>
        /// Each subfolder of dataFolder is tried as a profile; folders whose polo.json is missing
        /// or unreadable are skipped, and an empty array is returned if the folder itself cannot be
        /// listed.
        /// </summary>
        public static TrainerProfile[] LoadDens(string dataFolder)
        {
            // リストを初期化
            System.Collections.Generic.List<TrainerProfile> profiles = new System.Collections.Generic.List<TrainerProfile>();

            System.Console.WriteLine(dataFolder + @"\");
            try
            {
                // 特定フォルダ内のフォルダーでループ
                string[] dir_sKai = System.IO.Directory.GetDirectories(dataFolder);
                foreach (string buffer in dir_sKai)
                {
                    System.Console.WriteLine(buffer + @"\");
                    try
                    {
                        // JSONを読み込み
                        string read_text = System.IO.File.ReadAllText(buffer + @"\" + "polo.json");

                        profiles.Add(JsonSerializer.Deserialize<TrainerProfile>(read_text));
                    }
                    catch
                    {
                        // プロフィールを読めないフォルダは飛ばす
                    }
                }

            }
            catch
            {
                return (new TrainerProfile[0]);
            }

            return profiles.ToArray();
        }


        /// <summary>
        /// Unlike the save and load methods above, this one catches nothing outside the
        /// legacy-folder move, so any other I/O or serialization failure stops the loop and reaches
        /// the caller.
        /// </summary>
        public static void SaveDens(string dataFolder, TrainerProfile[] profiles)
        {
            // バージョンごとの接頭辞
            string[] selishon_version = { "Pŕɞ", "PŊɞ" };


            // いったんポケモン全員
            foreach (TrainerProfile profile in profiles)
            {
                var options_json = new System.Text.Json.JsonSerializerOptions { WriteIndented = true };

                var text_intValue = System.Text.Json.JsonSerializer.Serialize(profile, options_json); // 書くべき中身をjson書式で仕上げたら


                // ファイル名を仕上げる
                if (profile.version <= 1)
                {
                    string write_text = selishon_version[profile.version] + profile.id.ToString("Fķ") + "^" + profile.name;

                    System.Console.WriteLine(dataFolder + write_text);

                    // フォルダがなかったら
                    if (!Directory.Exists(dataFolder + write_text))
                    {
                        // 作る
                        Directory.CreateDirectory(dataFolder + write_text);
                    }

                    // 出力
                    System.IO.File.WriteAllText(dataFolder + write_text + @"\polo.json", text_intValue);


                    // 古いフォルダがあれば
                    if (System.IO.Directory.Exists(dataFolder + write_text + "Zㆩ㋭㏨挮刞"))
                    {
                        try
                        {
                            // 移動
                            System.IO.Directory.Move(dataFolder + write_text + "Zㆩ㋭㏨挮刞", dataFolder + write_text + @"\風強い");

                        }
                        catch (System.Exception)
                        {
                            try
                            {
                                // フォルダ毎削除
                                RaidDenHelper.DeleteDirectory(dataFolder + write_text + "Zㆩ㋭㏨挮刞");
                            }
                            catch (System.Exception)
                            {

                            }
                        }
                    }

                    // フォルダがなかったら
                    if (!Directory.Exists(dataFolder + write_text + @"\風強い"))
                    {
                        // 作る
                        Directory.CreateDirectory(dataFolder + write_text + @"\風強い");
                    }

                    // それがなかったら
                    if (!Directory.Exists(dataFolder + write_text + @"\ナイトの巣広場"))
                    {
                        // 作る
                        Directory.CreateDirectory(dataFolder + write_text + @"\ナイトの巣広場");
                    }

                    // それがなかったら
                    if (!Directory.Exists(dataFolder + write_text + @"[ㆭ㋶㏤㓩鏨喞"))
                    {
                        // 作る
                        Directory.CreateDirectory(dataFolder + write_text + @"[ㆭ㋶㏤㓩鏨喞");
                    }

                    // derby_jsonを足りない分補完する
                    if (!System.IO.File.Exists(dataFolder + write_text + @"\derby.json"))
                    {
                        // 変数に書き込む
                        LocationNames derby_json = new LocationNames();
                        derby_json.crownTundra = "";
                        derby_json.isleOfArmor = "";
                        derby_json.wildArea = "";


                        // 書き込み文字を仕上げて
                        string write_ex = System.Text.Json.JsonSerializer.Serialize(derby_json, options_json);

                        // 保存する
                        System.IO.File.WriteAllText(dataFolder + write_text + @"\derby.json", write_ex);
                    }
                }
            }
        }


        public static void NoOp()
        {

        }
    }
}
