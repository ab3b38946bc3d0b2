/*
 * Shows a localized help text in the status bar while the mouse is over any of a fixed set of form
 * controls. It also keeps application options as named values under one machine-wide registry key
 * and converts hex text to bytes. CreatePopupHelpEventHandlerForControls wires each listed
 * control's MouseEnter to a single dispatcher and its MouseLeave to a single clearing handler. The
 * dispatcher routes by the sender's runtime type name to a per-type ShowPopupHelpDescription
 * overload, which picks a resource key from the control's Name and writes the looked-up string
 * into lblStatusBar. The read and write registry methods share the ApplicationRegistryKey path and
 * return false when that key cannot be opened, and each registry method opens and closes its own
 * key handle, so no handle is held between calls.
 */
using System;
using System.Drawing.Drawing2D;
using System.Text;
using System.IO.Ports;
using System.ComponentModel;
using System.Windows.Forms;
using MessagingToolkit.Barcode;
using Microsoft.Win32;

using GraphicDisplay_SetupTool.Properties ;

namespace GraphicDisplay_SetupTool
	/// <summary>
	/// MainForm : Winform Class for User Setting
	/// </summary>
{
	public partial class MainForm : Form
	{
		//--------------------[ User Defined Functions For All Controls ]--------------------//
		//----[ Using Popup Help Description ]----
		private void CreatePopupHelpEventHandlerForControls()
		{
			//------ For Buttons ------
			btnComPort.MouseEnter 							+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			// Every control wired here has a matching case in the ShowPopupHelpDescription
			// overload for its type. Adding a control to the help therefore takes this pair of
			// lines plus a case label there. A control wired here but missing from its switch
			// shows nothing new on hover, because the label keeps whatever text it already had.
			btnComPort.MouseLeave 							+= new System.EventHandler(AnyControlInMouseLeave);
			// Each += adds another subscription. If this method were called a second time, every
			// hover would run its handler twice, though the visible text would not change because
			// both runs write the same string.
			btnReadDeviceConfiguration.MouseEnter 			+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnReadDeviceConfiguration.MouseLeave 			+= new System.EventHandler(AnyControlInMouseLeave);
			btnResetDefaultConfiguration.MouseEnter 		+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnResetDefaultConfiguration.MouseLeave 		+= new System.EventHandler(AnyControlInMouseLeave);
			btnApplyPDSetting.MouseEnter 					+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnApplyPDSetting.MouseLeave 					+= new System.EventHandler(AnyControlInMouseLeave);
			// The seven ...ColorSelection buttons and the seven plain color buttons further down
			// are all wired one by one. The Button overload folds each of these two groups onto
			// one shared resource key, so every button in a group shows the same text.
			btnPDFontColorSelection.MouseEnter 				+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnPDFontColorSelection.MouseLeave 				+= new System.EventHandler(AnyControlInMouseLeave);
			btnPDAreaColorSelection.MouseEnter 				+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnPDAreaColorSelection.MouseLeave 				+= new System.EventHandler(AnyControlInMouseLeave);
			btnPDLineFontColorSelection.MouseEnter 			+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnPDLineFontColorSelection.MouseLeave 			+= new System.EventHandler(AnyControlInMouseLeave);
			btnPDLineBackgroundColorSelection.MouseEnter 	+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnPDLineBackgroundColorSelection.MouseLeave 	+= new System.EventHandler(AnyControlInMouseLeave);
			btnBackgroundColorSelection.MouseEnter 			+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnBackgroundColorSelection.MouseLeave 			+= new System.EventHandler(AnyControlInMouseLeave);
			btnDynamicTextFontColorSelection.MouseEnter 	+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnDynamicTextFontColorSelection.MouseLeave 	+= new System.EventHandler(AnyControlInMouseLeave);
			btnDynamicTextBackColorSelection.MouseEnter 	+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnDynamicTextBackColorSelection.MouseLeave 	+= new System.EventHandler(AnyControlInMouseLeave);
			btnPDFontColor.MouseEnter 						+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnPDFontColor.MouseLeave 						+= new System.EventHandler(AnyControlInMouseLeave);
			btnPDAreaColor.MouseEnter 						+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnPDAreaColor.MouseLeave 						+= new System.EventHandler(AnyControlInMouseLeave);
			btnPDLineFontColor.MouseEnter 					+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnPDLineFontColor.MouseLeave 					+= new System.EventHandler(AnyControlInMouseLeave);
			btnPDLineBackgroundColor.MouseEnter 			+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnPDLineBackgroundColor.MouseLeave 			+= new System.EventHandler(AnyControlInMouseLeave);
			btnBackgroundColor.MouseEnter 					+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnBackgroundColor.MouseLeave 					+= new System.EventHandler(AnyControlInMouseLeave);
			btnDynamicTextFontColor.MouseEnter 				+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnDynamicTextFontColor.MouseLeave 				+= new System.EventHandler(AnyControlInMouseLeave);
			btnDynamicTextBackColor.MouseEnter 				+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnDynamicTextBackColor.MouseLeave 				+= new System.EventHandler(AnyControlInMouseLeave);
			btnSelectFirmwareFile.MouseEnter 				+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnSelectFirmwareFile.MouseLeave 				+= new System.EventHandler(AnyControlInMouseLeave);
			btnDownloadFirmwareFile.MouseEnter 				+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnDownloadFirmwareFile.MouseLeave 				+= new System.EventHandler(AnyControlInMouseLeave);
			btnDownloadAlbumImages.MouseEnter 				+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnDownloadAlbumImages.MouseLeave 				+= new System.EventHandler(AnyControlInMouseLeave);
			btnSelectAddImage.MouseEnter 					+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnSelectAddImage.MouseLeave 					+= new System.EventHandler(AnyControlInMouseLeave);
			btnSelectRemoveImage.MouseEnter 				+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnSelectRemoveImage.MouseLeave 				+= new System.EventHandler(AnyControlInMouseLeave);
			btnShowSelectedImageOnDevice.MouseEnter 		+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnShowSelectedImageOnDevice.MouseLeave 		+= new System.EventHandler(AnyControlInMouseLeave);
			btnSelectNewDefaultImage.MouseEnter 			+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnSelectNewDefaultImage.MouseLeave 			+= new System.EventHandler(AnyControlInMouseLeave);
			btnPreviewDefaultImage.MouseEnter 				+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnPreviewDefaultImage.MouseLeave 				+= new System.EventHandler(AnyControlInMouseLeave);
			btnDownloadDefaultImage.MouseEnter 				+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnDownloadDefaultImage.MouseLeave 				+= new System.EventHandler(AnyControlInMouseLeave);
			// The cursor, clear and display-mode buttons from here on each map to a key built as
			// HelpDescription_ plus the button's Name, the pattern most entries follow.
			btnCursorOn.MouseEnter 							+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnCursorOn.MouseLeave 							+= new System.EventHandler(AnyControlInMouseLeave);
			btnCursorOff.MouseEnter 						+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnCursorOff.MouseLeave 						+= new System.EventHandler(AnyControlInMouseLeave);
			btnCursorMoveHome.MouseEnter 					+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnCursorMoveHome.MouseLeave 					+= new System.EventHandler(AnyControlInMouseLeave);
			btnCursorMoveLeftMost.MouseEnter 				+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnCursorMoveLeftMost.MouseLeave 				+= new System.EventHandler(AnyControlInMouseLeave);
			btnCursorMoveRightMost.MouseEnter 				+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnCursorMoveRightMost.MouseLeave 				+= new System.EventHandler(AnyControlInMouseLeave);
			btnChangeTextPosition.MouseEnter 				+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnChangeTextPosition.MouseLeave 				+= new System.EventHandler(AnyControlInMouseLeave);
			btnClearDisplayScreen.MouseEnter 				+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnClearDisplayScreen.MouseLeave 				+= new System.EventHandler(AnyControlInMouseLeave);
			btnClearCursorLine.MouseEnter 					+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnClearCursorLine.MouseLeave 					+= new System.EventHandler(AnyControlInMouseLeave);
			btnOverwriteMode.MouseEnter 					+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnOverwriteMode.MouseLeave 					+= new System.EventHandler(AnyControlInMouseLeave);
			btnVerticalScrollMode.MouseEnter 				+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnVerticalScrollMode.MouseLeave 				+= new System.EventHandler(AnyControlInMouseLeave);
			btnHorizontalScrollMode.MouseEnter 				+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			btnHorizontalScrollMode.MouseLeave 				+= new System.EventHandler(AnyControlInMouseLeave);
			
			//------ For ComboBoxes ------
			comboPictureScaleMode.MouseEnter 				+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			// ComboBoxes are recognized by the exact type name System.Windows.Forms.ComboBox. A
			// control whose class derives from ComboBox has a different runtime type name, falls
			// to the default branch of the dispatcher and gets no help text.
			comboPictureScaleMode.MouseLeave 				+= new System.EventHandler(AnyControlInMouseLeave);
			comboScreenSaverScaleMode.MouseEnter 			+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			comboScreenSaverScaleMode.MouseLeave 			+= new System.EventHandler(AnyControlInMouseLeave);
			comboUserAlbums.MouseEnter 						+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			comboUserAlbums.MouseLeave 						+= new System.EventHandler(AnyControlInMouseLeave);
			comboBaudRate.MouseEnter 						+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			comboBaudRate.MouseLeave 						+= new System.EventHandler(AnyControlInMouseLeave);
			comboDeviceBaudRate.MouseEnter 					+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			comboDeviceBaudRate.MouseLeave 					+= new System.EventHandler(AnyControlInMouseLeave);
			comboCodePage.MouseEnter 						+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			comboCodePage.MouseLeave 						+= new System.EventHandler(AnyControlInMouseLeave);
			comboTextDisplaySizeMode.MouseEnter 			+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			comboTextDisplaySizeMode.MouseLeave 			+= new System.EventHandler(AnyControlInMouseLeave);
			
			//------ For NumericUpDowns ------
			numericLineCount.MouseEnter 					+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			// The two current-line number controls wired just below share a single help key in the
			// NumericUpDown overload.
			numericLineCount.MouseLeave 					+= new System.EventHandler(AnyControlInMouseLeave);
			numericCharCount.MouseEnter 					+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			numericCharCount.MouseLeave 					+= new System.EventHandler(AnyControlInMouseLeave);
			numericCurrentLineFontNumber.MouseEnter 		+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			numericCurrentLineFontNumber.MouseLeave 		+= new System.EventHandler(AnyControlInMouseLeave);
			numericCurrentLineBackgroundNumber.MouseEnter 	+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			numericCurrentLineBackgroundNumber.MouseLeave 	+= new System.EventHandler(AnyControlInMouseLeave);
			
			//------ For TextBoxes ------
			tbxPDFontColorR.MouseEnter 						+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			// The R, G and B boxes of each color are wired separately. The TextBox overload groups
			// them by channel into two sets with different keys. The PD font, PD area and
			// background boxes use the ..._NotAllowIllegal keys, while the line and dynamic-text
			// boxes use the ..._AllowIllegal keys.
			tbxPDFontColorR.MouseLeave 						+= new System.EventHandler(AnyControlInMouseLeave);
			tbxPDFontColorG.MouseEnter 						+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			tbxPDFontColorG.MouseLeave 						+= new System.EventHandler(AnyControlInMouseLeave);
			tbxPDFontColorB.MouseEnter 						+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			tbxPDFontColorB.MouseLeave 						+= new System.EventHandler(AnyControlInMouseLeave);
			tbxPDAreaColorR.MouseEnter 						+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			tbxPDAreaColorR.MouseLeave 						+= new System.EventHandler(AnyControlInMouseLeave);
			tbxPDAreaColorG.MouseEnter 						+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			tbxPDAreaColorG.MouseLeave 						+= new System.EventHandler(AnyControlInMouseLeave);
			tbxPDAreaColorB.MouseEnter 						+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			tbxPDAreaColorB.MouseLeave 						+= new System.EventHandler(AnyControlInMouseLeave);
			tbxPDLineFontColorR.MouseEnter 					+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			tbxPDLineFontColorR.MouseLeave 					+= new System.EventHandler(AnyControlInMouseLeave);
			tbxPDLineFontColorG.MouseEnter 					+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			tbxPDLineFontColorG.MouseLeave 					+= new System.EventHandler(AnyControlInMouseLeave);
			tbxPDLineFontColorB.MouseEnter 					+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			tbxPDLineFontColorB.MouseLeave 					+= new System.EventHandler(AnyControlInMouseLeave);
			tbxLineBackgroundColorR.MouseEnter 				+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			tbxLineBackgroundColorR.MouseLeave 				+= new System.EventHandler(AnyControlInMouseLeave);
			tbxLineBackgroundColorG.MouseEnter 				+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			tbxLineBackgroundColorG.MouseLeave 				+= new System.EventHandler(AnyControlInMouseLeave);
			tbxLineBackgroundColorB.MouseEnter 				+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			tbxLineBackgroundColorB.MouseLeave 				+= new System.EventHandler(AnyControlInMouseLeave);
			tbxBackgroungColorR.MouseEnter 					+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			tbxBackgroungColorR.MouseLeave 					+= new System.EventHandler(AnyControlInMouseLeave);
			tbxBackgroungColorG.MouseEnter 					+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			tbxBackgroungColorG.MouseLeave 					+= new System.EventHandler(AnyControlInMouseLeave);
			tbxBackgroungColorB.MouseEnter 					+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			tbxBackgroungColorB.MouseLeave 					+= new System.EventHandler(AnyControlInMouseLeave);
			tbxDynamicTextFontColorR.MouseEnter 			+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			tbxDynamicTextFontColorR.MouseLeave 			+= new System.EventHandler(AnyControlInMouseLeave);
			tbxDynamicTextFontColorG.MouseEnter 			+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			tbxDynamicTextFontColorG.MouseLeave 			+= new System.EventHandler(AnyControlInMouseLeave);
			tbxDynamicTextFontColorB.MouseEnter 			+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			tbxDynamicTextFontColorB.MouseLeave 			+= new System.EventHandler(AnyControlInMouseLeave);
			tbxDynamicTextBackColorR.MouseEnter 			+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			tbxDynamicTextBackColorR.MouseLeave 			+= new System.EventHandler(AnyControlInMouseLeave);
			tbxDynamicTextBackColorG.MouseEnter 			+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			tbxDynamicTextBackColorG.MouseLeave 			+= new System.EventHandler(AnyControlInMouseLeave);
			tbxDynamicTextBackColorB.MouseEnter 			+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			tbxDynamicTextBackColorB.MouseLeave 			+= new System.EventHandler(AnyControlInMouseLeave);
			// Unlike the color boxes, each of the three timing boxes has its own help key.
			tbxPictureSlideShowSpeed.MouseEnter 			+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			tbxPictureSlideShowSpeed.MouseLeave 			+= new System.EventHandler(AnyControlInMouseLeave);
			tbxScreenSaverWaitTime.MouseEnter 				+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			tbxScreenSaverWaitTime.MouseLeave 				+= new System.EventHandler(AnyControlInMouseLeave);
			tbxScreenSaverSlideShowSpeed.MouseEnter 		+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			tbxScreenSaverSlideShowSpeed.MouseLeave 		+= new System.EventHandler(AnyControlInMouseLeave);
			
			//------ For RadioButtons ------
			radioPictureRunningOn.MouseEnter 				+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			// Each of the four On/Off radio buttons has a distinct key in the RadioButton
			// overload.
			radioPictureRunningOn.MouseLeave 				+= new System.EventHandler(AnyControlInMouseLeave);
			radioPictureRunningOff.MouseEnter 				+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			radioPictureRunningOff.MouseLeave 				+= new System.EventHandler(AnyControlInMouseLeave);
			radioScreenSaverRunningOn.MouseEnter 			+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			radioScreenSaverRunningOn.MouseLeave 			+= new System.EventHandler(AnyControlInMouseLeave);
			radioScreenSaverRunningOff.MouseEnter 			+= new System.EventHandler(AnalysisWhichControlInMouseEnter);
			radioScreenSaverRunningOff.MouseLeave 			+= new System.EventHandler(AnyControlInMouseLeave);
		}
		/// <summary>
		/// This is the single MouseEnter handler for every wired control. Sender arrives as object,
		/// and C# picks an overload at compile time from the declared type. The method therefore
		/// recovers the real type at run time and casts to it, which selects the matching
		/// ShowPopupHelpDescription overload.
		/// </summary>
		private void AnalysisWhichControlInMouseEnter(object sender, System.EventArgs e)
		{
			//======[ Return if Sender Is Null ]======//
			if( sender == null ) return;
			
			// The match is on the full type name string rather than on type tests, so only
			// instances whose class is exactly one of these five framework types get help. For
			// example, hovering btnPDAreaColorSelection yields System.Windows.Forms.Button, which
			// calls the Button overload, which falls through the shared case group to the key
			// HelpDescription_btnColorSelection.
			switch( sender.GetType().ToString() )
			{
					//------[ For Buttons ]------
				case "System.Windows.Forms.Button"		: ShowPopupHelpDescription((Button)sender);
															 break;
					//------[ For ComboBoxes  ]------
				case "System.Windows.Forms.ComboBox"	: ShowPopupHelpDescription((ComboBox)sender);
															 break;
					//------[ For NumericUpDown  ]------
				case "System.Windows.Forms.NumericUpDown"	: ShowPopupHelpDescription((NumericUpDown)sender);
															 break;
					//------[ For TextBox ]------
				case "System.Windows.Forms.TextBox"  	: ShowPopupHelpDescription((TextBox)sender);
															 break;
					//------[ For RadionButton ]------
				case "System.Windows.Forms.RadioButton" : ShowPopupHelpDescription((RadioButton)sender);
															 break;
				// Any other control type returns without touching lblStatusBar, so its current
				// text stays.
				default: return;
			}
		}
		/// <summary>
		/// This overload maps each wired button's Name to a help resource key and writes the
		/// looked-up text, in ApplicationLanguageCulture, into lblStatusBar. The case labels must
		/// equal the designer names character for character. A renamed button no longer matches any
		/// case and silently shows nothing.
		/// </summary>
		private void ShowPopupHelpDescription(System.Windows.Forms.Button ControlObject)
		{
			//======[ Return if Help Control Is Null and Culture Is Null ]======//
			if( ControlObject == null || ApplicationLanguageCulture == null ) return;
			
			// Names not listed leave lblStatusBar unchanged. Buttons that do the same kind of job
			// fall through to one shared key.
			switch(ControlObject.Name)
			{
					//------[ For Buttons ]------
				case "btnComPort"					: 	lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_btnComPort" , ApplicationLanguageCulture);
														 	break;
				case "btnReadDeviceConfiguration"	: 	lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_btnReadDeviceConfiguration" , ApplicationLanguageCulture);
														 	break;
				case "btnResetDefaultConfiguration"	: 	lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_btnResetDefaultConfiguration" , ApplicationLanguageCulture);
														 	break;
				case "btnApplyPDSetting"			: 	lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_btnApplyPDSetting" , ApplicationLanguageCulture);
														 	break;
				// These seven buttons all end at HelpDescription_btnColorSelection, so editing
				// that one resource changes the help for all of them at once.
				case "btnPDFontColorSelection"      : 
				case "btnPDAreaColorSelection"		:		 
				case "btnPDLineFontColorSelection" 	:					 
				case "btnPDLineBackgroundColorSelection":		 
				case "btnBackgroundColorSelection"	:					 
				case "btnDynamicTextFontColorSelection"	:					 
				case "btnDynamicTextBackColorSelection" :  lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_btnColorSelection" , ApplicationLanguageCulture);
														 	break;
				// The seven plain color buttons likewise share HelpDescription_btnChangeColor.
				// Another color button would need only its own case label added to this group.
				case "btnPDFontColor"      			: 
				case "btnPDAreaColor"				:		 
				case "btnPDLineFontColor" 			:					 
				case "btnPDLineBackgroundColor"		:		 
				case "btnBackgroundColor"			:					 
				case "btnDynamicTextFontColor"		:					 
				case "btnDynamicTextBackColor" 		:  	 lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_btnChangeColor" , ApplicationLanguageCulture);
														 	break;
				case "btnSelectFirmwareFile"		:  	lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_btnSelectFirmwareFile" , ApplicationLanguageCulture);
														    break;
				case "btnDownloadFirmwareFile"		:  	lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_btnDownloadFirmwareFile" , ApplicationLanguageCulture);
														    break;
				case "btnDownloadAlbumImages"		:  	lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_btnDownloadAlbumImages" , ApplicationLanguageCulture);
														    break;
				case "btnSelectAddImage"			:  	lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_btnSelectAddImage" , ApplicationLanguageCulture);
														    break;
				case "btnSelectRemoveImage"			:  	lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_btnSelectRemoveImage" , ApplicationLanguageCulture);
														    break;
				case "btnShowSelectedImageOnDevice"		:  	lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_btnShowSelectedImageOnDevice" , ApplicationLanguageCulture);
														        break;
				case "btnSelectNewDefaultImage"		:  	lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_btnSelectNewDefaultImage" , ApplicationLanguageCulture);
														    break;
				case "btnPreviewDefaultImage"		:  	lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_btnPreviewDefaultImage" , ApplicationLanguageCulture);
														    break;
				case "btnDownloadDefaultImage"		:  	lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_btnDownloadDefaultImage" , ApplicationLanguageCulture);
														    break;
				case "btnCursorOn"		            :   lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_btnCursorOn" , ApplicationLanguageCulture);
														    break;
				case "btnCursorOff"		            :   lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_btnCursorOff" , ApplicationLanguageCulture);
														    break;
				case "btnCursorMoveHome"		    :  	lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_btnCursorMoveHome" , ApplicationLanguageCulture);
														    break;
				case "btnCursorMoveLeftMost"		:   lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_btnCursorMoveLeftMost" , ApplicationLanguageCulture);
														    break;
				case "btnCursorMoveRightMost"		:   lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_btnCursorMoveRightMost" , ApplicationLanguageCulture);
														    break;
				case "btnChangeTextPosition"		:   lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_btnChangeTextPosition" , ApplicationLanguageCulture);
														    break;
				case "btnClearDisplayScreen"		:   lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_btnClearDisplayScreen" , ApplicationLanguageCulture);
														    break;
				case "btnClearCursorLine"		    :   lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_btnClearCursorLine" , ApplicationLanguageCulture);
														    break;
				case "btnOverwriteMode"		        :   lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_btnOverwriteMode" , ApplicationLanguageCulture);
														    break;
				case "btnVerticalScrollMode"		:   lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_btnVerticalScrollMode" , ApplicationLanguageCulture);
														    break;
				case "btnHorizontalScrollMode"    	:   lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_btnHorizontalScrollMode" , ApplicationLanguageCulture);
														    break;
			}
		}
		/// <summary>
		/// This is the ComboBox form of the same name-to-key mapping. Each of the seven wired
		/// ComboBoxes has its own key, built as HelpDescription_ plus its Name.
		/// </summary>
		private void ShowPopupHelpDescription(System.Windows.Forms.ComboBox ControlObject)
		{
			//======[ Return if Help Control Is Null ]======//
			if( ControlObject == null ) return;
			
			// An unlisted name leaves the label as it was, with no fallback text.
			switch(ControlObject.Name)
			{
					//------[ For ComboBoxes ]------
				case "comboPictureScaleMode"		:  lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_comboPictureScaleMode" , ApplicationLanguageCulture);
														    break;
				case "comboScreenSaverScaleMode"	:  lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_comboScreenSaverScaleMode" , ApplicationLanguageCulture);
														    break;
				case "comboUserAlbums"				:  lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_comboUserAlbums" , ApplicationLanguageCulture);
														    break;
				// comboDeviceBaudRate and comboBaudRate are separate controls with separate keys,
				// so their help texts can differ.
				case "comboDeviceBaudRate"			:  lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_comboDeviceBaudRate" , ApplicationLanguageCulture);
														    break;
				case "comboBaudRate"				:  lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_comboBaudRate" , ApplicationLanguageCulture);
														    break;
				case "comboCodePage"				:  lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_comboCodePage" , ApplicationLanguageCulture);
														    break;
				case "comboTextDisplaySizeMode"		:  lblStatusBar.Text = 
															ApplicationLanguageResources.GetString("HelpDescription_comboTextDisplaySizeMode" , ApplicationLanguageCulture);
														    break;
			}
		}
		/// <summary>
		/// This is the NumericUpDown form of the mapping. There is no default case, so unknown
		/// names change nothing.
		/// </summary>
		private void ShowPopupHelpDescription(System.Windows.Forms.NumericUpDown ControlObject)
		{
			//======[ Return if Help Control Is Null ]======//
			if( ControlObject == null ) return;
			
			switch(ControlObject.Name)
			{
					//------[ For NumericUpDowns ]------
				case "numericLineCount"		:  lblStatusBar.Text = 
														ApplicationLanguageResources.GetString("HelpDescription_numericLineCount" , ApplicationLanguageCulture);
														 break;
				case "numericCharCount"		:  lblStatusBar.Text = 
														ApplicationLanguageResources.GetString("HelpDescription_numericCharCount" , ApplicationLanguageCulture);
														 break;
				// The font-number and background-number controls fall through to the single key
				// HelpDescription_numericChangeLineNumber.
				case "numericCurrentLineFontNumber"		:
				case "numericCurrentLineBackgroundNumber"	:  lblStatusBar.Text = 
														ApplicationLanguageResources.GetString("HelpDescription_numericChangeLineNumber" , ApplicationLanguageCulture);
														 break;
			}
		}
		/// <summary>
		/// This is the TextBox form of the mapping, with color boxes grouped by channel. For
		/// example, tbxPDAreaColorG and the background G box both show
		/// HelpDescription_tbxColorG_NotAllowIllegal. The labels must keep the control names
		/// exactly as the designer spells them, or the match fails.
		/// </summary>
		private void ShowPopupHelpDescription(System.Windows.Forms.TextBox ControlObject)
		{
			//======[ Return if Help Control Is Null ]======//
			if( ControlObject == null ) return;
			
			switch(ControlObject.Name)
			{
					//------[ For TextBoxes ]------
				case "tbxPDFontColorR"		:  
				case "tbxPDAreaColorR"		: 
				case "tbxBackgroungColorR"	:  lblStatusBar.Text = 
														ApplicationLanguageResources.GetString("HelpDescription_tbxColorR_NotAllowIllegal" , ApplicationLanguageCulture);
														 break;
				case "tbxPDFontColorG"		:  
				case "tbxPDAreaColorG"		: 
				case "tbxBackgroungColorG"	:  lblStatusBar.Text = 
														ApplicationLanguageResources.GetString("HelpDescription_tbxColorG_NotAllowIllegal" , ApplicationLanguageCulture);
														 break;
				case "tbxPDFontColorB"		:  
				case "tbxPDAreaColorB"		: 
				case "tbxBackgroungColorB"	:  lblStatusBar.Text = 
														ApplicationLanguageResources.GetString("HelpDescription_tbxColorB_NotAllowIllegal" , ApplicationLanguageCulture);
														 break;
				// The line font, line background and dynamic-text boxes use the ..._AllowIllegal
				// keys instead, again with one key per channel, so all four R boxes in this group
				// show the same text.
				case "tbxPDLineFontColorR"		:  
				case "tbxLineBackgroundColorR" 		: 
				case "tbxDynamicTextFontColorR"		: 
				case "tbxDynamicTextBackColorR"	:  lblStatusBar.Text = 
														ApplicationLanguageResources.GetString("HelpDescription_tbxColorR_AllowIllegal" , ApplicationLanguageCulture);
														 break;
				case "tbxPDLineFontColorG"		:  
				case "tbxLineBackgroundColorG" 		: 
				case "tbxDynamicTextFontColorG"		: 
				case "tbxDynamicTextBackColorG"	:  lblStatusBar.Text = 
														ApplicationLanguageResources.GetString("HelpDescription_tbxColorG_AllowIllegal" , ApplicationLanguageCulture);
														 break;
				case "tbxPDLineFontColorB"		:  
				case "tbxLineBackgroundColorB" 		: 
				case "tbxDynamicTextFontColorB"		: 
				case "tbxDynamicTextBackColorB"	:  lblStatusBar.Text = 
														ApplicationLanguageResources.GetString("HelpDescription_tbxColorB_AllowIllegal" , ApplicationLanguageCulture);
														 break;
				// The three timing boxes each map to their own key.
				case "tbxPictureSlideShowSpeed"		:  lblStatusBar.Text = 
														ApplicationLanguageResources.GetString("HelpDescription_tbxPictureSlideShowSpeed" , ApplicationLanguageCulture);
														 break;
				case "tbxScreenSaverWaitTime"		:  lblStatusBar.Text = 
														ApplicationLanguageResources.GetString("HelpDescription_tbxScreenSaverWaitTime" , ApplicationLanguageCulture);
														 break;
				case "tbxScreenSaverSlideShowSpeed"		:  lblStatusBar.Text = 
														ApplicationLanguageResources.GetString("HelpDescription_tbxScreenSaverSlideShowSpeed" , ApplicationLanguageCulture);
														 break;
			}
		}
		/// <summary>
		/// This is the RadioButton form of the mapping, with one key per radio button and no shared
		/// groups.
		/// </summary>
		private void ShowPopupHelpDescription(System.Windows.Forms.RadioButton ControlObject)
		{
			//======[ Return if Help Control Is Null ]======//
			if( ControlObject == null ) return;
			
			switch(ControlObject.Name)
			{
					//------[ For RadioButtons ]------
				case "radioPictureRunningOn"	:  lblStatusBar.Text = 
														ApplicationLanguageResources.GetString("HelpDescription_radioPictureRunningOn" , ApplicationLanguageCulture);
														 break;
				case "radioPictureRunningOff"	:  lblStatusBar.Text = 
														ApplicationLanguageResources.GetString("HelpDescription_radioPictureRunningOff" , ApplicationLanguageCulture);
														 break;
				case "radioScreenSaverRunningOn":  lblStatusBar.Text = 
														ApplicationLanguageResources.GetString("HelpDescription_radioScreenSaverRunningOn" , ApplicationLanguageCulture);
														 break;
				case "radioScreenSaverRunningOff":  lblStatusBar.Text = 
														ApplicationLanguageResources.GetString("HelpDescription_radioScreenSaverRunningOff" , ApplicationLanguageCulture);
														 break;
			}
		}
		/// <summary>
		/// This handler is bound to MouseLeave of every wired control. It clears the label
		/// unconditionally, whichever control was left, so any status text that other code wrote to
		/// lblStatusBar is also erased when the mouse leaves a wired control.
		/// </summary>
		private void AnyControlInMouseLeave(object sender, System.EventArgs e)
		{
			//------[ Clear Status Bar Label Text ------
			lblStatusBar.Text = string.Empty;	
		}
		
		//----[ Using Windows Registry to Store Options ]----
		private void CheckAndCreateWindowsRegistrySubKey( string SubKeyString )
		{
			//------[ Check SubKeyString is Empty or Not HKEY_LOCAL_MACHINE\SOFTWARE ]------
			if( SubKeyString == string.Empty || SubKeyString.IndexOf("SOFTWARE") < 0 ) return;
			
			//------[ Create Windows System HKEY_LOCAL_MACHINE\SOFTWARE\Company\ApplicationName ]------
			RegistryKey ApplicationSubKey = Registry.LocalMachine.OpenSubKey(SubKeyString, true);
			// The creation step only proceeds when SubKeyString is non-empty and contains SOFTWARE
			// as a case-sensitive match anywhere in it. For example, SOFTWARE\\Tool passes but
			// Software\\Tool returns without doing anything. A null argument passes the empty
			// check and then throws at IndexOf. The key is first opened for writing and created
			// only when that open returns null. CreateSubKey also creates any missing parent keys
			// along the path.
			if( ApplicationSubKey == null ) ApplicationSubKey = Registry.LocalMachine.CreateSubKey(SubKeyString);
			// Closing releases the handle at once. The key itself stays in the registry, and later
			// reads and writes reopen it by path.
			ApplicationSubKey.Close();
		}
		private bool ReadWindowsRegistryKeyItem(EnumWindowsRegistryKeyItem ReadItem, ref object ReturnObject)
		{
			//------[ Open Windows Registry ]------
			RegistryKey ApplicationSubKey = Registry.LocalMachine.OpenSubKey(ApplicationRegistryKey, true);
			// The read returns false while the ApplicationRegistryKey path does not exist. The key
			// is opened writable even for a read, so reading also needs write access to that
			// HKEY_LOCAL_MACHINE key. Without that access, OpenSubKey throws a SecurityException
			// instead of returning null.
			if( ApplicationSubKey == null ) return false;
			
			//------[ Get Key Value ]------	
			if( (ReturnObject = ApplicationSubKey.GetValue( ReadItem.ToString() )) == null ) { ApplicationSubKey.Close(); return false; }
			
			//------[ Close SubKey ]------
			ApplicationSubKey.Close();
			// The value name is the enum member's name from ToString(), so renaming an enum member
			// orphans values stored under the old name. On the false path, the assignment inside
			// the condition has already set the caller's ReturnObject to null, so a preset default
			// does not survive a failed read. On success, ReturnObject holds the stored value in
			// its registry type, such as string or int, and the caller must cast it.
			return true;
		}
		/// <summary>
		/// This writes one value under ApplicationRegistryKey, named by the enum member exactly
		/// like the read, so the two methods pair up on the same names. It returns false only when
		/// the key cannot be opened.
		/// </summary>
		private bool WriteWindowsRegistryKeyItem(EnumWindowsRegistryKeyItem WriteItem, object WriteObject)
		{
			//------[ Open Windows Registry ]------
			RegistryKey ApplicationSubKey = Registry.LocalMachine.OpenSubKey(ApplicationRegistryKey, true);
			// Nothing is created here. The key must already exist at this path, for example
			// through CheckAndCreateWindowsRegistrySubKey, before the first write can succeed.
			if( ApplicationSubKey == null ) return false;
			
			//------[ Create Key Value ]------	
			ApplicationSubKey.SetValue( WriteItem.ToString() , WriteObject );
			
			//------[ Close SubKey ]------
			ApplicationSubKey.Close();
			// SetValue picks the registry kind from the object's type. An int is stored as a
			// DWORD, a string as text, a string[] as multi-string, a byte[] as binary, and other
			// types as their ToString() text. A null WriteObject makes SetValue throw. Because
			// reads return the stored kind, an int written here comes back as an int.
			return true;
		}
		
		//----[ User Defined Utility Methods ]----
		internal byte[] HexStringToByteArray(string s)
        {
			//------[ Return if String is Empty ]------
			if( s == string.Empty ) return null;
			
            // An empty string returns null, not an empty array, and a null argument passes that
            // check and then throws at Replace. Only ordinary spaces are removed, so any other
            // separator stays in the text and shifts the two-character grouping.
            s = s.Replace(" ", "");
            // The buffer length is half the character count rounded down. An odd-length input such
            // as ABC gives a one-byte buffer, then throws when Substring is asked for two
            // characters at the last position. A string made only of spaces reduces to nothing and
            // returns an empty array, unlike the empty-input case above.
            byte[] buffer = new byte[s.Length / 2];
            // Each two-character pair is parsed in base 16, accepting upper or lower case digits,
            // and a non-hex character throws FormatException. For example, 0A 1f FF becomes
            // 0A1fFF, length 6, buffer of 3, and the pairs fill indexes 0, 1 and 2 with 10, 31 and
            // 255.
            for (int i = 0; i < s.Length; i += 2)
                buffer[i / 2] = Convert.ToByte(s.Substring(i, 2), 16);
            return buffer;
        }
	}
}
