/*
 * Connects the in-memory command buffer DisplayCommandArray with the form's controls.
 * FindDisplayCommandItem is the one lookup the other methods use: it scans the buffer for the
 * entry whose PrefixID equals a command ID. The save helpers use it to append bytes to a caller's
 * save buffer. That is either a stored command line or a packed RGB line built from the three
 * channel commands of a combined color. The Update methods copy buffer values back into text
 * boxes, combos and radios, and UpdateAllDisplayControls runs them all with immediate
 * configuration held off. The utility methods enable controls from serial-port and editor state
 * and reset the application to its starting state.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;
using System.Text;
using MessagingToolkit.QRCode.Codec;

namespace GraphicDisplay_SetupTool
{
	/// <summary>
	///    Graphic Display Setup Tool - Configuration Application for Graphic Displays.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region "Display Command Items"

		/// <summary>
		///  檢索實際緩衝區內的指令項目
		/// </summary>
		/// <param name="ByEnumItem">按列表編號檢索</param>
		/// <param name="ItemIndex">傳回陣列內對應的索引</param>
		/// <param name="ItemIntegerValue">傳回索引指標的設定值</param>
		/// <returns>True - 檢索到指定指令的腳位。 False - 檢索不到指定指令的腳位。</returns>
		private bool FindDisplayCommandItem(EnumDisplayCommand ByEnumItem, ref int ItemIndex, ref int ItemIntegerValue)
		{
			// Only the integer result is wanted, so the string output goes into this local and is
			// dropped.
			String tempString = String.Empty;
			return FindDisplayCommandItem((int)ByEnumItem, ref ItemIndex, ref ItemIntegerValue, ref tempString);
		}

		/// <summary>
		///  檢索實際緩衝區內的指令項目
		/// </summary>
		/// <param name="ByEnumItem">按列表編號檢索</param>
		/// <param name="ItemIndex">傳回陣列內對應的索引</param>
		/// <param name="ItemStringValue">傳回索引指標的設定值</param>
		/// <returns>True - 檢索到指定指令的腳位。 False - 檢索不到指定指令的腳位。</returns>
		private bool FindDisplayCommandItem(EnumDisplayCommand ByEnumItem, ref int ItemIndex, ref String ItemStringValue)
		{
			// Only the string result is wanted, so the integer output goes into this local and is
			// dropped.
			int tempValue = 0;
			return FindDisplayCommandItem((int)ByEnumItem, ref ItemIndex, ref tempValue, ref ItemStringValue);
		}

		/// <summary>
		///  檢索實際緩衝區內的指令項目 ( 原型函數 )
		///         傳回指令陣列內對應的索引值與設定值。
		///         當函數傳回 True 時可依據索引值存取 DisplayCommandArray 陣列擷取設定值。
		/// </summary>
		/// <param name="ByEnumID">指定項目，應當依據 EnumDisplayCommand 列舉來指定</param>
		/// <param name="ItemIndex">欲檢索的項目，傳回 DisplayCommandArray 陣列內對應的索引值</param>
		/// <param name="ItemIntegerValue">傳回 DisplayCommandArray 索引指標的設定值</param>
		/// <param name="ItemStringValue">傳回 DisplayCommandArray 索引指標的字串設定值</param>
		/// <returns>True - 檢索到指定指令的腳位。 False - 檢索不到指定指令的腳位。</returns>
		private bool FindDisplayCommandItem(int ByEnumID, ref int ItemIndex, ref int ItemIntegerValue, ref String ItemStringValue)
		{
			// A null buffer, or an ID outside 0 to DISPLAY_COMMAND_MAX_ITEM-1, returns false and
			// never writes the ref outputs, so callers keep whatever values they passed in.
			if (DisplayCommandArray == null)
			{
				return false;
			}
			if ((ByEnumID < 0) || (ByEnumID >= DISPLAY_COMMAND_MAX_ITEM))
			{
				return false;
			}
			// The ID is matched against each entry's PrefixID, not used as an index, so entries
			// may sit in any order. The array must hold at least DISPLAY_COMMAND_MAX_ITEM
			// elements. The first matching entry wins, and a later entry with the same PrefixID is
			// never reached.
			for (int ArrayIndex = 0; ArrayIndex < DISPLAY_COMMAND_MAX_ITEM; ArrayIndex ++)
			{
				// 指令緩衝區內如果有與列舉編號相同的項目時，將索引及設定值傳回。
				if (DisplayCommandArray[ArrayIndex].PrefixID == ByEnumID)
				{
					ItemIndex = ArrayIndex;
					ItemIntegerValue = DisplayCommandArray[ArrayIndex].integerValue;
					ItemStringValue = DisplayCommandArray[ArrayIndex].stringValue;
					return true;
				}
			} // 回圈走訪陣列元素
			// 找不到設定值時傳回 False.
			return false;
		}

		/// <summary>
		///  將設定指令加到緩衝區字串的末端
		/// </summary>
		/// <param name="AddItem">要加入的列表項目</param>
		/// <param name="SaveBuffer">過程變數 - 將設定項目的字串加入傳入的緩衝區。</param>
		/// <param name="BufferLength">過程變數 - 傳回緩衝區的長度。</param>
		/// <returns>True - 設定項目的字串已經加入緩衝區。 False - 字串未加入緩衝區。</returns>
		private bool AddCommandItemToSaveBuffer(EnumDisplayCommand AddItem, ref Byte[] SaveBuffer, ref int BufferLength)
		{
			// The overload requires an integer output, but only the index is used here, to reach
			// the entry's LineString.
			int AddItemIndex = 0, AddItemValue = 0;
			// 在緩衝區陣列中檢索指定項目的索引。
			if (!FindDisplayCommandItem(AddItem, ref AddItemIndex, ref AddItemValue))
			{
				return false;
			}
			// 檢索是否存在已經啟用的相關指令
			if ((DisplayCommandArray[AddItemIndex].InUsed == false) || (DisplayCommandArray[AddItemIndex].LineString == String.Empty))
			{
				// An entry not marked InUsed, or one with an empty LineString, adds nothing and
				// leaves SaveBuffer and BufferLength unchanged.
				return false;
			}
			// Convert to Displayed Command
			Byte [] AddCommandLineBuffer = UnicodeStringToByteArray(DisplayCommandArray[AddItemIndex].LineString, false);
			// 將字元陣列加到緩衝區末端
			Array.Copy(AddCommandLineBuffer, 0, SaveBuffer, BufferLength, AddCommandLineBuffer.Length);
			// BufferLength moves forward by the bytes just copied, so repeated calls place entries
			// back to back. The caller must size SaveBuffer for every append, because Array.Copy
			// throws rather than growing the array.
			BufferLength += AddCommandLineBuffer.Length;
			return true;
		}

		/// <summary>
		///  將設定指令加到緩衝區字串的末端
		/// </summary>
		/// <param name="AddItem">要加入的列表項目</param>
		/// <param name="SaveBuffer">過程變數 - 將設定項目的字串加入傳入的緩衝區。</param>
		/// <param name="BufferLength">過程變數 - 傳回緩衝區的長度。</param>
		/// <returns>True - 設定項目的字串已經加入緩衝區。 False - 字串未加入緩衝區。</returns>
		private bool AddCommandItemToSaveBuffer(EnumMixedColorCommand AddItem, ref Byte[] SaveBuffer, ref int BufferLength)
		{
			// All three channel commands must resolve and be found in the buffer; any failure
			// returns false before a byte is appended. Only the values are used afterwards, not
			// the indexes.
			int Color_R_Index = 0, Color_R_Value = 0;
			int Color_G_Index = 0, Color_G_Value = 0;
			int Color_B_Index = 0, Color_B_Value = 0;
			EnumDisplayCommand Color_R = EnumDisplayCommand.NONE;
			EnumDisplayCommand Color_G = EnumDisplayCommand.NONE;
			EnumDisplayCommand Color_B = EnumDisplayCommand.NONE;
			// 在緩衝區陣列中檢索指定項目的索引。
			if (!SearchMixedColorEnumToDisplayEnums(AddItem, out Color_R, out Color_G, out Color_B))
			{
				return false;
			}
			if (!FindDisplayCommandItem(Color_R, ref Color_R_Index, ref Color_R_Value))
			{
				return false;
			}
			if (!FindDisplayCommandItem(Color_G, ref Color_G_Index, ref Color_G_Value))
			{
				return false;
			}
			if (!FindDisplayCommandItem(Color_B, ref Color_B_Index, ref Color_B_Value))
			{
				return false;
			}
			
			// The line key is the enum member's name, for example "BG_COLOR = ", so renaming an
			// EnumMixedColorCommand member changes the text that is written.
			String Temp_String = AddItem.ToString() + " = ";
			// Each channel must lie in 0 to COLOR_DEEP_UNAVAILABLE-1. If any one channel falls
			// outside, the whole color is written as MIXED_COLOR_UNUSED in seven hex digits
			// instead of a six-digit packed value.
			if ((Color_R_Value < 0) || (Color_R_Value >= COLOR_DEEP_UNAVAILABLE) || (Color_G_Value < 0) || (Color_G_Value >= COLOR_DEEP_UNAVAILABLE) || (Color_B_Value < 0) || (Color_B_Value >= COLOR_DEEP_UNAVAILABLE))
			{
				Temp_String += MIXED_COLOR_UNUSED.ToString("X7") + "\r\n";
			}
			else
			{
				// Channels are packed as 0xRRGGBB. For R=255, G=128, B=0 this gives
				// (255<<16)+(128<<8)+0 = 0xFF8000, written as "FF8000" and then CR LF. The mask
				// keeps the result within 24 bits.
				UInt32 MixedColorResult = (UInt32)(((Color_R_Value << 16) + (Color_G_Value << 8) + Color_B_Value) & 0xFFFFFF);
				Temp_String += MixedColorResult.ToString("X6") + "\r\n";
			}

			// Convert to Displayed Command
			Byte [] AddCommandLineBuffer = UnicodeStringToByteArray(Temp_String, false);
			// 將字元陣列加到緩衝區末端
			Array.Copy(AddCommandLineBuffer, 0, SaveBuffer, BufferLength, AddCommandLineBuffer.Length);
			// The append rule matches the single-command overload: the caller sizes SaveBuffer,
			// and BufferLength grows by the number of bytes copied.
			BufferLength += AddCommandLineBuffer.Length;
			return true;
		}

		/// <summary>
		///  尋找混合顏色列舉的相關三原色
		/// </summary>
		/// <param name="MixedColor">要尋找的組合顏色</param>
		/// <param name="Color_R">輸出 - 紅色</param>
		/// <param name="Color_G">輸出 - 綠色</param>
		/// <param name="Color_B">輸出 - 藍色</param>
		/// <returns>True - 能夠檢索的到組合顏色 False-無法檢索到組合顏色</returns>
		private bool SearchMixedColorEnumToDisplayEnums(EnumMixedColorCommand MixedColor, out EnumDisplayCommand Color_R, out EnumDisplayCommand Color_G, out EnumDisplayCommand Color_B)
		{
			// Every path must assign all three out parameters. The per-line cases rely on the
			// helper searches, which set NONE themselves when they fail.
			String tempString = String.Empty;
			int LineNumber = 0;
			switch (MixedColor)
			{
				// The three global colors map directly to their own R, G and B commands.
				case EnumMixedColorCommand.BG_COLOR:
					Color_R = EnumDisplayCommand.BG_COLOR_R;
					Color_G = EnumDisplayCommand.BG_COLOR_G;
					Color_B = EnumDisplayCommand.BG_COLOR_B;
					break;
				case EnumMixedColorCommand.PD_COLOR:
					Color_R = EnumDisplayCommand.PD_COLOR_R;
					Color_G = EnumDisplayCommand.PD_COLOR_G;
					Color_B = EnumDisplayCommand.PD_COLOR_B;
					break;
				case EnumMixedColorCommand.FONT_COLOR:
					Color_R = EnumDisplayCommand.FONT_COLOR_R;
					Color_G = EnumDisplayCommand.FONT_COLOR_G;
					Color_B = EnumDisplayCommand.FONT_COLOR_B;
					break;
					
				// For per-line font colors, the line number is cut from the enum name. Characters
				// 4 and 5 of "LINE1_COLOR" are "1_", which becomes "1" once the underscore is
				// removed; for "LINE12_COLOR" they are "12". This only works while names keep the
				// LINE prefix and a one- or two-digit number.
				case EnumMixedColorCommand.LINE1_COLOR:
				case EnumMixedColorCommand.LINE2_COLOR:
				case EnumMixedColorCommand.LINE3_COLOR:
				case EnumMixedColorCommand.LINE4_COLOR:
				case EnumMixedColorCommand.LINE5_COLOR:
				case EnumMixedColorCommand.LINE6_COLOR:
				case EnumMixedColorCommand.LINE7_COLOR:
				case EnumMixedColorCommand.LINE8_COLOR:
				case EnumMixedColorCommand.LINE9_COLOR:
				case EnumMixedColorCommand.LINE10_COLOR:
				case EnumMixedColorCommand.LINE11_COLOR:
				case EnumMixedColorCommand.LINE12_COLOR:
					tempString = MixedColor.ToString().Substring(4,2).Replace("_", "");
					LineNumber = Int32.Parse(tempString);
					if (!SearchLineFontColorEnums(LineNumber, out Color_R, out Color_G, out Color_B))
					{
						return false;
					}
					break;
					
				// The name is parsed the same way as in the font case, so "LINE7_BGCOLOR" gives 7.
				// That number is then mapped through the background-color table instead.
				case EnumMixedColorCommand.LINE1_BGCOLOR:
				case EnumMixedColorCommand.LINE2_BGCOLOR:
				case EnumMixedColorCommand.LINE3_BGCOLOR:
				case EnumMixedColorCommand.LINE4_BGCOLOR:
				case EnumMixedColorCommand.LINE5_BGCOLOR:
				case EnumMixedColorCommand.LINE6_BGCOLOR:
				case EnumMixedColorCommand.LINE7_BGCOLOR:
				case EnumMixedColorCommand.LINE8_BGCOLOR:
				case EnumMixedColorCommand.LINE9_BGCOLOR:
				case EnumMixedColorCommand.LINE10_BGCOLOR:
				case EnumMixedColorCommand.LINE11_BGCOLOR:
				case EnumMixedColorCommand.LINE12_BGCOLOR:
					tempString = MixedColor.ToString().Substring(4,2).Replace("_", "");
					LineNumber = Int32.Parse(tempString);
					if (!SearchLineBackgroundColorEnums(LineNumber, out Color_R, out Color_G, out Color_B))
					{
						return false;
					}
					break;
				// Any other member yields NONE for all three channels and false, so
				// AddCommandItemToSaveBuffer appends nothing for it.
				default:
					Color_R = EnumDisplayCommand.NONE;
					Color_G = EnumDisplayCommand.NONE;
					Color_B = EnumDisplayCommand.NONE;
					return false;
			}
			return true;
		}

		/// <summary>
		///  搜尋指定的字串行號的索引值指標
		/// </summary>
		/// <param name="LineNum">字元號碼</param>
		/// <param name="Color_R">輸出 - 紅色</param>
		/// <param name="Color_G">輸出 - 綠色</param>
		/// <param name="Color_B">輸出 - 藍色</param>
		/// <returns>True - 字串存在於指令陣列 False - 字串不存在或是不存在於指令陣列</returns>
		private bool SearchLineFontColorEnums(int LineNum, out EnumDisplayCommand Color_R, out EnumDisplayCommand Color_G, out EnumDisplayCommand Color_B)
		{
			switch (LineNum)
			{
				case 1:
					Color_R = EnumDisplayCommand.LINE1_COLOR_R;
					Color_G = EnumDisplayCommand.LINE1_COLOR_G;
					Color_B = EnumDisplayCommand.LINE1_COLOR_B;
					break;
				case 2:
					Color_R = EnumDisplayCommand.LINE2_COLOR_R;
					Color_G = EnumDisplayCommand.LINE2_COLOR_G;
					Color_B = EnumDisplayCommand.LINE2_COLOR_B;
					break;
				case 3:
					Color_R = EnumDisplayCommand.LINE3_COLOR_R;
					Color_G = EnumDisplayCommand.LINE3_COLOR_G;
					Color_B = EnumDisplayCommand.LINE3_COLOR_B;
					break;
				case 4:
					Color_R = EnumDisplayCommand.LINE4_COLOR_R;
					Color_G = EnumDisplayCommand.LINE4_COLOR_G;
					Color_B = EnumDisplayCommand.LINE4_COLOR_B;
					break;
				case 5:
					Color_R = EnumDisplayCommand.LINE5_COLOR_R;
					Color_G = EnumDisplayCommand.LINE5_COLOR_G;
					Color_B = EnumDisplayCommand.LINE5_COLOR_B;
					break;
				case 6:
					Color_R = EnumDisplayCommand.LINE6_COLOR_R;
					Color_G = EnumDisplayCommand.LINE6_COLOR_G;
					Color_B = EnumDisplayCommand.LINE6_COLOR_B;
					break;
				case 7:
					Color_R = EnumDisplayCommand.LINE7_COLOR_R;
					Color_G = EnumDisplayCommand.LINE7_COLOR_G;
					Color_B = EnumDisplayCommand.LINE7_COLOR_B;
					break;
				case 8:
					Color_R = EnumDisplayCommand.LINE8_COLOR_R;
					Color_G = EnumDisplayCommand.LINE8_COLOR_G;
					Color_B = EnumDisplayCommand.LINE8_COLOR_B;
					break;
				case 9:
					Color_R = EnumDisplayCommand.LINE9_COLOR_R;
					Color_G = EnumDisplayCommand.LINE9_COLOR_G;
					Color_B = EnumDisplayCommand.LINE9_COLOR_B;
					break;
				case 10:
					Color_R = EnumDisplayCommand.LINE10_COLOR_R;
					Color_G = EnumDisplayCommand.LINE10_COLOR_G;
					Color_B = EnumDisplayCommand.LINE10_COLOR_B;
					break;
				case 11:
					Color_R = EnumDisplayCommand.LINE11_COLOR_R;
					Color_G = EnumDisplayCommand.LINE11_COLOR_G;
					Color_B = EnumDisplayCommand.LINE11_COLOR_B;
					break;
				case 12:
					Color_R = EnumDisplayCommand.LINE12_COLOR_R;
					Color_G = EnumDisplayCommand.LINE12_COLOR_G;
					Color_B = EnumDisplayCommand.LINE12_COLOR_B;
					break;
				default:
					Color_R = EnumDisplayCommand.NONE;
					Color_G = EnumDisplayCommand.NONE;
					Color_B = EnumDisplayCommand.NONE;
					return false;
			}
			return true;
		}

		/// <summary>
		/// This is the background counterpart of SearchLineFontColorEnums. The same range, 1 to 12,
		/// maps to each line's BGCOLOR R, G and B commands, and any other number gives NONE for all
		/// three and false.
		/// </summary>
		private bool SearchLineBackgroundColorEnums(int LineNum, out EnumDisplayCommand Color_R, out EnumDisplayCommand Color_G, out EnumDisplayCommand Color_B)
		{
			switch (LineNum)
			{
				case 1:
					Color_R = EnumDisplayCommand.LINE1_BGCOLOR_R;
					Color_G = EnumDisplayCommand.LINE1_BGCOLOR_G;
					Color_B = EnumDisplayCommand.LINE1_BGCOLOR_B;
					break;
				case 2:
					Color_R = EnumDisplayCommand.LINE2_BGCOLOR_R;
					Color_G = EnumDisplayCommand.LINE2_BGCOLOR_G;
					Color_B = EnumDisplayCommand.LINE2_BGCOLOR_B;
					break;
				case 3:
					Color_R = EnumDisplayCommand.LINE3_BGCOLOR_R;
					Color_G = EnumDisplayCommand.LINE3_BGCOLOR_G;
					Color_B = EnumDisplayCommand.LINE3_BGCOLOR_B;
					break;
				case 4:
					Color_R = EnumDisplayCommand.LINE4_BGCOLOR_R;
					Color_G = EnumDisplayCommand.LINE4_BGCOLOR_G;
					Color_B = EnumDisplayCommand.LINE4_BGCOLOR_B;
					break;
				case 5:
					Color_R = EnumDisplayCommand.LINE5_BGCOLOR_R;
					Color_G = EnumDisplayCommand.LINE5_BGCOLOR_G;
					Color_B = EnumDisplayCommand.LINE5_BGCOLOR_B;
					break;
				case 6:
					Color_R = EnumDisplayCommand.LINE6_BGCOLOR_R;
					Color_G = EnumDisplayCommand.LINE6_BGCOLOR_G;
					Color_B = EnumDisplayCommand.LINE6_BGCOLOR_B;
					break;
				case 7:
					Color_R = EnumDisplayCommand.LINE7_BGCOLOR_R;
					Color_G = EnumDisplayCommand.LINE7_BGCOLOR_G;
					Color_B = EnumDisplayCommand.LINE7_BGCOLOR_B;
					break;
				case 8:
					Color_R = EnumDisplayCommand.LINE8_BGCOLOR_R;
					Color_G = EnumDisplayCommand.LINE8_BGCOLOR_G;
					Color_B = EnumDisplayCommand.LINE8_BGCOLOR_B;
					break;
				case 9:
					Color_R = EnumDisplayCommand.LINE9_BGCOLOR_R;
					Color_G = EnumDisplayCommand.LINE9_BGCOLOR_G;
					Color_B = EnumDisplayCommand.LINE9_BGCOLOR_B;
					break;
				case 10:
					Color_R = EnumDisplayCommand.LINE10_BGCOLOR_R;
					Color_G = EnumDisplayCommand.LINE10_BGCOLOR_G;
					Color_B = EnumDisplayCommand.LINE10_BGCOLOR_B;
					break;
				case 11:
					Color_R = EnumDisplayCommand.LINE11_BGCOLOR_R;
					Color_G = EnumDisplayCommand.LINE11_BGCOLOR_G;
					Color_B = EnumDisplayCommand.LINE11_BGCOLOR_B;
					break;
				case 12:
					Color_R = EnumDisplayCommand.LINE12_BGCOLOR_R;
					Color_G = EnumDisplayCommand.LINE12_BGCOLOR_G;
					Color_B = EnumDisplayCommand.LINE12_BGCOLOR_B;
					break;
				default:
					Color_R = EnumDisplayCommand.NONE;
					Color_G = EnumDisplayCommand.NONE;
					Color_B = EnumDisplayCommand.NONE;
					return false;
			}
			return true;
		}

		/// <summary>
		///  文字顯示區設定值
		/// </summary>
		public const uint DEFAULT_PD_START_POSITION = 0;

		/// <summary>
		///  依據圖形編輯器來更新顯示顏色的控制項
		/// </summary>
		private void UpdatePDFontColorControls()
		{
			// Each channel is looked up on its own, and a channel missing from the buffer leaves
			// its text box showing its old text. ItemIndex and ItemValue are reused, but ItemValue
			// is read only after a successful lookup. After the three boxes are filled, the
			// button's click handler is called directly with null sender and arguments, so that
			// handler must not depend on them.
			bool Result;
			int ItemIndex = 0;
			int ItemValue = 0;
			// 更新文字顏色 - 紅色
			Result = FindDisplayCommandItem(EnumDisplayCommand.FONT_COLOR_R, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				tbxPDFontColorR.Text = ItemValue.ToString();
			}
			// 更新文字顏色 - 綠色
			Result = FindDisplayCommandItem(EnumDisplayCommand.FONT_COLOR_G, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				tbxPDFontColorG.Text = ItemValue.ToString();
			}
			// 更新文字顏色 - 藍色
			Result = FindDisplayCommandItem(EnumDisplayCommand.FONT_COLOR_B, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				tbxPDFontColorB.Text = ItemValue.ToString();
			}
			// 更新顏色變更顯示
			btnPDFontColor_Click(null, null);
		}

		/// <summary>
		///  依據圖形編輯器來更新顯示顏色的控制項
		/// </summary>
		private void UpdatePDAreaColorControls()
		{
			// This follows the same pattern as the font-color update, here for the PD_COLOR
			// channels. The closing click handler also receives null sender and arguments.
			bool Result;
			int ItemIndex = 0;
			int ItemValue = 0;
			// 更新 PD 區顏色 - 紅色
			Result = FindDisplayCommandItem(EnumDisplayCommand.PD_COLOR_R, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				tbxPDAreaColorR.Text = ItemValue.ToString();
			}
			// 更新 PD 區顏色 - 綠色
			Result = FindDisplayCommandItem(EnumDisplayCommand.PD_COLOR_G, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				tbxPDAreaColorG.Text = ItemValue.ToString();
			}
			// 更新 PD 區顏色 - 藍色
			Result = FindDisplayCommandItem(EnumDisplayCommand.PD_COLOR_B, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				tbxPDAreaColorB.Text = ItemValue.ToString();
			}
			// 更新顏色變更顯示
			btnPDAreaColor_Click(null, null);
		}

		/// <summary>
		///  依據圖形編輯器來更新顯示顏色的控制項
		/// </summary>
		private void UpdateBackgroundColorControls()
		{
			// This follows the same pattern for the BG_COLOR channels, filling the background
			// color text boxes.
			bool Result;
			int ItemIndex = 0;
			int ItemValue = 0;
			// 更新底色顏色 - 紅色
			Result = FindDisplayCommandItem(EnumDisplayCommand.BG_COLOR_R, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				tbxBackgroungColorR.Text = ItemValue.ToString();
			}
			// 更新底色顏色 - 綠色
			Result = FindDisplayCommandItem(EnumDisplayCommand.BG_COLOR_G, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				tbxBackgroungColorG.Text = ItemValue.ToString();
			}
			// 更新底色顏色 - 藍色
			Result = FindDisplayCommandItem(EnumDisplayCommand.BG_COLOR_B, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				tbxBackgroungColorB.Text = ItemValue.ToString();
			}
			// 更新顏色變更顯示
			btnBackgroundColor_Click(null, null);
		}

		/// <summary>
		///  依據圖形編輯器來更新顯示顏色的控制項
		/// </summary>
		private void UpdatePDLineFontColorControls()
		{
			bool Result;
			int ItemIndex = 0;
			int ItemValue = 0;
			EnumDisplayCommand Color_R;
			EnumDisplayCommand Color_G;
			EnumDisplayCommand Color_B;
			
			// Only the line currently chosen in numericCurrentLineFontNumber is loaded, with its
			// decimal value truncated to int. A number outside 1 to 12 returns before any text box
			// or the preview handler is touched.
			Result = SearchLineFontColorEnums((int)numericCurrentLineFontNumber.Value, out Color_R, out Color_G, out Color_B);
			if (!Result)
			{
				return;
			}
			
			// 更新文字顏色 - 紅色
			Result = FindDisplayCommandItem(Color_R, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				tbxPDLineFontColorR.Text = ItemValue.ToString();
			}
			// 更新文字顏色 - 綠色
			Result = FindDisplayCommandItem(Color_G, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				tbxPDLineFontColorG.Text = ItemValue.ToString();
			}
			// 更新文字顏色 - 藍色
			Result = FindDisplayCommandItem(Color_B, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				tbxPDLineFontColorB.Text = ItemValue.ToString();
			}
			// 更新顏色變更顯示
			btnPDLineFontColor_Click(null, null);
		}

		/// <summary>
		///  依據圖形編輯器來更新顯示顏色的控制項
		/// </summary>
		private void UpdatePDLineBackgroundColorControls()
		{
			bool Result;
			int ItemIndex = 0;
			int ItemValue = 0;
			EnumDisplayCommand Color_R;
			EnumDisplayCommand Color_G;
			EnumDisplayCommand Color_B;
			
			// Only the line chosen in numericCurrentLineBackgroundNumber is loaded. A number
			// outside 1 to 12 returns with the background text boxes unchanged.
			Result = SearchLineBackgroundColorEnums((int)numericCurrentLineBackgroundNumber.Value, out Color_R, out Color_G, out Color_B);
			if (!Result)
			{
				return;
			}
			
			// 更新底色顏色 - 紅色
			Result = FindDisplayCommandItem(Color_R, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				tbxLineBackgroundColorR.Text = ItemValue.ToString();
			}
			// 更新底色顏色 - 綠色
			Result = FindDisplayCommandItem(Color_G, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				tbxLineBackgroundColorG.Text = ItemValue.ToString();
			}
			// 更新底色顏色 - 藍色
			Result = FindDisplayCommandItem(Color_B, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				tbxLineBackgroundColorB.Text = ItemValue.ToString();
			}
			// 更新顏色變更顯示
			btnPDLineBackgroundColor_Click(null, null);
		}

		/// <summary>
		///  依據緩衝區來更新 PD Area Parameter
		/// </summary>
		private void UpdatePDAreaParamsControls()
		{
			// Each PD value stays 0 when its command is missing, and those zeros still take part
			// in the preset matching below.
			bool Result;
			int ItemIndex = 0, ItemValue = 0, PD_SIZE_W = 0, PD_SIZE_H = 0, PD_POS_X = 0, PD_POS_Y = 0;

			// 更新 PD 寬度
			Result = FindDisplayCommandItem(EnumDisplayCommand.PD_SIZE_W, ref ItemIndex, ref PD_SIZE_W);
			if (Result)
			{
				tbxPDAreaWidth.Text = PD_SIZE_W.ToString();
			}
			// 更新 PD 高度
			Result = FindDisplayCommandItem(EnumDisplayCommand.PD_SIZE_H, ref ItemIndex, ref PD_SIZE_H);
			if (Result)
			{
				tbxPDAreaHeight.Text = PD_SIZE_H.ToString();
			}
			// 更新 PD 起始位置 - X
			Result = FindDisplayCommandItem(EnumDisplayCommand.PD_POS_X, ref ItemIndex, ref PD_POS_X);
			if (Result)
			{
				tbxPDAreaPositionX.Text = PD_POS_X.ToString();
			}
			// 更新 PD 起始位置 - Y
			Result = FindDisplayCommandItem(EnumDisplayCommand.PD_POS_Y, ref ItemIndex, ref PD_POS_Y);
			if (Result)
			{
				tbxPDAreaPositionY.Text = PD_POS_Y.ToString();
			}

			// Size and position are tested against five presets in order, and the first match
			// selects the combo entry. Full area is DEFAULT_PD_SIZE_WIDTH by
			// DEVICE_RESOLUTION_HEIGHT at 0,0. Top half uses height DEFAULT_PD_SIZE_HEIGHT at 0,0,
			// and bottom half has the same size with Y equal to DEFAULT_PD_SIZE_HEIGHT. Right half
			// is half the width at full height with X at half the width, and left half is the same
			// size at X 0. Full is tested first, so it wins if presets coincide.
			Result = false;
			// 產生混合指令的匹配 - 顯示全螢幕區
			if ((PD_SIZE_W == DEFAULT_PD_SIZE_WIDTH) && (PD_SIZE_H == DEVICE_RESOLUTION_HEIGHT) && (PD_POS_X == DEFAULT_PD_START_POSITION) && (PD_POS_Y == DEFAULT_PD_START_POSITION))
			{
				Result = true;
				comboTextDisplaySizeMode.SelectedIndex = (int)EnumTextDisplaySizeMode.Full_PD_Size;
			}
			else if ((PD_SIZE_W == DEFAULT_PD_SIZE_WIDTH) && (PD_SIZE_H == DEFAULT_PD_SIZE_HEIGHT) && (PD_POS_X == DEFAULT_PD_START_POSITION) && (PD_POS_Y == DEFAULT_PD_START_POSITION))
			{
				Result = true;
				comboTextDisplaySizeMode.SelectedIndex = (int)EnumTextDisplaySizeMode.Half_PD_Size_Top; /*800x240上半部*/
			}
			else if ((PD_SIZE_W == DEFAULT_PD_SIZE_WIDTH) && (PD_SIZE_H == DEFAULT_PD_SIZE_HEIGHT) && (PD_POS_X == DEFAULT_PD_START_POSITION) && (PD_POS_Y == DEFAULT_PD_SIZE_HEIGHT))
			{
				Result = true;
				comboTextDisplaySizeMode.SelectedIndex = (int)EnumTextDisplaySizeMode.Half_PD_Size_Down; /*800x240下半部*/
			}
			else if ((PD_SIZE_W == (DEFAULT_PD_SIZE_WIDTH / 2)) && (PD_SIZE_H == DEVICE_RESOLUTION_HEIGHT) && (PD_POS_X == (DEFAULT_PD_SIZE_WIDTH / 2)) && (PD_POS_Y == DEFAULT_PD_START_POSITION))
			{
				Result = true;
				comboTextDisplaySizeMode.SelectedIndex = (int)EnumTextDisplaySizeMode.Half_PD_Size_Right; /*400x480右半邊*/
			}
			else if ((PD_SIZE_W == (DEFAULT_PD_SIZE_WIDTH / 2)) && (PD_SIZE_H == DEVICE_RESOLUTION_HEIGHT) && (PD_POS_X == DEFAULT_PD_START_POSITION) && (PD_POS_Y == DEFAULT_PD_START_POSITION))
			{
				Result = true;
				comboTextDisplaySizeMode.SelectedIndex = (int)EnumTextDisplaySizeMode.Half_PD_Size_Left; /*400x480左半邊*/
			}
			
			// 產生混合指令不匹配 - 表示不在建議設定裡面
			if (!Result)
			{
				// With no preset matched, the combo is left with no selection, while the text
				// boxes above still hold the exact stored values.
				comboTextDisplaySizeMode.SelectedIndex = -1;
			}

			// 更新每行字數
			Result = FindDisplayCommandItem(EnumDisplayCommand.PD_LINE_COUNT, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				// Assigning NumericUpDown.Value throws ArgumentOutOfRangeException outside
				// Minimum..Maximum, so the stored line and character counts must fit each
				// control's range.
				numericLineCount.Value = ItemValue;
			}
			
			// 更新每列字數
			Result = FindDisplayCommandItem(EnumDisplayCommand.PD_CHAR_COUNT, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				numericCharCount.Value = ItemValue;
			}
		}

		/// <summary>
		///  依據緩衝區來更新 Advanced T/R 控制項
		/// </summary>
		private void UpdateAdvancedGroupControls()
		{
			bool Result;
			int ItemIndex = 0, ItemValue = 0;
			// 更新 COM Mode
			Result = FindDisplayCommandItem(EnumDisplayCommand.COMMAND_MODE, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				// Stored values are used directly as combo indexes, and a value outside 0 to
				// Items.Count-1 keeps the current selection. COMMAND_MODE picks the
				// comboCommandMode entry and COM_MODE picks the baud-rate entry, so each combo's
				// item order defines what a stored number means.
				if ((ItemValue >= 0) && (ItemValue < comboCommandMode.Items.Count))
				{
					comboCommandMode.SelectedIndex = ItemValue;
				}
			}
			// 更新 Baud Rate
			Result = FindDisplayCommandItem(EnumDisplayCommand.COM_MODE, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				if ((ItemValue >= 0) && (ItemValue < comboDeviceBaudRate.Items.Count))
				{
					comboDeviceBaudRate.SelectedIndex = ItemValue;
				}
			}
		}

		/// <summary>
		///  依據緩衝區來更新 Code Page 控制項
		/// </summary>
		private void UpdateCharacterCodeGroupControls()
		{
			bool Result;
			int ItemIndex = 0, ItemValue = 0;
			// 更新目標語系
			Result = FindDisplayCommandItem(EnumDisplayCommand.CODE_PAGE, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				// Enum.IsDefined guards the cast so only a named EnumDeviceCodePage value is used.
				// The combo is set through Text, so it is matched by member name rather than by
				// position.
				if (Enum.IsDefined(typeof(EnumDeviceCodePage), ItemValue))
				{
					comboCodePage.Text = ((EnumDeviceCodePage)ItemValue).ToString();
				}
			}
			// 更新 ASCII
			Result = FindDisplayCommandItem(EnumDisplayCommand.INTL_CHAR, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				// INTL_CHAR and CHINESEFONT are index-based like the Advanced group, so
				// out-of-range values keep the current selection.
				if ((ItemValue >= 0) && (ItemValue < comboInternationalChar.Items.Count))
				{
					comboInternationalChar.SelectedIndex = ItemValue;
				}
			}
			// 更新中文字型
			Result = FindDisplayCommandItem(EnumDisplayCommand.CHINESEFONT, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				if ((ItemValue >= 0) && (ItemValue < comboDeviceLanguageFont.Items.Count))
				{
					comboDeviceLanguageFont.SelectedIndex = ItemValue;
				}
			}
		}

		/// <summary>
		///  依據緩衝區來更新 Picture Display 控制項
		/// </summary>
		private void UpdatePictureDisplayControls()
		{
			bool Result;
			int ItemIndex = 0, ItemValue = 0;
			// 更新縮放模式
			Result = FindDisplayCommandItem(EnumDisplayCommand.PICTURE_DISPLAY_MODE, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				// The stored scale mode is an index into comboPictureScaleMode, and it is applied
				// only when it is within the item count.
				if ((ItemValue >= 0) && (ItemValue < comboPictureScaleMode.Items.Count))
				{
					comboPictureScaleMode.SelectedIndex = ItemValue;
				}
			}
			// 啟用或停用 Slide Show
			Result = FindDisplayCommandItem(EnumDisplayCommand.PICTURE_RUNNING_MODE, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				// Zero turns slide show off; any other value, negative ones included, turns it on.
				if (ItemValue == 0)
				{
					radioPictureRunningOff.Checked = true;
				}
				else
				{
					radioPictureRunningOn.Checked = true;
				}
			}
			// 時間間格
			Result = FindDisplayCommandItem(EnumDisplayCommand.PICTURE_RUNNING_PERIOD, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				tbxPictureSlideShowSpeed.Text = ItemValue.ToString();
			}
		}

		/// <summary>
		///  依據緩衝區來更新 Screen Saver 控制項
		/// </summary>
		private void UpdateScreenSaverControls()
		{
			bool Result;
			int ItemIndex = 0, ItemValue = 0;
			
			// 更新縮放模式
			Result = FindDisplayCommandItem(EnumDisplayCommand.SCREEN_SAVER_DISPLAY_MODE, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				// As with picture display, the screen saver scale mode is an index into its combo
				// and is applied only when it is in range.
				if ((ItemValue >= 0) && (ItemValue < comboScreenSaverScaleMode.Items.Count))
				{
					comboScreenSaverScaleMode.SelectedIndex = ItemValue;
				}
			}
			// 時間間格
			Result = FindDisplayCommandItem(EnumDisplayCommand.SCREEN_SAVER_PERIOD, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				tbxScreenSaverSlideShowSpeed.Text = ItemValue.ToString();
			}
			// 啟用或停用螢幕保護模式
			Result = FindDisplayCommandItem(EnumDisplayCommand.SCREEN_SAVER_TIME, ref ItemIndex, ref ItemValue);
			if (Result)
			{
				// On is checked first and switched to Off only for values of zero or below, so a
				// positive wait time means enabled; a negative stored time is shown as 0. Setting
				// Checked to its current value raises no CheckedChanged, so the handler is called
				// directly to apply the radio state in either case.
				radioScreenSaverRunningOn.Checked = true;
				if (ItemValue <= 0)
				{
					ItemValue = 0;
					radioScreenSaverRunningOff.Checked = true;
				}
				tbxScreenSaverWaitTime.Text = ItemValue.ToString();
				radioScreenSaverRunningSwitch_CheckedChanged(null, null);
			}
		}

		/// <summary>
		///  依據 G.DISPLAY 傳回的指令來更新所有的狀態
		/// </summary>
		private void UpdateAllDisplayControls()
		{
			// Immediate configuration is switched off while the controls are refilled and restored
			// at the end. Handlers that consult this checkbox therefore see it unchecked during
			// the bulk update.
			bool Backup_ImmediateStatus = chkImmediateConfiguration.Checked;

			// 令立即更新為關閉
			chkImmediateConfiguration.Checked = false;

			// 依據 DisplayCommandArray 來更新顯示相關的控制項
			UpdatePDAreaParamsControls();
			UpdatePDFontColorControls();
			UpdatePDAreaColorControls();
			UpdateBackgroundColorControls();
			// The two line-color updates read the line numbers currently selected in their numeric
			// controls, so only those two lines' colors are loaded here.
			UpdatePDLineFontColorControls();
			UpdatePDLineBackgroundColorControls();
			
			// 依據 DisplayCommandArray 來更新 Advanced 相關的控制項
			UpdateAdvancedGroupControls();

			// 依據 DisplayCommandArray 來更新 Character Code 相關的控制項
			UpdateCharacterCodeGroupControls();

			// 依據 DisplayCommandArray 來更新 Picture Display 相關的控制項
			UpdatePictureDisplayControls();

			// 依據 DisplayCommandArray 來更新 Screen Saver 相關的控制項
			UpdateScreenSaverControls();

			// 恢復立即更新的旗標
			chkImmediateConfiguration.Checked = Backup_ImmediateStatus;
		}
		#endregion

		#region "Utility Functions~"
		/// <summary>
		///  據串列埠連線狀態來調整相關的控制 Item 狀態
		/// </summary>
		private void EnableControlsBySerialPortStatus()
		{
			// Port selection, its polling timer and the baud-rate combo are usable only while the
			// port is closed. Everything that talks to the device is usable only while the port is
			// open.
			tmrCheckComPorts.Enabled = !ConnectedComPort.IsOpen;
			cmbPortName.Enabled = !ConnectedComPort.IsOpen;
			comboBaudRate.Enabled = !ConnectedComPort.IsOpen;
			btnReadDeviceConfiguration.Enabled = ConnectedComPort.IsOpen;
			// The default-image buttons also need IsSettingDefaultImage, and the album and image
			// buttons need a selection. This method must run again after those change for the
			// buttons to follow.
			btnDeleteDefaultLogo.Enabled = ConnectedComPort.IsOpen && IsSettingDefaultImage;
			
			btnDownloadDefaultImage.Enabled = ConnectedComPort.IsOpen && IsSettingDefaultImage;
			// 下載畫面
			btnDownloadAlbumImages.Enabled = (comboUserAlbums.SelectedIndex >= 0) && ConnectedComPort.IsOpen;
			btnShowSelectedImageOnDevice.Enabled = (listUserImages.SelectedIndex >= 0) && ConnectedComPort.IsOpen;

			// PD Area Param
			btnApplyPDSetting.Enabled = ConnectedComPort.IsOpen;
			// Font Color
			btnApplyPDLineFontColor.Enabled = ConnectedComPort.IsOpen;
			// Font BackColor
			btnApplyPDLineBackgroundColor.Enabled = ConnectedComPort.IsOpen;
			// BackGround Color
			btnApplyBackgroundColor.Enabled = ConnectedComPort.IsOpen;
			// PD Font Color
			btnApplyPDFontColor.Enabled = ConnectedComPort.IsOpen;
			// Full Display Area Color
			btnApplyPDAreaColor.Enabled = ConnectedComPort.IsOpen;
			// Advanced Configuration
			btnApplyAdvancedGroup.Enabled = ConnectedComPort.IsOpen;
			// Picture Display Configuration
			btnApplyPictureDisplayGroup.Enabled = ConnectedComPort.IsOpen;
			// Screen Saver Configuration
			btnApplyScreenSaverGroup.Enabled = ConnectedComPort.IsOpen;
			// Character Code Configuration
			btnApplyCharacterCodeGroup.Enabled = ConnectedComPort.IsOpen;

			// Command Groups
			panelCursorControlGroup.Enabled = ConnectedComPort.IsOpen;
			// These command panels follow only the port state here. SetEditorAvailableCondition
			// also combines them with the editor flag, so whichever of the two runs last sets
			// their final state.
			panelScreenControlGroup.Enabled = ConnectedComPort.IsOpen;
			panelDynamicTextControlGroup.Enabled = ConnectedComPort.IsOpen;
			panelMovingSignControlGroup.Enabled = ConnectedComPort.IsOpen;
			panelDownloadFirmwareGroup.Enabled = ConnectedComPort.IsOpen;

			// Serial Port buttons.
			if (ConnectedComPort.IsOpen) {
				// The caption comes from the language resources for ApplicationLanguageCulture:
				// the close text while the port is open, the open text while it is closed.
				btnComPort.Text = ApplicationLanguageResources.GetString("ControlText_btnComPortClose", ApplicationLanguageCulture);
			} else {
				btnComPort.Text = ApplicationLanguageResources.GetString("ControlText_btnComPortOpen", ApplicationLanguageCulture);
			}
		}

		/// <summary>
		///  清除程序中使用的參數，將程序恢復至剛啟動的模式
		/// </summary>
		private void InitializeApplication()
		{
			// File names, stream references and the current device command are cleared. The
			// command buffer is then rebuilt through InitialDisplayCommandArray, so later
			// FindDisplayCommandItem calls search the freshly initialised buffer.
			DisplayProjectFileName = String.Empty;
			DownloadFirmwareFileName = String.Empty;
			tbxFirmwareFileName.Text = String.Empty;
			WriterStream = null;
			ReaderStream = null;
			// 初始化指令緩衝區
			InitialDisplayCommandArray();
			CurrentDeviceCommand = EnumDeviceCommand.None;
			// 更新下載相片的 Combo Box
			comboUserAlbums.SelectedIndex = -1;
			comboUserAlbums.Items.Clear();
			listUserImages.Items.Clear();
			// 清除圖片預覽
			ClearPicturePreviewBox();
			// Image Album Class.
			ImageAlbumCollection.Clear();
			ImageNameStringsForCurrentAlbum.Clear();
			// IsSettingDefaultImage
			IsSettingDefaultImage = false;
		}

		/// <summary>
		///  設定或取消圖形編輯器的使用權限
		/// </summary>
		/// <param name="Signal">設定的旗標。 True - 可使用編輯器、False - 不可使用編輯器</param>
		private void SetEditorAvailableCondition(bool Signal)
		{
			// IsEditorAvailable records the flag, and every editing panel below follows it
			// directly, whatever the port state.
			IsEditorAvailable = Signal;
			// 文字顯示區參數
			panelPDAreaParams.Enabled = Signal;
			// 全螢幕顏色
			panelPDAreaColor.Enabled = Signal;
			// 螢幕底色
			panelBackgroundColor.Enabled = Signal;
			// PD 文字顏色
			panelPDFontColor.Enabled = Signal;
			// 選取列文字顏色
			panelPDLineFontColor.Enabled = Signal;
			// 選取列文字底色
			panelPDLineBackgroundColor.Enabled = Signal;
			// 進階設定
			panelAdvancedGroup.Enabled = Signal;
			// Character Code Setting
			panelCharacterCodeGroup.Enabled = Signal;
			// Slide Show
			panelPictureDisplayGroup.Enabled = Signal;
			// Screen Saver
			panelScreenSaverGroup.Enabled = Signal;
			// Graphic OpenControl Group
			panelGraphicAlbumGroup.Enabled = Signal;
			// Graphic Image Edit Control Group
			panelGraphicImageGroup.Enabled = Signal;
			// Graphic Default Image
			panelGraphicDefaultImageGroup.Enabled = Signal;

			// The top-level buttons change only while the form itself is enabled; otherwise they
			// keep their previous state. btnReadDeviceConfiguration is set from Signal alone here,
			// but from the port state in EnableControlsBySerialPortStatus, so the later call
			// decides.
			if (this.Enabled)
			{
				btnComPort.Enabled = Signal;
				btnExitApplication.Enabled = Signal;
				btnReadDeviceConfiguration.Enabled = Signal;
				btnResetDefaultConfiguration.Enabled = Signal;
			}
			
			// Command Groups
			panelCursorControlGroup.Enabled = Signal && ConnectedComPort.IsOpen;
			panelScreenControlGroup.Enabled = Signal && ConnectedComPort.IsOpen;
			panelDynamicTextControlGroup.Enabled = Signal && ConnectedComPort.IsOpen;
			panelMovingSignControlGroup.Enabled = Signal && ConnectedComPort.IsOpen;
			panelDownloadFirmwareGroup.Enabled = Signal && ConnectedComPort.IsOpen;
		}
		#endregion
	}
}
