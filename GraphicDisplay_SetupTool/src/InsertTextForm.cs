/*
 * Collects text-drawing settings, checks them, and has the calling ImageProcessingForm draw the
 * text onto a bitmap that it then shows as a preview. InitialForm must run first to bind the
 * caller. ResetDialog must run before each use to record the source bitmap and reset every
 * control. Preview starts from OriginalBitmap and keeps the drawn result in CurrentBitmap. Apply
 * hands that result to the caller, while Cancel hands back OriginalBitmap. IsDoAnyChange records
 * whether any preview was drawn, so Cancel redraws the caller's preview only when needed.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GraphicDisplay_SetupTool
{
    public partial class InsertTextForm : Form
    {
        /// <summary>
        /// Set only by InitialForm; every button handler uses it, so InitialForm must be called
        /// before the dialog is shown.
        /// </summary>
        private ImageProcessingForm CallerObject;
        /// <summary>
        /// Bitmap given to ResetDialog; each preview starts from it, Cancel restores it, and its
        /// size bounds the insert position.
        /// </summary>
        private Bitmap OriginalBitmap;
        /// <summary>
        /// Null until the first successful preview; Apply gives it to the caller.
        /// </summary>
        private Bitmap CurrentBitmap;
        /// <summary>
        /// True once a preview has been drawn since the last ResetDialog.
        /// </summary>
        private bool IsDoAnyChange = false;

        public InsertTextForm()
        {
            InitializeComponent();

            // システムで使用できる全フォントを追加
            foreach (FontFamily oneFontFamily in FontFamily.Families)
            {
                comboSelectedFont.Items.Add(oneFontFamily.Name);
            }

            // システムで使用できる全色名(System.Drawing.Color)を追加
            Type colorType = typeof(Color);
            // Named colours are static properties of Color, but the instance properties R, G, B,
            // A, Name and the Is flags are returned too, hence the name filter below.
            System.Reflection.PropertyInfo[] colorProperties = colorType.GetProperties();
            for (int i = 0; i < colorProperties.Length; ++i)
            {
                // Color構造体のプロパティ名から、Transparent・色成分名・判定用プロパティは除外
                if (colorProperties[i].Name != "Transparent" &&
                    colorProperties[i].Name != "R" && colorProperties[i].Name != "G" && colorProperties[i].Name != "B" && colorProperties[i].Name != "A" &&
                    colorProperties[i].Name != "IsKnownColor" && colorProperties[i].Name != "IsEmpty" &&
                    colorProperties[i].Name != "IsNamedColor" && colorProperties[i].Name != "IsSystemColor" &&
                    colorProperties[i].Name != "Name")
                {
                    // Both colour lists get the same names in the same order.
                    comboFontColor1.Items.Add(colorProperties[i].Name);
                    comboFontColor2.Items.Add(colorProperties[i].Name);
                }
            }
        }

        internal void InitialForm(object MyObject)
        {
            CallerObject = (ImageProcessingForm)MyObject;
        }

        internal void ResetDialog(Bitmap SourceBitmap)
        {
            OriginalBitmap = SourceBitmap;
            CurrentBitmap = SourceBitmap;
            IsDoAnyChange = false;

            // パラメータ初期化
            tbxInsertPositionX.Text = string.Empty;
            tbxInsertPositionY.Text = string.Empty;
            tbxTextString.Text = string.Empty;
            // Maximum is 255, so text starts fully opaque.
            numericColorOpacity.Value = numericColorOpacity.Maximum;
            comboSelectedFont.SelectedIndex = 0;
            // 標準pt数
            comboFontSize.SelectedIndex = 2;
            // コンボボックス
            comboFontColor1.SelectedIndex = -1;
            // No colour is preselected, so Preview does nothing until colour 1 is chosen.
            comboFontColor2.SelectedIndex = -1;
            // Verticalをデフォルト
            comboGradientStyle.SelectedIndex = 3;
            // 横書きをデフォルト
            comboOutputAngle.SelectedIndex = 0;
            // 各チェックボックス
            chkFontStyleBold.Checked = false;
            chkFontStyleItalic.Checked = false;
            chkFontStyleStrikeout.Checked = false;
            chkFontStyleUnderline.Checked = false;
            // グラデーションを解除し、関連コンボボックスの有効状態を更新
            chkColorGradient.Checked = false;
            // Setting Checked to false raises CheckedChanged only when the value actually changes,
            // so the handler is called directly to be sure colour 2 and the style combo end up
            // disabled.
            chkColorGradient_CheckedChanged(null, null);
        }

        /// <summary>
        /// Any missing or invalid input makes it return silently, leaving the previous preview on
        /// screen.
        /// </summary>
        private void btnPreviewText_Click(object sender, EventArgs e)
        {
            // 空（Null）チェック
            if (string.IsNullOrEmpty(tbxInsertPositionX.Text) ||
                string.IsNullOrEmpty(tbxInsertPositionY.Text) ||
                string.IsNullOrEmpty(tbxTextString.Text))
            {
                return;
            }
            // コンボボックス選択チェック
            if (comboSelectedFont.SelectedIndex < 0 ||
                comboFontSize.SelectedIndex < 0 ||
                comboFontColor1.SelectedIndex < 0)
            {
                return;
            }
            if (chkColorGradient.Checked &&
                (comboFontColor2.SelectedIndex < 0 || comboGradientStyle.SelectedIndex < 0))
            {
                return;
            }

            int xPos = -1;
            int yPos = -1;
            int fontSize = -1;
            int outputAngle = 0;
            int opacity = 255;

            // 数値入力チェック
            try
            {
                // Negative or non-numeric text makes uint.Parse throw, which the catch below turns
                // into a silent return.
                xPos = (int)uint.Parse(tbxInsertPositionX.Text);
                yPos = (int)uint.Parse(tbxInsertPositionY.Text);
                // ptをpixelに変換
                fontSize = (int)uint.Parse(comboFontSize.Text.Replace(" ", "").Replace("pt", ""));
                // Size comes from the item text, e.g. "10 pt" becomes "10"; sizes below 8 or a
                // position outside the bitmap stop the preview.
                if (fontSize < 8 || xPos < 0 || yPos < 0 ||
                    xPos >= OriginalBitmap.Width || yPos >= OriginalBitmap.Height)
                {
                    return;
                }
                // Points to pixels at 96 DPI, with integer division: 10 pt gives 960 / 72 = 13.
                fontSize = fontSize * 96 / 72;
                // Index 0 is "0 (360)", which would not parse, so it keeps the default angle 0.
                if (comboOutputAngle.SelectedIndex != 0)
                {
                    outputAngle = (int)uint.Parse(comboOutputAngle.Text);
                }
                // The 0 to 255 opacity value is passed on as it is.
                opacity = (int)numericColorOpacity.Value;
            }
            catch (Exception)
            {
                // 無視
                return;
            }

            // コンボボックスから選択したグラデーションスタイルを取り出す
            LinearGradientMode selectedGradientMode = LinearGradientMode.Vertical;
            if (chkColorGradient.Checked)
            {
                // Matches on the text, so any other entry, including "Vertical", leaves Vertical.
                if (comboGradientStyle.Text == "BackwardDiagonal")
                    selectedGradientMode = LinearGradientMode.BackwardDiagonal;
                else if (comboGradientStyle.Text == "ForwardDiagonal")
                    selectedGradientMode = LinearGradientMode.ForwardDiagonal;
                else if (comboGradientStyle.Text == "Horizontal")
                    selectedGradientMode = LinearGradientMode.Horizontal;
            }

            // コンボボックスから選択した文字スタイルを生成
            FontStyle selectedFontStyle = FontStyle.Regular;
            // Styles combine as flags, e.g. Bold and Underline checked give Bold | Underline.
            if (chkFontStyleBold.Checked)
                selectedFontStyle |= FontStyle.Bold;
            if (chkFontStyleItalic.Checked)
                selectedFontStyle |= FontStyle.Italic;
            if (chkFontStyleStrikeout.Checked)
                selectedFontStyle |= FontStyle.Strikeout;
            if (chkFontStyleUnderline.Checked)
                selectedFontStyle |= FontStyle.Underline;

            // テキスト描写実行のため、実行フラグをセット
            IsDoAnyChange = true;

            // プレビュー画像作成
            CurrentBitmap = OriginalBitmap;
            // CurrentBitmap starts as the same object as OriginalBitmap and is passed by ref, so
            // InsertTextString can replace it with the drawn result.
            if (!chkColorGradient.Checked)
            {
                // グラデーションを使用しない場合(1色のみ)
                CallerObject.InsertTextString(ref CurrentBitmap, xPos, yPos, tbxTextString.Text, comboSelectedFont.Text,
                                              fontSize, selectedFontStyle, comboFontColor1.Text, outputAngle, opacity);
            }
            else
            {
                // グラデーションを使用する場合
                CallerObject.InsertTextString(ref CurrentBitmap, xPos, yPos, tbxTextString.Text, comboSelectedFont.Text, fontSize,
                                              selectedFontStyle, comboFontColor1.Text, comboFontColor2.Text, selectedGradientMode,
                                              outputAngle, opacity);
            }

            // プレビュー表示
            CallerObject.InternalCurrentBitmap = CurrentBitmap;
            // The caller's working image is set first so the preview shows the new text.
            CallerObject.PreviewProcessingImage();
        }

        /// <summary>
        /// Uses the last preview only; settings changed after it without pressing Preview are not
        /// applied.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // 最後に表示されたプレビュー画像をコピー
            CallerObject.InternalCurrentBitmap = CurrentBitmap;
            // 閉じる
            this.Hide();
            // The form is hidden rather than disposed, so the same instance can be reset and shown
            // again.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // 作業中画像を、無加工の最初の画像に復元
            CallerObject.InternalCurrentBitmap = OriginalBitmap;
            // 画像変更があればプレビュー
            if (IsDoAnyChange)
            {
                // Redraws only when a preview has replaced the caller's image.
                CallerObject.PreviewProcessingImage();
            }
            // 閉じる
            this.Hide();
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Also called directly from ResetDialog with null arguments, so it must not use sender or
        /// e.
        /// </summary>
        private void chkColorGradient_CheckedChanged(object sender, EventArgs e)
        {
            comboFontColor2.Enabled = chkColorGradient.Checked;
            comboGradientStyle.Enabled = chkColorGradient.Checked;
        }
    }
}
