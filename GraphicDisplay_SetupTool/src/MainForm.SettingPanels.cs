/*
 * Keeps the form's setting panels in step with the in-memory display-command table, and loads a
 * project file. Preset and swatch handlers move values between text boxes, swatch buttons and the
 * table through UpdateDisplayCommandItem and FindDisplayCommandItem. The whole-screen color
 * swatches revert invalid boxes to the stored values, while the per-line swatches store
 * COLOR_DEEP_UNAVAILABLE instead. Each CheckAndUpdate method validates one panel group, writes its
 * values into the table and returns false on bad input, and the Apply handlers call them before
 * sending anything. LoadDisplayProjectFromXmlFormat reads the project XML in nested stages and
 * falls back to a new or reinitialized project on any failure.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Xml;

namespace GraphicDisplay_SetupTool
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region Function
        #region ユーザ設定関連
        /// <summary>
        /// [PD Area Params]グループサイズ編集機能コール
        /// </summary>
        private void comboTextDisplaySizeMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each preset only fills the position and size boxes and the line and character
            // counts. Nothing reaches the display-command table or the device until
            // CheckAndUpdatePDAreaParamsPanel runs from an apply. An index that matches no case
            // leaves every control as it was.
            switch (comboTextDisplaySizeMode.SelectedIndex)
            {
                case (int)EnumTextDisplaySizeMode.Full_PD_Size: /// 全画面を利用する【4x20】
                    {
                        this.tbxPDAreaWidth.Text = DEFAULT_PD_SIZE_WIDTH.ToString();
                        this.tbxPDAreaHeight.Text = DEVICE_RESOLUTION_HEIGHT.ToString();
                        this.tbxPDAreaPositionX.Text = 0.ToString();
                        this.tbxPDAreaPositionY.Text = 0.ToString();
                        numericLineCount.Value = DEFAULT_PD_FULLSIZE_LINE_COUNT;  // 4行
                        numericCharCount.Value = DEFAULT_PD_CHAR_COUNT; // 1行20文字
                        break;
                    }

                case (int)EnumTextDisplaySizeMode.Half_PD_Size_Top: /// 上半分を【2x20】
                    {
                        this.tbxPDAreaWidth.Text = DEFAULT_PD_SIZE_WIDTH.ToString();
                        this.tbxPDAreaHeight.Text = MainForm.DEFAULT_PD_SIZE_HEIGHT.ToString();
                        this.tbxPDAreaPositionX.Text = 0.ToString();
                        this.tbxPDAreaPositionY.Text = 0.ToString();
                        numericLineCount.Value = DEFAULT_PD_HALFSIZE_LINE_COUNT;  // 2行
                        numericCharCount.Value = DEFAULT_PD_CHAR_COUNT; // 1行20文字
                        break;
                    }

                case (int)EnumTextDisplaySizeMode.Half_PD_Size_Down: /// 下半分を【2x20】
                    {
                        this.tbxPDAreaWidth.Text = DEFAULT_PD_SIZE_WIDTH.ToString();
                        this.tbxPDAreaHeight.Text = MainForm.DEFAULT_PD_SIZE_HEIGHT.ToString();
                        this.tbxPDAreaPositionX.Text = 0.ToString();
                        // The bottom half starts at Y equal to DEFAULT_PD_SIZE_HEIGHT, exactly
                        // where the top-half preset's area ends.
                        this.tbxPDAreaPositionY.Text = MainForm.DEFAULT_PD_SIZE_HEIGHT.ToString();
                        numericLineCount.Value = DEFAULT_PD_HALFSIZE_LINE_COUNT;  // 2行
                        numericCharCount.Value = DEFAULT_PD_CHAR_COUNT; // 1行20文字
                        break;
                    }

                // The side presets use a fixed width of 400. The right half starts at X 400, so X
                // plus width is 800, which CheckAndUpdatePDAreaParamsPanel later compares with
                // DEVICE_RESOLUTION_WIDTH.
                case (int)EnumTextDisplaySizeMode.Half_PD_Size_Right: /// 右半分を【4x10】
                    {
                        this.tbxPDAreaWidth.Text = 400.ToString();
                        this.tbxPDAreaHeight.Text = MainForm.DEVICE_RESOLUTION_HEIGHT.ToString();
                        this.tbxPDAreaPositionX.Text = 400.ToString();
                        this.tbxPDAreaPositionY.Text = 0.ToString();
                        numericLineCount.Value = DEFAULT_PD_FULLSIZE_LINE_COUNT;  // 4行
                        numericCharCount.Value = 10; // 1行10文字
                        break;
                    }

                case (int)EnumTextDisplaySizeMode.Half_PD_Size_Left: /// 左半分を【4x10】
                    {
                        this.tbxPDAreaWidth.Text = 400.ToString();
                        this.tbxPDAreaHeight.Text = MainForm.DEVICE_RESOLUTION_HEIGHT.ToString();
                        this.tbxPDAreaPositionX.Text = 0.ToString();
                        this.tbxPDAreaPositionY.Text = 0.ToString();
                        numericLineCount.Value = DEFAULT_PD_FULLSIZE_LINE_COUNT;  // 4行
                        numericCharCount.Value = 10; // 1行10文字
                        break;
                    }
            }
        }

        /// <summary>
        /// Imageパネルのパーダ線を描く
        /// </summary>
        private void PictureBoxBorderPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Returns early on null arguments. Otherwise sender is cast to PictureBox, which
            // throws InvalidCastException if the handler is attached to any other control type.
            if (sender == null || e == null) return;

            PictureBox CurrentObject = (PictureBox)sender;
            // The border is redrawn on every Paint event, so it survives invalidation; the using
            // block disposes the pen after each draw.
            using (System.Drawing.Pen BorderPen = new System.Drawing.Pen(System.Drawing.Color.Black, 2))
                e.Graphics.DrawRectangle(BorderPen, 0, 0, CurrentObject.Width, CurrentObject.Height);
        }
        #endregion

        #region ColorパレットのData設定
        /// <summary>
        /// Lineフォント色番目
        /// </summary>
        private void numericCurrentLineFontNumber_ValueChanged(object sender, EventArgs e)
        {
            // Runs on every value change, including programmatic ones, so the line font-color
            // controls follow the selected line number.
            this.UpdatePDLineFontColorControls();
        }

        /// <summary>
        /// Line背景色番目
        /// </summary>
        private void numericCurrentLineBackgroundNumber_ValueChanged(object sender, EventArgs e)
        {
            // Does the same for the line background controls whenever the selected background line
            // number changes.
            this.UpdatePDLineBackgroundColorControls();
        }
        
        /// <summary>
        /// 色選択ボタン処理
        /// </summary>
        private void btnColorSelection_Click(object sender, EventArgs e)
        {
            // Routes a color-picker button to its swatch and R, G, B boxes by control Name, and
            // opens ColorSelectionDialog modally on them. After the dialog closes, it runs that
            // swatch's click handler to validate and store the chosen values. A name missing from
            // the switch returns before any dialog opens, so renaming a designer control silently
            // disables its picker.
            if (sender == null) return;

            Button SelectionButton = (Button)sender;
            Button DestinationButton = null;
            TextBox DestinationREditBox = null;
            TextBox DestinationGEditBox = null;
            TextBox DestinationBEditBox = null;

            switch (SelectionButton.Name)
            {
                case "btnPDAreaColorSelection":
                    {
                        DestinationButton = this.btnPDAreaColor;
                        DestinationREditBox = this.tbxPDAreaColorR;
                        DestinationGEditBox = this.tbxPDAreaColorG;
                        DestinationBEditBox = this.tbxPDAreaColorB;
                        break;
                    }

                case "btnBackgroundColorSelection":
                    {
                        DestinationButton = this.btnBackgroundColor;
                        DestinationREditBox = this.tbxBackgroungColorR;
                        DestinationGEditBox = this.tbxBackgroungColorG;
                        DestinationBEditBox = this.tbxBackgroungColorB;
                        break;
                    }

                case "btnPDFontColorSelection":
                    {
                        DestinationButton = this.btnPDFontColor;
                        DestinationREditBox = this.tbxPDFontColorR;
                        DestinationGEditBox = this.tbxPDFontColorG;
                        DestinationBEditBox = this.tbxPDFontColorB;
                        break;
                    }

                case "btnPDLineFontColorSelection":
                    {
                        DestinationButton = this.btnPDLineFontColor;
                        DestinationREditBox = this.tbxPDLineFontColorR;
                        DestinationGEditBox = this.tbxPDLineFontColorG;
                        DestinationBEditBox = this.tbxPDLineFontColorB;
                        break;
                    }

                case "btnPDLineBackgroundColorSelection":
                    {
                        DestinationButton = this.btnPDLineBackgroundColor;
                        DestinationREditBox = this.tbxLineBackgroundColorR;
                        DestinationGEditBox = this.tbxLineBackgroundColorG;
                        DestinationBEditBox = this.tbxLineBackgroundColorB;
                        break;
                    }

                case "btnDynamicTextFontColorSelection":
                    {
                        DestinationButton = this.btnDynamicTextFontColor;
                        DestinationREditBox = this.tbxDynamicTextFontColorR;
                        DestinationGEditBox = this.tbxDynamicTextFontColorG;
                        DestinationBEditBox = this.tbxDynamicTextFontColorB;
                        break;
                    }

                case "btnDynamicTextBackColorSelection":
                    {
                        DestinationButton = this.btnDynamicTextBackColor;
                        DestinationREditBox = this.tbxDynamicTextBackColorR;
                        DestinationGEditBox = this.tbxDynamicTextBackColorG;
                        DestinationBEditBox = this.tbxDynamicTextBackColorB;
                        break;
                    }
                default:
                    return;
            }

            ///色選択Dialog開始
            ColorSelectionDialog.SetTargetObject(DestinationButton, DestinationREditBox, DestinationGEditBox, DestinationBEditBox);
            // ShowDialog blocks until the dialog closes, so the handler calls below see whatever
            // the dialog left in the target boxes.
            ColorSelectionDialog.ShowDialog();

            if (SelectionButton.Name == "btnPDAreaColorSelection")
            {
                btnPDAreaColor_Click(null, null);
            }
            else if (SelectionButton.Name == "btnBackgroundColorSelection")
            {
                btnBackgroundColor_Click(null, null);
            }
            else if (SelectionButton.Name == "btnPDFontColorSelection")
            {
                btnPDFontColor_Click(null, null);
            }
            else if (SelectionButton.Name == "btnPDLineBackgroundColorSelection")
            {
                btnPDLineBackgroundColor_Click(null, null);
            }
            else if (SelectionButton.Name == "btnDynamicTextFontColorSelection")
            {
                btnDynamicTextFontColor_Click(null, null);
            }
            else if (SelectionButton.Name == "btnDynamicTextBackColorSelection")
            {
                btnDynamicTextBackColor_Click(null, null);
            }
            else
            {
                // Only btnPDLineFontColorSelection reaches this else, because every other name
                // either matched an earlier branch or returned at the default case.
                btnPDLineFontColor_Click(null, null);
            }
        }
        
        /// <summary>
        /// PD領域色ボタンステータス編集機能コール
        /// </summary>
        private void btnPDAreaColor_Click(object sender, EventArgs e)
        {
            // Commits the PD area color. When all three boxes parse and lie in
            // 0..COLOR_DEEP_MAXIMUM, it paints the swatch, stores PD_COLOR_R/G/B and returns. An
            // empty box, text that int.Parse rejects, or a value such as -5 falls through to the
            // restore step, which writes the stored values back into the boxes. In that case the
            // swatch keeps its previous color, and a component that is not found leaves its box
            // unchanged.
            int R;
            int G;
            int B;
            if (this.tbxPDAreaColorR.Text != String.Empty && this.tbxPDAreaColorG.Text != String.Empty && this.tbxPDAreaColorB.Text != String.Empty)
            {
                try
                {
                    R = int.Parse(this.tbxPDAreaColorR.Text);
                    G = int.Parse(this.tbxPDAreaColorG.Text);
                    B = int.Parse(this.tbxPDAreaColorB.Text);
                    if (R >= 0 && R <= COLOR_DEEP_MAXIMUM && G >= 0 && G <= COLOR_DEEP_MAXIMUM && B >= 0 && B <= COLOR_DEEP_MAXIMUM)
                    {
                        this.btnPDAreaColor.BackColor = Color.FromArgb(R, G, B);
                        UpdateDisplayCommandItem(MainForm.EnumDisplayCommand.PD_COLOR_R, -1, R);
                        UpdateDisplayCommandItem(MainForm.EnumDisplayCommand.PD_COLOR_G, -1, G);
                        UpdateDisplayCommandItem(MainForm.EnumDisplayCommand.PD_COLOR_B, -1, B);
                        // This return is what skips the restore step when the input is valid.
                        return;
                    }
                }
                catch (Exception)
                {
                }
            }

            ///画面を戻す！
            int ItemIndex = 0;
            int ItemValue = 0;
            // ItemIndex and ItemValue are reused for all three lookups; only a box whose own
            // lookup succeeds is rewritten.
            if (FindDisplayCommandItem(MainForm.EnumDisplayCommand.PD_COLOR_R, ref ItemIndex, ref ItemValue))
            {
                this.tbxPDAreaColorR.Text = ItemValue.ToString();
            }
            if (FindDisplayCommandItem(MainForm.EnumDisplayCommand.PD_COLOR_G, ref ItemIndex, ref ItemValue))
            {
                this.tbxPDAreaColorG.Text = ItemValue.ToString();
            }
            if (FindDisplayCommandItem(MainForm.EnumDisplayCommand.PD_COLOR_B, ref ItemIndex, ref ItemValue))
            {
                this.tbxPDAreaColorB.Text = ItemValue.ToString();
            }
        }

        /// <summary>
        /// 背景色ボタンステータス編集機能コール
        /// </summary>
        private void btnBackgroundColor_Click(object sender, EventArgs e)
        {
            // Uses the same commit-or-restore logic as the PD area color, for BG_COLOR_R/G/B. The
            // index argument passed to UpdateDisplayCommandItem here is the enum's own numeric
            // value, whereas the other swatches pass -1.
            int R;
            int G;
            int B;
            if (this.tbxBackgroungColorR.Text != String.Empty && this.tbxBackgroungColorG.Text != String.Empty && this.tbxBackgroungColorB.Text != String.Empty)
            {
                try
                {
                    R = int.Parse(this.tbxBackgroungColorR.Text);
                    G = int.Parse(this.tbxBackgroungColorG.Text);
                    B = int.Parse(this.tbxBackgroungColorB.Text);
                    if (R >= 0 && R <= COLOR_DEEP_MAXIMUM && G >= 0 && G <= COLOR_DEEP_MAXIMUM && B >= 0 && B <= COLOR_DEEP_MAXIMUM)
                    {
                        this.btnBackgroundColor.BackColor = Color.FromArgb(R, G, B);
                        UpdateDisplayCommandItem(MainForm.EnumDisplayCommand.BG_COLOR_R, (int)MainForm.EnumDisplayCommand.BG_COLOR_R, R);
                        UpdateDisplayCommandItem(MainForm.EnumDisplayCommand.BG_COLOR_G, (int)MainForm.EnumDisplayCommand.BG_COLOR_G, G);
                        UpdateDisplayCommandItem(MainForm.EnumDisplayCommand.BG_COLOR_B, (int)MainForm.EnumDisplayCommand.BG_COLOR_B, B);
                        return;
                    }
                }
                catch (Exception)
                {
                }
            }
            ///画面を戻す！
            int ItemIndex = 0;
            int ItemValue = 0;
            if (FindDisplayCommandItem(MainForm.EnumDisplayCommand.BG_COLOR_R, ref ItemIndex, ref ItemValue))
            {
                this.tbxBackgroungColorR.Text = ItemValue.ToString();
            }
            if (FindDisplayCommandItem(MainForm.EnumDisplayCommand.BG_COLOR_G, ref ItemIndex, ref ItemValue))
            {
                this.tbxBackgroungColorG.Text = ItemValue.ToString();
            }
            if (FindDisplayCommandItem(MainForm.EnumDisplayCommand.BG_COLOR_B, ref ItemIndex, ref ItemValue))
            {
                this.tbxBackgroungColorB.Text = ItemValue.ToString();
            }
        }

        /// <summary>
        /// PDフォント色ボタンステータス編集機能コール
        /// </summary>
        private void btnPDFontColor_Click(object sender, EventArgs e)
        {
            // Uses the same commit-or-restore logic for the default PD font color items
            // FONT_COLOR_R/G/B.
            int R;
            int G;
            int B;
            if (this.tbxPDFontColorR.Text != String.Empty && this.tbxPDFontColorG.Text != String.Empty && this.tbxPDFontColorB.Text != String.Empty)
            {
                try
                {
                    R = int.Parse(this.tbxPDFontColorR.Text);
                    G = int.Parse(this.tbxPDFontColorG.Text);
                    B = int.Parse(this.tbxPDFontColorB.Text);
                    if (R >= 0 && R <= COLOR_DEEP_MAXIMUM && G >= 0 && G <= COLOR_DEEP_MAXIMUM && B >= 0 && B <= COLOR_DEEP_MAXIMUM)
                    {
                        this.btnPDFontColor.BackColor = Color.FromArgb(R, G, B);
                        UpdateDisplayCommandItem(MainForm.EnumDisplayCommand.FONT_COLOR_R, -1, R);
                        UpdateDisplayCommandItem(MainForm.EnumDisplayCommand.FONT_COLOR_G, -1, G);
                        UpdateDisplayCommandItem(MainForm.EnumDisplayCommand.FONT_COLOR_B, -1, B);
                        return;
                    }
                }
                catch (Exception)
                {
                }
            }
            ///画面を戻す！
            int ItemIndex = 0;
            int ItemValue = 0;
            if (FindDisplayCommandItem(MainForm.EnumDisplayCommand.FONT_COLOR_R, ref ItemIndex, ref ItemValue))
            {
                this.tbxPDFontColorR.Text = ItemValue.ToString();
            }
            if (FindDisplayCommandItem(MainForm.EnumDisplayCommand.FONT_COLOR_G, ref ItemIndex, ref ItemValue))
            {
                this.tbxPDFontColorG.Text = ItemValue.ToString();
            }
            if (FindDisplayCommandItem(MainForm.EnumDisplayCommand.FONT_COLOR_B, ref ItemIndex, ref ItemValue))
            {
                this.tbxPDFontColorB.Text = ItemValue.ToString();
            }
        }

        /// <summary>
        /// PDLineフォント色ボタンステータス編集機能コール
        /// </summary>
        private void btnPDLineFontColor_Click(object sender, EventArgs e)
        {
            // Commits the per-line font color for the line in numericCurrentLineFontNumber. Valid
            // input paints the swatch and writes R, G and B into the three slots that
            // SearchLineFontColorEnums returns for that line; if the search fails, the swatch is
            // painted but nothing is stored. Invalid or empty input resets the swatch to
            // SystemColors.Control and writes COLOR_DEEP_UNAVAILABLE into all three slots instead
            // of restoring the boxes.
            int R;
            int G;
            int B;
            MainForm.EnumDisplayCommand FirstEnums;
            MainForm.EnumDisplayCommand SecondEnums;
            MainForm.EnumDisplayCommand ThirdEnums;
            if (this.tbxPDLineFontColorR.Text != String.Empty && this.tbxPDLineFontColorG.Text != String.Empty && this.tbxPDLineFontColorB.Text != String.Empty)
            {
                try
                {
                    R = int.Parse(this.tbxPDLineFontColorR.Text);
                    G = int.Parse(this.tbxPDLineFontColorG.Text);
                    B = int.Parse(this.tbxPDLineFontColorB.Text);
                    if (R >= 0 && R <= COLOR_DEEP_MAXIMUM && G >= 0 && G <= COLOR_DEEP_MAXIMUM && B >= 0 && B <= COLOR_DEEP_MAXIMUM)
                    {
                        this.btnPDLineFontColor.BackColor = Color.FromArgb(R, G, B);
                        if (SearchLineFontColorEnums((int)this.numericCurrentLineFontNumber.Value, out FirstEnums, out SecondEnums, out ThirdEnums))
                        {
                            UpdateDisplayCommandItem(FirstEnums, -1, R);
                            UpdateDisplayCommandItem(SecondEnums, -1, G);
                            UpdateDisplayCommandItem(ThirdEnums, -1, B);
                        }
                        return;
                    }
                }
                catch (Exception)
                {
                }
            }
            ///取消の値を設定する
            this.btnPDLineFontColor.BackColor = SystemColors.Control;
            // Storing COLOR_DEEP_UNAVAILABLE instead of reverting lets
            // btnApplyPDLineFontColor_Click choose between the set and clear frames from the
            // stored values alone.
            if (SearchLineFontColorEnums((int)this.numericCurrentLineFontNumber.Value, out FirstEnums, out SecondEnums, out ThirdEnums))
            {
                UpdateDisplayCommandItem(FirstEnums, -1, COLOR_DEEP_UNAVAILABLE);
                UpdateDisplayCommandItem(SecondEnums, -1, COLOR_DEEP_UNAVAILABLE);
                UpdateDisplayCommandItem(ThirdEnums, -1, COLOR_DEEP_UNAVAILABLE);
            }
        }

        /// <summary>
        /// PDLine背景色ボタンステータス編集機能コール
        /// </summary>
        private void btnPDLineBackgroundColor_Click(object sender, EventArgs e)
        {
            // Mirrors the line font-color handler for line background colors, keyed on
            // numericCurrentLineBackgroundNumber and SearchLineBackgroundColorEnums.
            int R;
            int G;
            int B;
            MainForm.EnumDisplayCommand FirstEnums;
            MainForm.EnumDisplayCommand SecondEnums;
            MainForm.EnumDisplayCommand ThirdEnums;
            if (this.tbxLineBackgroundColorR.Text != String.Empty && this.tbxLineBackgroundColorG.Text != String.Empty && this.tbxLineBackgroundColorB.Text != String.Empty)
            {
                try
                {
                    R = int.Parse(this.tbxLineBackgroundColorR.Text);
                    G = int.Parse(this.tbxLineBackgroundColorG.Text);
                    B = int.Parse(this.tbxLineBackgroundColorB.Text);
                    if (R >= 0 && R <= COLOR_DEEP_MAXIMUM && G >= 0 && G <= COLOR_DEEP_MAXIMUM && B >= 0 && B <= COLOR_DEEP_MAXIMUM)
                    {
                        this.btnPDLineBackgroundColor.BackColor = Color.FromArgb(R, G, B);
                        if (SearchLineBackgroundColorEnums((int)this.numericCurrentLineBackgroundNumber.Value, out FirstEnums, out SecondEnums, out ThirdEnums))
                        {
                            UpdateDisplayCommandItem(FirstEnums, -1, R);
                            UpdateDisplayCommandItem(SecondEnums, -1, G);
                            UpdateDisplayCommandItem(ThirdEnums, -1, B);
                        }
                        return;
                    }
                }
                catch (Exception)
                {
                }
            }
            ///取消の値を設定する
            this.btnPDLineBackgroundColor.BackColor = SystemColors.Control;
            if (SearchLineBackgroundColorEnums((int)this.numericCurrentLineBackgroundNumber.Value, out FirstEnums, out SecondEnums, out ThirdEnums))
            {
                UpdateDisplayCommandItem(FirstEnums, -1, COLOR_DEEP_UNAVAILABLE);
                UpdateDisplayCommandItem(SecondEnums, -1, COLOR_DEEP_UNAVAILABLE);
                UpdateDisplayCommandItem(ThirdEnums, -1, COLOR_DEEP_UNAVAILABLE);
            }
        }
        #endregion

        #region 設定保存と復旧機能
        /// <summary>
        /// 有効な状態の設定を復旧する
        /// </summary>
        private bool CheckAndUpdateConfigurationExceptColorItems()
        {
            // Without a display-command table there is nothing to update. Otherwise the five group
            // checks run in a fixed order and stop at the first false; groups checked before a
            // failure have already written their values into the table. Color items are not
            // touched here.
            if (DisplayCommandArray == null) return false;

            ///[PD Area Params]グループを復旧する
            if (!CheckAndUpdatePDAreaParamsPanel()) return false;

            ///[Advanced]グループを復旧する
            if (!CheckAndUpdateAdvancedGroupPanel()) return false;

            ///[Character Code]グループを復旧する
            if (!CheckAndUpdateCharacterCodeGroupPanel()) return false;

            ///[Picture Display]グループを復旧する
            if (!CheckAndUpdatePictureDisplayGroupPanel()) return false;

            ///[Screen Save]グループを復旧する
            if (!CheckAndUpdateScreenSaverGroupPanel()) return false;
            
            return true;
        }

        /// <summary>
        /// [PD Area Params]グループを復旧する
        /// </summary>
        private bool CheckAndUpdatePDAreaParamsPanel()
        {
            // Parses the four PD area boxes and checks that X + width and Y + height stay within
            // DEVICE_RESOLUTION_WIDTH and DEVICE_RESOLUTION_HEIGHT. For example, X 400 with width
            // 500 gives 900, which fails whenever the width limit is smaller. An empty box returns
            // false with no message, while a bound failure or parse exception shows a warning.
            // Only full success writes the four geometry items and the two counts into the table.
            int ValueWidth;
            int ValueHeight;
            int ValuePositionX;
            int ValuePositionY;
            string Description;
            string Caption;
            if (this.tbxPDAreaWidth.Text == String.Empty || this.tbxPDAreaHeight.Text == String.Empty
                || this.tbxPDAreaPositionX.Text == String.Empty || this.tbxPDAreaPositionY.Text == String.Empty) return false;
            try
            {
                ValueWidth = int.Parse(this.tbxPDAreaWidth.Text);
                ValueHeight = int.Parse(this.tbxPDAreaHeight.Text);
                ValuePositionX = int.Parse(this.tbxPDAreaPositionX.Text);
                ValuePositionY = int.Parse(this.tbxPDAreaPositionY.Text);
                // Only the far edges are checked, and the comparison is >, so an area ending
                // exactly on the resolution edge is accepted.
                if ((ValuePositionX + ValueWidth) > MainForm.DEVICE_RESOLUTION_WIDTH)
                {
                    Description = "DisplayAreaWidth or DisplayAreaPositionX is wrong value.";
                    Caption = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                    MessageBox.Show(Description, Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return false;
                }
                if ((ValuePositionY + ValueHeight) > MainForm.DEVICE_RESOLUTION_HEIGHT)
                {
                    Description = "DisplayAreaHeight or DisplayAreaPositionY is wrong value.";
                    Caption = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                    MessageBox.Show(Description, Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return false;
                }
                UpdateDisplayCommandItem(MainForm.EnumDisplayCommand.PD_SIZE_W, -1, ValueWidth);
                UpdateDisplayCommandItem(MainForm.EnumDisplayCommand.PD_SIZE_H, -1, ValueHeight);
                UpdateDisplayCommandItem(MainForm.EnumDisplayCommand.PD_POS_X, -1, ValuePositionX);
                UpdateDisplayCommandItem(MainForm.EnumDisplayCommand.PD_POS_Y, -1, ValuePositionY);

                // The counts come from NumericUpDown controls, so they need no parsing; the int
                // cast truncates the decimal Value.
                UpdateDisplayCommandItem(MainForm.EnumDisplayCommand.PD_LINE_COUNT, -1, (int)(this.numericLineCount.Value));
                UpdateDisplayCommandItem(MainForm.EnumDisplayCommand.PD_CHAR_COUNT, -1, (int)(this.numericCharCount.Value));
            }
            catch (Exception)
            {
                Caption = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                MessageBox.Show("Exception on CheckAndUpdatePDAreaParamsPanel()", Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }

            return true;
        }

        /// <summary>
        /// [Advanced]グループを復旧する
        /// </summary>
        private bool CheckAndUpdateAdvancedGroupPanel()
        {
            string Caption;

            // A missing selection returns false silently, so btnApplyAdvancedGroup_Click then
            // sends nothing and shows no message.
            if (this.comboCommandMode.SelectedIndex < 0 || this.comboDeviceBaudRate.SelectedIndex < 0)
            {
                return false;
            }

            try
            {
                // Combo indexes are stored as they are, and the same indexes are what the device
                // receives, so the item order in these combos matters.
                UpdateDisplayCommandItem(MainForm.EnumDisplayCommand.COMMAND_MODE, -1, this.comboCommandMode.SelectedIndex);
                UpdateDisplayCommandItem(MainForm.EnumDisplayCommand.COM_MODE, -1, this.comboDeviceBaudRate.SelectedIndex);
            }
            catch (Exception)
            {
                Caption = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                MessageBox.Show("Exception on CheckAndUpdateAdvancedGroupPanel()", Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }

            return true;
        }

        /// <summary>
        /// [Character Code]グループを復旧する
        /// </summary>
        private bool CheckAndUpdateCharacterCodeGroupPanel()
        {
            string Caption;
            if (this.comboCodePage.SelectedIndex < 0 || this.comboInternationalChar.SelectedIndex < 0 || this.comboDeviceLanguageFont.SelectedIndex < 0) return false;
            // Enum.IsDefined with a string matches member names exactly and case-sensitively, so
            // the case-insensitive Enum.Parse below, and the one in
            // btnApplyCharacterCodeGroup_Click, cannot fail on this text.
            if (!Enum.IsDefined(typeof(MainForm.EnumDeviceCodePage), comboCodePage.Text)) return false;

            try
            {
                // The code-page item stores the enum member's numeric value, while the other two
                // items store combo indexes.
                UpdateDisplayCommandItem(MainForm.EnumDisplayCommand.CODE_PAGE, -1, (int)(MainForm.EnumDeviceCodePage)Enum.Parse(typeof(MainForm.EnumDeviceCodePage), comboCodePage.Text, true));
                UpdateDisplayCommandItem(MainForm.EnumDisplayCommand.INTL_CHAR, -1, this.comboInternationalChar.SelectedIndex);
                UpdateDisplayCommandItem(MainForm.EnumDisplayCommand.CHINESEFONT, -1, this.comboDeviceLanguageFont.SelectedIndex);
            }
            catch (Exception)
            {
                Caption = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                MessageBox.Show("Exception on CheckAndUpdateCharacterCodeGroupPanel()", Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }
            return true;
        }

        /// <summary>
        /// [Picture Display]グループを復旧する
        /// </summary>
        private bool CheckAndUpdatePictureDisplayGroupPanel()
        {
            int PictureRunningMode = 0;
            string Caption;

            if (this.comboPictureScaleMode.SelectedIndex < 0 || this.tbxPictureSlideShowSpeed.Text == String.Empty)
            {
                return false;
            }
            try
            {
                // The display mode is stored before the speed text is parsed. A non-numeric speed
                // therefore leaves the new mode in the table even though the method returns false;
                // the running mode is then stored as 1 for on and 0 otherwise.
                UpdateDisplayCommandItem(MainForm.EnumDisplayCommand.PICTURE_DISPLAY_MODE, -1, this.comboPictureScaleMode.SelectedIndex);
                UpdateDisplayCommandItem(MainForm.EnumDisplayCommand.PICTURE_RUNNING_PERIOD, -1, int.Parse(this.tbxPictureSlideShowSpeed.Text));

                if (this.radioPictureRunningOn.Checked)
                {
                    PictureRunningMode = 1;
                }
                UpdateDisplayCommandItem(MainForm.EnumDisplayCommand.PICTURE_RUNNING_MODE, -1, PictureRunningMode);
            }
            catch (Exception)
            {
                Caption = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                MessageBox.Show("Exception on CheckAndUpdatePictureDisplayGroupPanel()", Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }

            return true;
        }

        /// <summary>
        /// [Screen Saver]グループを復旧する
        /// </summary>
        private bool CheckAndUpdateScreenSaverGroupPanel()
        {
            string Caption;

            if (this.comboScreenSaverScaleMode.SelectedIndex < 0 || this.tbxScreenSaverWaitTime.Text == String.Empty || this.tbxScreenSaverSlideShowSpeed.Text == String.Empty)
            {
                return false;
            }
            try
            {
                // As in the picture group, the display mode is written before either time box is
                // parsed, so a parse failure on a later box leaves the earlier writes in place.
                UpdateDisplayCommandItem(MainForm.EnumDisplayCommand.SCREEN_SAVER_DISPLAY_MODE, -1, this.comboScreenSaverScaleMode.SelectedIndex);
                UpdateDisplayCommandItem(MainForm.EnumDisplayCommand.SCREEN_SAVER_TIME, -1, int.Parse(this.tbxScreenSaverWaitTime.Text));
                UpdateDisplayCommandItem(MainForm.EnumDisplayCommand.SCREEN_SAVER_PERIOD, -1, int.Parse(this.tbxScreenSaverSlideShowSpeed.Text));
            }
            catch (Exception)
            {
                Caption = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                MessageBox.Show("Exception on CheckAndUpdateScreenSaverGroupPanel()", Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }

            return true;
        }
        #endregion

        #region プロジェクトファイルからLoad機能
        /// <summary>
        /// XML形式のプロジェクトファイルから読み込む
        /// </summary>
        private bool LoadDisplayProjectFromXmlFormat()
        {
            // An empty file name returns false at once, before any reader is opened and without
            // the failure message or fallback below.
            if (DisplayProjectFileName == String.Empty) return false;
            bool Success = true;
            string Description;
            string Caption;
            try
            {
                // Setting XmlResolver to null stops the reader from resolving external resources,
                // such as DTDs or entities, that the file references.
                ReaderStream = new XmlTextReader(DisplayProjectFileName);
                ReaderStream.XmlResolver = null;

                ///** [Start] <DisplayProject> ... </DisplayProject>
                Success = LoadApplicationProperty();
                // Each stage runs only if the previous one succeeded: application header, table
                // reset, display settings, graphic settings, then default image and albums. A
                // false at any stage skips the rest and leads to the failure path.
                if (Success)
                {
                    ///Display命令数組初期化
                    if (DisplayCommandArray == null)
                    {
                        // The table is allocated once and reused; InitialDisplayCommandArray
                        // resets its contents before the file's settings are read into it.
                        DisplayCommandArray = new MainForm.DISPLAYCOMMAND[DISPLAY_COMMAND_MAX_ITEM];
                    }
                    InitialDisplayCommandArray();

                    ///** [Start] <DisplaySetting> ... </DisplaySetting>
                    Success = LoadDisplaySettingProperty();
                    if (Success)
                    {
                        ///** [Start] <GraphicSetting> ... </GraphicSetting>
                        Success = LoadGraphicSettingProperty();      // 写真情報をロードする
                        if (Success)
                        {
                            if (IsSettingDefaultImage)
                            {
                                // The default picture's name is registered in the table only when
                                // the graphic settings marked a default image.
                                UpdateDisplayCommandItem(MainForm.EnumDisplayCommand.DEFAULT_PICTURE_FILE, -1, DeviceDefaultImage.ImageName);
                            }
                            if (ImageAlbumCollection.Count > 0)
                            {
                                for (int i = 0; i < ImageAlbumCollection.Count; i++)
                                {
                                    comboUserAlbums.Items.Add(ImageAlbumCollection[i].AlbumName);
                                }
                                // The first album is selected only when at least one was loaded;
                                // with none, the combo's selection is left untouched.
                                comboUserAlbums.SelectedIndex = 0;
                            }
                            ///** [End] <GraphicSetting> 【成功】
                        }
                        ///** [End] <GraphicSetting> 【失敗】
                    }
                    ///** [End] <DisplaySetting> 【成功】
                    ///** [End] <DisplaySetting> 【失敗】
                    if (Success)
                    {
                        ///Display命令数組にUserのStateにUpdate
                        UpdateAllDisplayControls();
                        // Controls are refreshed from the table and the editors enabled only after
                        // every stage has succeeded.
                        SetEditorAvailableCondition(true);
                    }
                }
                ///** [End] <DisplayProject> 【成功】
                ///** [End] <DisplayProject> 【失敗】
            }
            catch (Exception)
            {
                // Any exception, including XML or I/O errors while reading, a failed uint.Parse of
                // the revision, or an exception from a stage reader, counts as a failed load.
                Success = false;
            }
            finally
            {
                // The reader is closed whether or not loading succeeded, so the file is released
                // before any fallback runs.
                ReaderStream.Close();
            }

            if (!Success)
            {
                Description = "Load Project from " + DisplayProjectFileName + " is Failed!";
                // In automatic mode, the message also says a new project will be created, and
                // btnCreateNewProject_Click does so; otherwise InitializeApplication runs instead.
                if (chkApplicationAutomaticMode.Checked) Description += "\r\nApplication will create a new project for user.";
                Caption = ApplicationLanguageResources.GetString("MessageString_ErrorMessage", ApplicationLanguageCulture);
                MessageBox.Show(Description, Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                if(chkApplicationAutomaticMode.Checked){
                    ///新規プロジェクトを作成する！
                    btnCreateNewProject_Click(null, null);
                }
                else
                {
                    InitializeApplication();
                }
            }

            return Success;
        }

        /// <summary>
        /// アプリケーションプロパティーをロードする
        /// </summary>
        private bool LoadApplicationProperty()
        {
            // Requires an open ReaderStream. It moves to the Application element and accepts the
            // file only when the Vendor and Name attributes equal ApplicationVendor and
            // ApplicationName and Revision is non-empty. The revision text is parsed as uint into
            // LoadRevisionFromFile; text such as "-1" or "abc" throws, and the caller's catch
            // turns that into a failed load.
            if (ReaderStream == null) return false;

            ///** [Start] <Application ..."> 
            string ValueString = String.Empty;
            if (!MoveToXmlElementNode("Application")) return false;
            // A missing attribute and a mismatched value both return false, because the
            // short-circuit skips the comparison when GetXmlAttributeValue fails.
            if (!GetXmlAttributeValue("Vendor", ref ValueString) || ValueString != ApplicationVendor) return false;
            if (!GetXmlAttributeValue("Name", ref ValueString) || ValueString != ApplicationName) return false;
            if (!GetXmlAttributeValue("Revision", ref ValueString) || ValueString == String.Empty) return false;
            LoadRevisionFromFile = uint.Parse(ValueString);
            ///** [End] <Application ..."> 【失敗】
            return true;
        }
        #endregion
        #endregion
    }
}
