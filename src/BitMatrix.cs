/*
 * Builds GF(2) bit matrices that record which output bits a seed layout takes from a two-word
 * generator state, and runs Gaussian elimination on them. A layout string is parsed into a width
 * per character. BuildBitVector steps Generator128 once per character and packs the selected state
 * bits into a 0/1 vector. BuildMatrix stacks 64 such vectors as columns, one for each single-bit
 * first seed word. Reduce, ComputeRank, GetKernelRows and ReduceAndTrim eliminate over these
 * matrices. SeedSolver turns the trimmed matrix and the kernel vectors into a lookup table and an
 * XOR evaluation, so BuildSpanTable must run before Evaluate.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using System.Text.Json;
using System.Windows.Forms.VisualStyles;

namespace SeedSearch {
	/// <summary>
	/// Each row holds 128 columns split across two words. Column c below 64 is bit 63-c of LowBits,
	/// and column c from 64 to 127 is bit 127-c of HighBits, so column 0 is the most significant
	/// bit. Size counts rows only.
	/// </summary>
	public class BitMatrix {
		public int Size;
		public ulong[] LowBits;
		public ulong[] HighBits;
		/// <summary>
		/// Allocates s rows with every bit clear; the second argument is ignored.
		/// </summary>
		private BitMatrix(int s, int _ = 0) {
			LowBits = new ulong[s];
			HighBits = new ulong[s];
			Size = s;
		}
		/// <summary>
		/// Clones both word arrays, so row operations on the copy leave the source unchanged.
		/// </summary>
		public BitMatrix(BitMatrix a) {
			LowBits = (ulong[])a.LowBits.Clone();
			HighBits = (ulong[])a.HighBits.Clone();
			Size = a.Size;
		}


		public static BitMatrix CreateZero(int size) => new(size, 0);

		/// <summary>
		/// Sets bit (i, i) for each i below size, using SetBit's column layout.
		/// </summary>
		public static BitMatrix Identity(int size) {
			BitMatrix ret = CreateZero(size);
			for (int i = 0; i < size; i++) {
				_ = ret.SetBit(i, i, 1);
			}

			return ret;
		}
		/// <summary>
		/// Exchanges whole 128-bit rows and returns this so calls can be chained.
		/// </summary>
		public BitMatrix SwapRows(int r0, int rd) {
			ulong temp = LowBits[rd];
			ulong temp2 = HighBits[rd];
			LowBits[rd] = LowBits[r0];
			LowBits[r0] = temp;
			HighBits[rd] = HighBits[r0];
			HighBits[r0] = temp2;
			return this;
		}
		/// <summary>
		/// Adds row r0 into row rd over GF(2); r0 itself is unchanged.
		/// </summary>
		public BitMatrix XorRowInto(int r0, int rd) {
			LowBits[rd] ^= LowBits[r0];
			HighBits[rd] ^= HighBits[r0];
			return this;
		}
		/// <summary>
		/// Copies a row-by-col block starting at (rowOff, colOff) into the top-left of a new matrix
		/// with row rows; columns past col stay zero.
		/// </summary>
		public static BitMatrix Submatrix(BitMatrix mtx, int rowOff, int colOff, int row, int col) {
			BitMatrix ret = CreateZero(row);
			for (int r = 0; r < row; r++) {
				for (int c = 0; c < col; c++) {
					_ = ret.SetBit(r, c, mtx.GetBit(rowOff + r, colOff + c));
				}
			}
			return ret;
		}
		/// <summary>
		/// Returns one byte per row, 1 where the bit is set. Columns 64 and above are read from
		/// HighBits at bit 127-column, lower ones from LowBits at bit 63-column.
		/// </summary>
		public byte[] GetColumn(int column) {
			byte[] ret = new byte[Size];
			int i = 0;
			if (column >= 64) {
				ulong t = (ulong)1 << 127 - column;
				while (i < Size) {
					if ((HighBits[i] & t) != 0) {
						ret[i] = 1;
					}
					i++;
				}
			} else {
				ulong t = (ulong)1 << 63 - column;
				while (i < Size) {
					if ((LowBits[i] & t) != 0) {
						ret[i] = 1;
					}
					i++;
				}
			}

			return ret;
		}
		/// <summary>
		/// Works through byte copies of whole columns, and the copy of origin is taken before
		/// origin is overwritten.
		/// </summary>
		public BitMatrix SwapColumns(int target, int origin) {
			byte[] ret_t = GetColumn(origin);
			_ = SetColumn(origin, GetColumn(target));
			_ = SetColumn(target, ret_t);
			return this;
		}
		/// <summary>
		/// The target column becomes target XOR origin; origin is left as it was.
		/// </summary>
		public BitMatrix XorColumnInto(int origin, int target) {
			byte[] buff = GetColumn(origin);
			byte[] buff_t = GetColumn(target);
			for (int i = 0; i < Size; i++) {
				buff_t[i] ^= buff[i];
			}
			return SetColumn(target, buff_t);
		}
		/// <summary>
		/// Row-wise XOR; b needs at least a.Size rows, and the result has a's row count.
		/// </summary>
		public static BitMatrix Xor(BitMatrix a, BitMatrix b) {
			BitMatrix ret = new(a);
			for (int i = 0; i < a.Size; i++) {
				ret.HighBits[i] ^= b.HighBits[i];
				ret.LowBits[i] ^= b.LowBits[i];
			}
			return ret;
		}

		/// <summary>
		/// GF(2) product: bit (r, c) is the parity of a's row r ANDed with b's column c over the
		/// first b.Size positions. All 128 output columns are computed, so the cost is a.Size × 128
		/// × b.Size bit reads.
		/// </summary>
		public static BitMatrix Multiply(BitMatrix a, BitMatrix b) {
			BitMatrix ret = CreateZero(a.Size);
			for (int r = 0; r < a.Size; r++) {
				for (int c = 0; c < 128; c++) {
					byte x = 0;
					for (int i = 0; i < b.Size; i++) {
						x ^= (byte)(a.GetBit(r, i) & b.GetBit(i, c));
					}
					_ = ret.SetBit(r, c, x);
				}
			}
			return ret;
		}
		/// <summary>
		/// Prints the row count and the used width, one past the highest set column in any row; a
		/// highest set bit at column 5 gives width 6.
		/// </summary>
		public static void PrintSummary(BitMatrix mtx, string message = "Matrix") {
			int size = mtx.Size;
			int count = 0;
			for (int c = 0; c < size; c++) {
				for (int i = 0; i < 64; i++) {
					ulong m = (ulong)1 << 63 - i;
					if ((mtx.LowBits[c] & m) != 0) {
						if (i >= count) count = i + 1;
					}

				}
				for (int i = 64; i < 128; i++) {
					ulong m = (ulong)1 << 127 - i;
					if ((mtx.HighBits[c] & m) != 0) {
						if (i >= count) count = i + 1;
					}
				}
			}

			Console.WriteLine(string.Format(StringDecoder.avm("{0}:({1}, {2})\n"), message, size, count));
		}
		/// <summary>
		/// Forward elimination on a copy. For each column in turn (64 columns, or Size if that is
		/// larger), the first row at or below gauss with that bit set becomes the pivot. It is
		/// XORed into every later row that has the bit, then swapped up to row gauss. Rows between
		/// gauss and the pivot lack the bit, so clearing later rows is enough. Rows above are not
		/// cleared, so the result is row echelon form, not reduced form.
		/// </summary>
		public EchelonForm Reduce() {
			BitMatrix ret = new(this);
			int gauss = 0;
			List<int> piv = new();
			for (int i = 0; i < System.Math.Max(64, ret.Size); i++) {
				if (i < 64) {
					ulong mask = (ulong)1 << 63 - i;
					for (int r = gauss; r < ret.Size; r++) {
						if ((ret.LowBits[r] & mask) != 0) {
							for (int j = r + 1; j < ret.Size; j++) {
								if ((ret.LowBits[j] & mask) != 0) {
									_ = ret.XorRowInto(r, j);
								}
							}
							_ = ret.SwapRows(r, gauss);

							piv.Add(i);
							gauss++;
							break;
						}
					}
				} else {
					ulong mask = (ulong)1 << 127 - i;
					for (int r = gauss; r < ret.Size; r++) {
						if ((ret.HighBits[r] & mask) != 0) {
							for (int j = r + 1; j < ret.Size; j++) {
								if ((ret.HighBits[j] & mask) != 0) {
									_ = ret.XorRowInto(r, j);
								}
							}
							_ = ret.SwapRows(r, gauss);

							piv.Add(i);
							gauss++;
							break;
						}
					}
				}
			}
			// gauss is the pivot count, and piv lists the pivot columns in increasing order.
			return new(ret, gauss, piv.ToArray());
		}
		/// <summary>
		/// x is the row and y the column; a c of 0 clears the bit and any other value sets it.
		/// </summary>
		public BitMatrix SetBit(int x, int y, byte c) {
			if (y >= 64) {
				y -= 64;
				if (c != 0) {
					ulong r = (ulong)1 << 63 - y;
					HighBits[x] |= r;
				} else {
					ulong l = ~((ulong)1 << 63 - y);
					HighBits[x] &= l;
				}
			} else {
				if (c != 0) {
					ulong r = (ulong)1 << 63 - y;
					LowBits[x] |= r;
				} else {
					ulong l = ~((ulong)1 << 63 - y);
					LowBits[x] &= l;
				}
			}
			return this;
		}
		/// <summary>
		/// Returns 1 or 0 for row x, column y, using SetBit's split at column 64.
		/// </summary>
		public byte GetBit(int x, int y) {
			byte ret = 0;
			if (y >= 64) {
				y -= 64;
				ulong r = (ulong)1 << 63 - y;
				if ((HighBits[x] & r) != 0) {
					ret = 1;
				}
			} else {
				ulong r = (ulong)1 << 63 - y;
				if ((LowBits[x] & r) != 0) {
					ret = 1;
				}
			}

			return ret;
		}
		/// <summary>
		/// v needs at least Size entries; byte i goes to row i.
		/// </summary>
		public BitMatrix SetColumn(int cl, byte[] v) {
			for (int i = 0; i < Size; i++) {
				_ = SetBit(i, cl, v[i]);
			}
			return this;
		}
		/// <summary>
		/// Turns a layout string into a 0/1 vector of output bits for a generator seeded with
		/// (r_init, salt_init). A leading 'E' selects the shorter encoding. The rest is read one
		/// character per generator step, and the generator advances after every character,
		/// including 'x' and 'v', which emit nothing.
		/// </summary>
		public static byte[] BuildBitVector(string seed_format, int[]? toBase, ulong r_init, ulong salt_init) {
			bool e = false;
			if (seed_format[0] == 'E') {
				e = true;
				seed_format = seed_format.Substring(1, seed_format.Length - 1);
			}

			int size = 0;
			List<int> size_list = new();
			char[] seed_char = seed_format.ToCharArray();
			// Widths: 'x' and 'v' emit nothing (-1), 'c' emits one bit (-2), and 'f' counts as 5.
			// Any other character must be a digit, or Convert.ToInt32 throws FormatException.
			// Width n gives 2n bits, or 2n-1 in E mode, less toBase[i] when toBase is given. For
			// example, "34" gives 6+8 = 14 bits and "E3c" gives 5+1 = 6.
			for (int i = 0; i < seed_char.Length; i++) {
				size_list.Add(seed_char[i] switch {
					'x' or 'v' => -1,
					'c' => -2,
					'f' => 5,
					_ => System.Convert.ToInt32(seed_char[i].ToString())
				});
				if (size_list[i] == -2) {
					size++;
				} else if (size_list[i] != -1) {
					if (e) {
						size += size_list[i] * 2 - 1;
						// toBase is indexed by character position after the 'E' is removed, so it
						// needs an entry for every remaining character.
						if (toBase != null) {
							size -= toBase[i];
						}
					} else {
						size += size_list[i] * 2;
					}
				}
			}
			byte[] ret = new byte[size];

			Generator128 pad = new(r_init, salt_init);
			int size_temp = 0;

			for (int i = 0; i < seed_char.Length; i++) {
				if (size_list[i] == -2) {
					// A 'c' character emits only the low bit of the sum of the two state words.
					WriteBits(pad.State[0] + pad.State[1], ret, size_temp, 1);
					size_temp++;
				} else if (size_list[i] != -1) {
					if (e) {
						if (toBase != null) {
							// With t = toBase[i], each word is shifted right by t and its low
							// n-1-t bits are written. Then come bit n-1 of the XOR of the words
							// and the low t bits of that XOR, for 2n-1-t bits in all. For example,
							// n=4 and t=1 give 2+2+1+1 = 6 bits.
							WriteBits(pad.State[0] >> toBase[i], ret, size_temp, size_list[i] - 1 - toBase[i]);
							WriteBits(pad.State[1] >> toBase[i], ret, size_temp + size_list[i] - 1 - toBase[i], size_list[i] - 1 - toBase[i]);
							ulong sign = (pad.State[0] ^ pad.State[1]) >> size_list[i] - 1;
							WriteBits(sign, ret, size_temp + size_list[i] * 2 - 2 - toBase[i] * 2, 1);
							WriteBits(pad.State[0] ^ pad.State[1], ret, size_temp + size_list[i] * 2 - 2 - toBase[i] * 2 + 1, toBase[i]);
							size_temp += size_list[i] * 2 - 1 - toBase[i];
						} else {
							// Writes the low n-1 bits of each word, then bit n-1 of their XOR, for
							// 2n-1 bits.
							WriteBits(pad.State[0], ret, size_temp, size_list[i] - 1);
							WriteBits(pad.State[1], ret, size_temp + size_list[i] - 1, size_list[i] - 1);
							ulong sign = (pad.State[0] ^ pad.State[1]) >> size_list[i] - 1;
							WriteBits(sign, ret, size_temp + size_list[i] * 2 - 2, 1);
							size_temp += size_list[i] * 2 - 1;
						}
					} else {
						// Plain mode writes the low n bits of the first word, then the low n bits
						// of the second.
						WriteBits(pad.State[0], ret, size_temp, size_list[i]);
						WriteBits(pad.State[1], ret, size_temp + size_list[i], size_list[i]);

						size_temp += size_list[i] * 2;
					}
				}

				// Advances after reading, so character i sees the state after i steps.
				_ = pad.Next();
			}
			return ret;
		}
		
		/// <summary>
		/// Builds two vectors from one layout, sized as in plain mode. A leading 'E' is not
		/// stripped here, so it reaches Convert.ToInt32 and throws.
		/// </summary>
		public static byte[][] BuildBitPairs(string seed_format, ulong r_init, ulong salt_init) {
			int size = 0;
			List<int> size_list = new();
			char[] seed_char = seed_format.ToCharArray();
			for (int i = 0; i < seed_char.Length; i++) {
				size_list.Add(seed_char[i] switch {
					'x' or 'v' => -1,
					'c' => -2,
					'f' => 5,
					_ => System.Convert.ToInt32(seed_char[i].ToString())
				});
				if (size_list[i] == -2) {
					size++;
				} else if (size_list[i] != -1) {
					size += size_list[i] * 2;
				}
			}
			byte[][] ret = new byte[2][];
			ret[0] = new byte[size];
			ret[1] = new byte[size];
			Generator128 pad = new(r_init, salt_init);
			int size_temp = 0;
			for (int i = 0; i < seed_char.Length; i++) {
				if (size_list[i] == -2) {
					WriteBits(pad.State[0] + pad.State[1], ret[0], size_temp, 1);
					size_temp++;
				} else if (size_list[i] != -1) {
					// Only the low n-1 bits of each word are written while the offset moves by 2n,
					// so ret[0] keeps a zero at the end of each n-bit slot.
					WriteBits(pad.State[0], ret[0], size_temp, size_list[i] - 1);
					WriteBits(pad.State[1], ret[0], size_temp + size_list[i], size_list[i] - 1);
					size_temp += size_list[i] * 2;
				}

				_ = pad.Next();
			}

			// Restarts the generator from the same seeds so each character sees the same state
			// words as in the first pass. This pass records bit n-1 of each word into ret[1].
			pad = new(r_init, salt_init);
			size_temp = 0;

			for (int i = 0; i < seed_char.Length; i++) {
				if (size_list[i] != -2 && size_list[i] != -1) {
					WriteBits(pad.State[0] >> size_list[i] - 1, ret[1], size_temp, 1);
					WriteBits(pad.State[1] >> size_list[i] - 1, ret[1], size_temp + size_list[i], 1);
					size_temp += 2;
				}
				_ = pad.Next();
			}


			return ret;
		}
		/// <summary>
		/// Returns the length BuildBitVector would produce for this layout and need, without
		/// running the generator.
		/// </summary>
		public static int CountVariables(string seed_format, int[]? need) {
			bool e = false;
			if (seed_format[0] == 'E') {
				e = true;
				seed_format = seed_format.Substring(1, seed_format.Length - 1);
			}

			int size = 0;
			char[] seed = seed_format.ToCharArray();
			List<int> size_list = new();
			for (int i = 0; i < seed.Length; i++) {
				size_list.Add(seed[i] switch {
					'x' or 'v' => -1,
					'c' => -2,
					'f' => 5,
					_ => System.Convert.ToInt32(seed[i].ToString())
				});

				if (size_list[i] == -2) {
					size++;
				} else if (size_list[i] != -1) {
					if (e) {
						size += size_list[i] * 2 - 1;
						if (need != null) {
							size -= need[i];
						}
					} else {
						size += size_list[i] * 2;
					}
				}
			}
			return size;
		}
		/// <summary>
		/// Sums the digit widths, with 'f' as 5, and ignores 'c', 'x' and 'v'; for example, "E3f"
		/// gives 8.
		/// </summary>
		public static int CountFixedBits(string seed_format, int[]? need) {
			bool e = false;
			if (seed_format[0] == 'E') {
				e = true;
				seed_format = seed_format.Substring(1, seed_format.Length - 1);
			}

			int size = 0;
			char[] seed = seed_format.ToCharArray();
			List<int> size_list = new();
			for (int i = 0; i < seed.Length; i++) {
				size_list.Add(seed[i] switch {
					'x' or 'v' => -1,
					'c' => -2,
					'f' => 5,
					_ => System.Convert.ToInt32(seed[i].ToString())
				});

				if (size_list[i] >= 0) {
					size += size_list[i];
				}
			}
			return size;
		}
		/// <summary>
		/// Reduce first gives row echelon form. Then each row's first remaining set column,
		/// searched from the current count onward, is cleared from the rest of that row by column
		/// XORs and swapped into position ret. The number of rows that find such a column is
		/// returned as the rank.
		/// </summary>
		public static int ComputeRank(string seed_format, int[]? need) {
			BitMatrix mtx = BuildMatrix(seed_format, need);
			EchelonForm mtxAr = mtx.Reduce();
			BitMatrix ret_mtx = Identity(128);
			int ret = 0;
			for (int r = 0; r < mtxAr.Size; r++) {
				for (int i = ret; i < System.Math.Max(64, mtxAr.Size); i++) {
					if (i >= 64) {
						ulong mask = (ulong)1 << 127 - i;
						if ((mtxAr.HighBits[r] & mask) == 0) {
							continue;
						}

						for (int j = i + 1; j < System.Math.Max(64, mtxAr.Size); j++) {
							ulong mask_j = (ulong)1 << 127 - j;
							if ((mtxAr.HighBits[r] & mask_j) != 0) {
								_ = mtxAr.XorColumnInto(i, j);
								_ = ret_mtx.XorRowInto(i, j);
							}
						}
						_ = mtxAr.SwapColumns(i, ret);
						_ = ret_mtx.SwapRows(i, ret);
						ret++;
						break;
					} else {
						ulong mask = (ulong)1 << 63 - i;
						if ((mtxAr.LowBits[r] & mask) != 0) {
							for (int j = i + 1; j < System.Math.Max(64, mtxAr.Size); j++) {
								if (j >= 64) {
									ulong mask_j = (ulong)1 << 127 - j;
									if ((mtxAr.HighBits[r] & mask_j) != 0) {
										_ = mtxAr.XorColumnInto(i, j);
										_ = ret_mtx.XorRowInto(i, j);
									}
								} else {
									ulong mask_j = (ulong)1 << 63 - j;
									if ((mtxAr.LowBits[r] & mask_j) != 0) {
										_ = mtxAr.XorColumnInto(i, j);
										_ = ret_mtx.XorRowInto(i, j);
									}
								}

							}
							_ = mtxAr.SwapColumns(i, ret);
							_ = ret_mtx.SwapRows(i, ret);
							ret++;
							break;
						}
					}

				}
			}

			return ret;
		}
		/// <summary>
		/// Output bit count plus 128 minus twice the rank; 50 output bits with rank 60 give 50 + 8
		/// = 58.
		/// </summary>
		public static int ComputeFreeBits(string seed_format, int[]? need) {
			int pivot = ComputeRank(seed_format, need);
			int size = CountVariables(seed_format, need);
			int fix = 128 - pivot * 2;
			return size + fix;
		}
		/// <summary>
		/// True when the matrix has more rows than its rank. The rank cannot exceed the row count,
		/// so != acts as &lt;.
		/// </summary>
		public static bool IsRankDeficient(string seed_format, int[]? need) {
			BitMatrix mtx = BuildMatrix(seed_format, need);
			int pivot = ComputeRank(seed_format, need);
			return mtx.Size != pivot;
		}
		/// <summary>
		/// Greedy search for a layout with fewer free bits. Each edited copy of the layout is kept
		/// only if its ComputeFreeBits value is strictly below the current one. The first kept copy
		/// is expanded recursively. When no copy is kept, the current layout is returned with 'v'
		/// turned into 'x'.
		/// </summary>
		public static string ExpandCandidates(string seed_format, int[]? need = null) {
			bool e = false;
			if (seed_format[0] == 'E') {
				e = true;
			}
			int size = ComputeFreeBits(seed_format, need);
			List<string> lst = new() { seed_format };
			// Finds the first position of the largest width, with 'c' counting as 1 and 'x', 'v'
			// and 'f' skipped; the walk below starts there.
			int max = 0;
			int maxRange = e ? 1 : 0;
			for (int i = e ? 1 : 0; i < seed_format.Length; i++) {
				if (seed_format[i] != 'v' && seed_format[i] != 'x' && seed_format[i] != 'f') {
					int temp;
					if (seed_format[i] != 'c') {
						char temp_c = seed_format[i];
						temp = System.Convert.ToInt32(temp_c.ToString());
					} else {
						temp = 1;
					}

					if (temp > max) {
						max = temp;
						maxRange = i;
					}
				}

			}
			// Walks from maxRange. When maxRange is 0, each index is visited once. Otherwise the
			// index wraps modulo the length and the walk stops before maxRange-1; for length 5 and
			// maxRange 2 it visits 2, 3, 4 and 0.
			for (int i = maxRange; i != (maxRange == 0 ? seed_format.Length : maxRange - 1); i = maxRange == 0 ? i + 1 : (i + 1) % seed_format.Length) {
				// Each branch compares the character with a decoded one-character string and
				// builds at most one or two edited copies as candidates.
				char now = seed_format[i];
				if (now.ToString() == StringDecoder.avm("b")) {
					char[] CArray = seed_format.ToCharArray();
					// This candidate replaces the character with 'x'.
					CArray[i] = 'x';
					string numberX_str = string.Join(StringDecoder.avm(""), CArray);
					if (size > ComputeFreeBits(numberX_str, need)) {
						lst.Add(numberX_str);
					}
				} else if (now.ToString() == StringDecoder.avm("3")) {
					char[] CArray = seed_format.ToCharArray();
					CArray[i] = 'c';
					string n_c_str = string.Join(StringDecoder.avm(""), CArray);
					if (size > ComputeFreeBits(n_c_str, need)) {
						lst.Add(n_c_str);
					}
				} else if (now.ToString() == StringDecoder.avm("w")) {
					// Finds the end of the run of matching characters from i, moves the character
					// after the run to i, and puts 'x' where that character was. The run must end
					// before the string does, or indexing throws IndexOutOfRangeException.
					int j = i;
					while (seed_format[j].ToString() == StringDecoder.avm("w")) j++;
					char[] CArray = seed_format.ToCharArray();
					CArray[i] = CArray[j];
					CArray[j] = 'x';
					string move_str = string.Join(StringDecoder.avm(""), CArray);
					if (size > ComputeFreeBits(move_str, need)) {
						lst.Add(move_str);
					}

				} else if (now.ToString() != StringDecoder.avm("y") && now.ToString() != StringDecoder.avm("D")) {
					char[] CArray = seed_format.ToCharArray();
					// Lowers the character code by one, for example '4' to '3'.
					CArray[i] -= (char)1;
					string number_re_str = string.Join(StringDecoder.avm(""), CArray);
					if (size > ComputeFreeBits(number_re_str, need)) {
						lst.Add(number_re_str);
					}
					// When the lowered character matches the decoded value, the original character
					// replaced by 'c' is also tried.
					if (CArray[i].ToString()== StringDecoder.avm("0")) {
						CArray = seed_format.ToCharArray();
						CArray[i] = 'c';
						number_re_str = string.Join(StringDecoder.avm(""), CArray);
						if (size > ComputeFreeBits(number_re_str, need)) {
							lst.Add(number_re_str);
						}
					}
				}
			}

			// lst[0] is the input, so lst[1] is the first improving candidate in visit order; each
			// recursion level starts from strictly fewer free bits.
			return ReplaceVariableMarks(lst.Count == 1 ? lst[0] : ExpandCandidates(lst[1], need));
		}
		private static string ReplaceVariableMarks(string s) {
			char[] cArray = s.ToCharArray();
			for (int i = 0; i < cArray.Length; i++) {
				if (cArray[i] == 'v') {
					cArray[i] = 'x';
				}
			}
			return string.Join(StringDecoder.avm(""), cArray);
		}
		/// <summary>
		/// After Reduce, column eliminations clear each row down to its pivot, while dst, a 64×64
		/// identity, gets the matching row operations and swaps. The rows of dst from gauss to 63
		/// then select input columns whose XOR is zero. They are returned as 64-bit words in the
		/// column bit order, forming a null-space basis.
		/// </summary>
		public List<ulong> GetKernelRows() {
			EchelonForm src = Reduce();
			BitMatrix dst = Identity(64);
			int gauss = 0;
			for (int i = 0; i < src.Size; i++) {
				for (int j = gauss; j < System.Math.Max(64, src.Size); j++) {
					if (j >= 64) {
						ulong m = (ulong)(1) << 127 - j;
						if ((src.HighBits[i] & m) == 0) {
							continue;
						}

						for (int d = j + 1; d < System.Math.Max(64, src.Size); d++) {
							ulong tmask = (ulong)1 << 127 - d;
							if ((src.HighBits[i] & tmask) != 0) {
								_ = src.XorColumnInto(j, d);
								_ = dst.XorRowInto(j, d);
							}
						}
						_ = src.SwapColumns(j, gauss);
						_ = dst.SwapRows(j, gauss);
						gauss++;
						break;
					} else {
						ulong m = (ulong)(1) << 63 - j;
						if ((src.LowBits[i] & m) != 0) {

							for (int d = j + 1; d < System.Math.Max(64, src.Size); d++) {
								if (d >= 64) {
									ulong tmask = (ulong)1 << 127 - d;
									if ((src.HighBits[i] & tmask) != 0) {
										_ = src.XorColumnInto(j, d);
										_ = dst.XorRowInto(j, d);
									}
								} else {
									ulong tmask = (ulong)1 << 63 - d;
									if ((src.LowBits[i] & tmask) != 0) {
										_ = src.XorColumnInto(j, d);
										_ = dst.XorRowInto(j, d);
									}
								}
							}
							_ = src.SwapColumns(j, gauss);
							_ = dst.SwapRows(j, gauss);
							gauss++;
							break;
						}
					}
				}
			}

			List<ulong> ret = new();
			for (int i = gauss; i < 64; i++) {
				ret.Add(dst.LowBits[i]);
			}

			return ret;
		}
		/// <summary>
		/// Probes the layout with 64 seeds, each with only bit 63-c of the first word set and the
		/// second word zero. Column c therefore holds the output vector for that single bit, and
		/// the row count is CountVariables.
		/// </summary>
		public static BitMatrix BuildMatrix(string seed_format, int[]? need) {
			int size = CountVariables(seed_format, need);
			BitMatrix mtx = CreateZero(size);
			for (int c = 0; c < 64; c++) {
				ulong mask = (ulong)1 << 63 - c;
				byte[] pad = BuildBitVector(seed_format, need, mask, 0);
				_ = mtx.SetColumn(c, pad);
			}
			return mtx;
		}
		/// <summary>
		/// Gauss-Jordan elimination on the low words of mtx, padded to at least 64 rows, that
		/// clears each pivot column from every other row. _mtx starts as identity, and every row
		/// XOR or swap on ret is paired with a column XOR or swap on _mtx with the same indices.
		/// The first mtx.Size rows of _mtx are returned, masked to columns 0 through the last
		/// pivot. piv must not be empty: an all-zero matrix leaves it empty, and reading its last
		/// entry throws.
		/// </summary>
		public static BitMatrix ReduceAndTrim(BitMatrix mtx) {
			BitMatrix ret = CreateZero(System.Math.Max(64, mtx.Size));
			// Only LowBits are copied; BuildMatrix fills only columns 0 to 63, which all lie
			// there.
			for (int i = 0; i < mtx.Size; i++) {
				ret.LowBits[i] = mtx.LowBits[i];
			}
			BitMatrix _mtx = Identity(System.Math.Max(64, mtx.Size));
			int gauss = 0;
			List<int> piv = new();
			for (int i = 0; i < System.Math.Max(64, ret.Size); i++) {
				if (i >= 64) {
					ulong mask = (ulong)1 << 127 - i;
					for (int r = gauss; r < ret.Size; r++) {
						if ((ret.HighBits[r] & mask) != 0) {
							for (int j = 0; j < ret.Size; j++) {
								if (j != r && (ret.HighBits[j] & mask) != 0) {
									_ = ret.XorRowInto(r, j);
									_ = _mtx.XorColumnInto(r, j);
								}
							}
							_ = ret.SwapRows(r, gauss);
							_ = _mtx.SwapColumns(r, gauss);

							piv.Add(i);
							gauss++;
							break;
						}
					}
				} else {
					ulong mask = (ulong)1 << 63 - i;
					for (int r = gauss; r < ret.Size; r++) {
						if ((ret.LowBits[r] & mask) != 0) {
							for (int j = 0; j < ret.Size; j++) {
								if (j != r && (ret.LowBits[j] & mask) != 0) {
									_ = ret.XorRowInto(r, j);
									_ = _mtx.XorColumnInto(r, j);
								}
							}
							_ = ret.SwapRows(r, gauss);
							_ = _mtx.SwapColumns(r, gauss);

							piv.Add(i);
							gauss++;
							break;
						}
					}
				}
			}
			// Moves pivot row i to row piv[i], from the last pivot down. Since i < piv[i] <
			// piv[i+1], later swaps never touch rows already placed.
			for (int i = piv.Count - 1; i >= 0; i--) {
				_ = ret.SwapRows(i, piv[i]);
				_ = _mtx.SwapColumns(i, piv[i]);
			}
			int b = piv[piv.Count - 1];
			// fL keeps the top b+1 bits, that is columns 0 through b; b = 10 shifts by 53 and
			// keeps 11 columns.
			ulong fL = ulong.MaxValue << 63 - b;
			ulong sL = ulong.MaxValue << 127 - b;
			BitMatrix final = CreateZero(mtx.Size);
			for (int i = 0; i < final.Size; i++) {
				final.LowBits[i] = _mtx.LowBits[i] & fL;
				final.HighBits[i] = _mtx.HighBits[i] & sL;
			}
			return final;
		}
		public static BitMatrix BuildReducedMatrix(string seed_format, int[]? need) {
			return ReduceAndTrim(BuildMatrix(seed_format, need));
		}


		/// <summary>
		/// Writes the low size bits of input into output from size_temp on, most significant first.
		/// Input 5 with size 3 writes 1, 0, 1, and size 0 writes nothing.
		/// </summary>
		public static void WriteBits(ulong input, byte[] output, int size_temp, int size) {
			for (int i = 0; i < size; i++) {
				ulong m = (ulong)1 << size - 1 - i;
				if ((input & m) != 0) {
					output[size_temp + i] = 1;
				} else {
					output[size_temp + i] = 0;
				}
			}
		}
		public static ulong RotateLeft(ulong input, int n) {
			return (input << n) | (input >> (64 - n));
		}
		/// <summary>
		/// Result of Reduce: the echelon rows plus Rank (the pivot count), PivotColumns in
		/// increasing order, and LastPivot, which is 0 when there are no pivots.
		/// </summary>
		public class EchelonForm : BitMatrix {
			public int LastPivot;
			public int[] PivotColumns;
			public int Rank;
			public EchelonForm(BitMatrix mtx, int gauss, int[] piv) : base(mtx) {
				Rank = gauss;
				PivotColumns = piv;
				LastPivot = piv.Length == 0 ? 0 : piv[piv.Length - 1];
			}
		}
	}
	/// <summary>
	/// Two-word generator whose public State array BitMatrix reads directly between calls. Next
	/// returns the sum of the words, then applies the xoroshiro128 step of rotate 24, shift 16 and
	/// rotate 37.
	/// </summary>
	public class Generator128 {
		public long CallCount = 0;
		public ulong[] State = new ulong[2];
		public Generator128(ulong r_init, ulong salt_init) {
			State[0] = r_init;
			State[1] = salt_init;
		}
		/// <summary>
		/// k must lie between 1 and 63; Next uses 24 and 37.
		/// </summary>
		private static ulong Rotl(ulong x, int k) {
			return (x << k) | (x >> (64 - k));
		}
		public ulong Next() {
			ulong result_starstar, s0, s1;
			s0 = this.State[0];
			s1 = this.State[1];

			result_starstar = s0 + s1;
			s1 ^= s0;
			this.State[0] = Rotl(s0, 24) ^ s1 ^ (s1 << 16);
			this.State[1] = Rotl(s1, 37);
			this.CallCount++;
			return result_starstar;
		}
		/// <summary>
		/// Passed as the second seed word by SeedSolver.Evaluate.
		/// </summary>
		public const ulong Multiplier = 9413281287807789659;
		/// <summary>
		/// Rejection sampling: masks to just under the next power of two at or above range and
		/// redraws until the value is below range. Range 10 gives mask 15, so 10 to 15 are redrawn.
		/// The default uint.MaxValue gives mask 2^32-1 and redraws only uint.MaxValue itself. Range
		/// 0 gives mask ulong.MaxValue, and since no value is below 0 the loop never exits.
		/// </summary>
		public ulong NextBounded(ulong range = uint.MaxValue) {
			ulong mask = NextPowerOfTwo(range) - 1;
			ulong ret;
			do {
				ret = this.Next() & mask;
			} while (ret >= range);
			return ret;
		}
		/// <summary>
		/// Smallest power of two not below x: the highest set bit of x-1 is smeared into all lower
		/// bits, then 1 is added. For example, 10 becomes 9, then 15, then 16, and 16 stays 16.
		/// Inputs of 0 or above 2^63 wrap to 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static ulong NextPowerOfTwo(ulong x) {
			x--;
			x |= x >> 1;
			x |= x >> 2;
			x |= x >> 4;
			x |= x >> 8;
			x |= x >> 16;
			x |= x >> 32;
			x++;
			return x;
		}
	}

	/// <summary>
	/// BasisMatrix is null until BuildSpanTable sets it, so Evaluate needs BuildSpanTable to run
	/// first.
	/// </summary>
	public class SeedSolver {
		public BitMatrix BasisMatrix;
		/// <summary>
		/// Lists every XOR combination of the kernel vectors: entry i XORs the vectors whose index
		/// bits are set in i, so vectors a and b give [0, a, b, a^b]. The table has 2^n entries, so
		/// n must stay below 31 for 1 &lt;&lt; n to fit an int.
		/// </summary>
		public ulong[] BuildSpanTable(string seed_format, int[]? need) {
			BasisMatrix = BitMatrix.BuildReducedMatrix(seed_format, need);
			BitMatrix matrix = BitMatrix.BuildMatrix(seed_format, need);
			List<ulong> x = matrix.GetKernelRows();

			int n = x.Count;
			int m = 1 << n;

			List<ulong> result = new(m);

			for (ulong i = 0; i < (ulong)m; i++) {
				ulong val = 0;

				for (int j = 0; j < n; j++) {
					if ((i & ((ulong)1 << j)) != 0) {
						val ^= x[j];
					}
				}

				result.Add(val);
			}
			return result.ToArray();
		}
		/// <summary>
		/// Builds the output vector for seed (0, Multiplier) and XORs together the BasisMatrix rows
		/// wherever the vector holds a 1. The vector length equals BasisMatrix's row count because
		/// both come from the same layout and need.
		/// </summary>
		public ulong Evaluate(string seed_format, int[]? need) {
			byte[] shotData = BitMatrix.BuildBitVector(seed_format, need, 0, Generator128.Multiplier);
			ulong shotResult = 0;
			for (int i = 0; i < shotData.Length; i++) {
				if (shotData[i] != 0) {
					shotResult ^= BasisMatrix.LowBits[i];
				}
			}
			return shotResult;
		}
	}
}
