/*
 * Saves the display project to an XML file and reads its display and graphic settings back from
 * one. Saving opens an XmlTextWriter and writes one root element, Application, which holds the
 * display-setting groups and, when albums exist, the GraphicSetting element. Loading works the
 * other way through a shared forward-only ReaderStream. MoveToXmlElementNode moves ahead to each
 * named element, and GetXmlAttributeValue then reads that element's attributes. Because the reader
 * can't go back, the load methods have to ask for elements in the same order the save methods
 * write them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace GraphicDisplay_SetupTool
{
    public partial class MainForm : Form
    {
        #region "Methods for handling xml File Write/Read/Import/Export"
        /// <summary>
        /// Fills the display command items, in a fixed order, from the elements that
        /// SaveDisplaySettingProperty wrote. SettingItemIndex goes up by one for each item, so the
        /// slot an item gets depends on its position in this sequence and not on its command value.
        /// It returns false as soon as a group element or attribute is missing or empty, or
        /// UpdateDisplayCommandItem rejects a value. Any items already filled by then stay as they
        /// are.
        /// </summary>
        private bool LoadDisplaySettingProperty()
        {
            // The reader must already be open and set before this method runs; this method never
            // creates it.
            if (ReaderStream == null)
                return false;

            // AttributeValue is reused for every attribute. GetXmlAttributeValue clears it first,
            // so a failed lookup leaves it empty and can't carry over the previous attribute's
            // text.
            string AttributeValue = String.Empty;
            // This is the slot counter passed to UpdateDisplayCommandItem. For example,
            // COMMAND_MODE gets 0, COM_MODE 1, CODE_PAGE 2, INTL_CHAR 3 and CHINESEFONT 4, whether
            // CHINESEFONT is read or defaulted.
            int SettingItemIndex = 0;
            // Scans forward until it reaches the AdvancedGroup element, so the attribute reads
            // below apply to that element.
            if (!MoveToXmlElementNode("AdvancedGroup"))
                return false;

            // An attribute that is present but empty counts as a failure, just like one that is
            // missing, so the whole load stops here.
            if (!GetXmlAttributeValue(EnumDisplayCommand.COMMAND_MODE.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                return false;

            // int.Parse throws on text that is not a whole number, and nothing in this method
            // catches it. The exception goes to the caller instead of turning into a false return.
            if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.COMMAND_MODE, int.Parse(AttributeValue)))
                return false;

            if (!GetXmlAttributeValue(EnumDisplayCommand.COM_MODE.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                return false;

            if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.COM_MODE, int.Parse(AttributeValue)))
                return false;

            // CharacterCodeGroup has to come after AdvancedGroup in the file; if it came earlier,
            // the forward scan would already be past it and would fail.
            if (!MoveToXmlElementNode("CharacterCodeGroup"))
                return false;

            if (!GetXmlAttributeValue(EnumDisplayCommand.CODE_PAGE.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                return false;

            if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.CODE_PAGE, int.Parse(AttributeValue)))
                return false;

            if (!GetXmlAttributeValue(EnumDisplayCommand.INTL_CHAR.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                return false;

            if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.INTL_CHAR, int.Parse(AttributeValue)))
                return false;

            // Files whose stored revision is 358 or lower have no CHINESEFONT attribute, so the
            // slot still gets used, with 0, to keep the later items at the same indexes.
            if (LoadRevisionFromFile <= 358)
            {
                // The return value is ignored here, so a rejected default doesn't stop the load,
                // unlike the values read from the file.
                UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.CHINESEFONT, 0);
            }
            else
            {
                if (!GetXmlAttributeValue(EnumDisplayCommand.CHINESEFONT.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                    return false;

                if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.CHINESEFONT, int.Parse(AttributeValue)))
                    return false;
            }

            // PDAreaParams holds the width, height, X and Y position, line count, character count
            // and font size, and they are read in the same order SaveDisplaySettingProperty writes
            // them.
            if (!MoveToXmlElementNode("PDAreaParams"))
                return false;

            if (!GetXmlAttributeValue(EnumDisplayCommand.PD_SIZE_W.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                return false;

            if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.PD_SIZE_W, int.Parse(AttributeValue)))
                return false;

            if (!GetXmlAttributeValue(EnumDisplayCommand.PD_SIZE_H.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                return false;

            if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.PD_SIZE_H, int.Parse(AttributeValue)))
                return false;

            if (!GetXmlAttributeValue(EnumDisplayCommand.PD_POS_X.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                return false;

            if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.PD_POS_X, int.Parse(AttributeValue)))
                return false;

            if (!GetXmlAttributeValue(EnumDisplayCommand.PD_POS_Y.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                return false;

            if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.PD_POS_Y, int.Parse(AttributeValue)))
                return false;

            if (!GetXmlAttributeValue(EnumDisplayCommand.PD_LINE_COUNT.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                return false;

            if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.PD_LINE_COUNT, int.Parse(AttributeValue)))
                return false;

            if (!GetXmlAttributeValue(EnumDisplayCommand.PD_CHAR_COUNT.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                return false;

            if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.PD_CHAR_COUNT, int.Parse(AttributeValue)))
                return false;

            if (!GetXmlAttributeValue(EnumDisplayCommand.FONT_SIZE.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                return false;

            if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.FONT_SIZE, int.Parse(AttributeValue)))
                return false;

            // The area, background and font colour groups each hold three attributes, R, G and B,
            // read one after another into the next three slots.
            if (!MoveToXmlElementNode("PDAreaColor"))
                return false;

            if (!GetXmlAttributeValue(EnumDisplayCommand.PD_COLOR_R.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                return false;

            if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.PD_COLOR_R, int.Parse(AttributeValue)))
                return false;

            if (!GetXmlAttributeValue(EnumDisplayCommand.PD_COLOR_G.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                return false;

            if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.PD_COLOR_G, int.Parse(AttributeValue)))
                return false;

            if (!GetXmlAttributeValue(EnumDisplayCommand.PD_COLOR_B.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                return false;

            if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.PD_COLOR_B, int.Parse(AttributeValue)))
                return false;

            if (!MoveToXmlElementNode("BackgroundColor"))
                return false;

            if (!GetXmlAttributeValue(EnumDisplayCommand.BG_COLOR_R.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                return false;

            if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.BG_COLOR_R, int.Parse(AttributeValue)))
                return false;

            if (!GetXmlAttributeValue(EnumDisplayCommand.BG_COLOR_G.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                return false;

            if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.BG_COLOR_G, int.Parse(AttributeValue)))
                return false;

            if (!GetXmlAttributeValue(EnumDisplayCommand.BG_COLOR_B.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                return false;

            if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.BG_COLOR_B, int.Parse(AttributeValue)))
                return false;

            if (!MoveToXmlElementNode("PDFontColor"))
                return false;

            if (!GetXmlAttributeValue(EnumDisplayCommand.FONT_COLOR_R.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                return false;

            if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.FONT_COLOR_R, int.Parse(AttributeValue)))
                return false;

            if (!GetXmlAttributeValue(EnumDisplayCommand.FONT_COLOR_G.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                return false;

            if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.FONT_COLOR_G, int.Parse(AttributeValue)))
                return false;
            if (!GetXmlAttributeValue(EnumDisplayCommand.FONT_COLOR_B.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                return false;

            if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.FONT_COLOR_B, int.Parse(AttributeValue)))
                return false;

            // search line font color and line background color settings and update 
            for (int i = 1; i <= (int)EnumPDLineColorID.PDLINECOLOR_ID_MAX; i++)
            {
                // Line ids go from 1 up to PDLINECOLOR_ID_MAX inclusive. An id that
                // SearchLineFontColorEnums does not map is skipped without using a slot or looking
                // for an element. The save side skips the same ids, so the element names still
                // match.
                EnumDisplayCommand CommandR, CommandG, CommandB;

                if (SearchLineFontColorEnums(i, out CommandR, out CommandG, out CommandB))
                {
                    // The element name is the prefix plus the decimal id, for example PDLineColor3
                    // for i = 3, the same name the save loop builds.
                    if (!MoveToXmlElementNode("PDLineColor" + i.ToString()))
                        return false;

                    if (!GetXmlAttributeValue(CommandR.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                        return false;

                    if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)CommandR, int.Parse(AttributeValue)))
                        return false;

                    if (!GetXmlAttributeValue(CommandG.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                        return false;

                    if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)CommandG, int.Parse(AttributeValue)))
                        return false;
                    if (!GetXmlAttributeValue(CommandB.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                        return false;

                    if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)CommandB, int.Parse(AttributeValue)))
                        return false;
                }
            }

            for (int i = 1; i <= (int)EnumPDLineColorID.PDLINECOLOR_ID_MAX; i++)
            {
                EnumDisplayCommand CommandR, CommandG, CommandB;

                // The line background colours go through a second full pass over the ids once all
                // line font colours are done. That matches the file, where every PDLineColorN
                // element comes before every PDLineBackgroundColorN element.
                if (SearchLineBackgroundColorEnums(i, out CommandR, out CommandG, out CommandB))
                {
                    if (!MoveToXmlElementNode("PDLineBackgroundColor" + i.ToString()))
                        return false;

                    if (!GetXmlAttributeValue(CommandR.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                        return false;

                    if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)CommandR, int.Parse(AttributeValue)))
                        return false;

                    if (!GetXmlAttributeValue(CommandG.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                        return false;

                    if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)CommandG, int.Parse(AttributeValue)))
                        return false;
                    if (!GetXmlAttributeValue(CommandB.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                        return false;

                    if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)CommandB, int.Parse(AttributeValue)))
                        return false;
                }
            }

            // PictureDisplay comes after the last line background colour element; if any
            // PDLineBackgroundColorN element is missing, the scan for it earlier has already run
            // to the end of the file.
            if (!MoveToXmlElementNode("PictureDisplay"))
                return false;

            // Even the default picture file name has to be non-empty here, so a project saved with
            // an empty DEFAULT_PICTURE_FILE value fails to load at this point.
            if (!GetXmlAttributeValue(EnumDisplayCommand.DEFAULT_PICTURE_FILE.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                return false;

            // The file name is passed as text to the string overload of UpdateDisplayCommandItem,
            // and is not parsed like the other values.
            if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.DEFAULT_PICTURE_FILE, AttributeValue))
                return false;
            if (!GetXmlAttributeValue(EnumDisplayCommand.PICTURE_DISPLAY_MODE.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                return false;

            if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.PICTURE_DISPLAY_MODE, int.Parse(AttributeValue)))
                return false;

            if (!GetXmlAttributeValue(EnumDisplayCommand.PICTURE_RUNNING_MODE.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                return false;

            if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.PICTURE_RUNNING_MODE, int.Parse(AttributeValue)))
                return false;

            if (!GetXmlAttributeValue(EnumDisplayCommand.PICTURE_RUNNING_PERIOD.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                return false;

            if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.PICTURE_RUNNING_PERIOD, int.Parse(AttributeValue)))
                return false;

            // SCREEN_SAVER_TIME is read from every file version; only the three attributes after
            // it depend on the revision.
            if (!MoveToXmlElementNode("ScreenSaver"))
                return false;

            if (!GetXmlAttributeValue(EnumDisplayCommand.SCREEN_SAVER_TIME.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                return false;

            if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.SCREEN_SAVER_TIME, int.Parse(AttributeValue)))
                return false;

            // Files older than revision 346 have only SCREEN_SAVER_TIME in their ScreenSaver
            // element. The other three slots are filled with mode 0,
            // DEFAULT_SCREENSAVER_RUNNING_PERIOD and display mode 0, and the return values are
            // ignored.
            if (LoadRevisionFromFile < 346)
            {
                // does not have following parameters in config file, so set it as default setting
                UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.SCREEN_SAVER_MODE, 0);
                UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.SCREEN_SAVER_PERIOD, DEFAULT_SCREENSAVER_RUNNING_PERIOD);
                UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.SCREEN_SAVER_DISPLAY_MODE, 0);
            }
            else
            {
                // From revision 346 on, all three screen saver attributes must be present on the
                // same ScreenSaver element, so no other element scan is needed.
                if (!GetXmlAttributeValue(EnumDisplayCommand.SCREEN_SAVER_MODE.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                    return false;

                if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.SCREEN_SAVER_MODE, int.Parse(AttributeValue)))
                    return false;

                if (!GetXmlAttributeValue(EnumDisplayCommand.SCREEN_SAVER_PERIOD.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                    return false;

                if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.SCREEN_SAVER_PERIOD, int.Parse(AttributeValue)))
                    return false;

                if (!GetXmlAttributeValue(EnumDisplayCommand.SCREEN_SAVER_DISPLAY_MODE.ToString(), ref AttributeValue) || (AttributeValue == String.Empty))
                    return false;

                if (!UpdateDisplayCommandItem(SettingItemIndex++, (int)EnumDisplayCommand.SCREEN_SAVER_DISPLAY_MODE, int.Parse(AttributeValue)))
                    return false;
            }

            // Reaching this point means every group was found in order and every slot from 0 to
            // the final SettingItemIndex minus one was filled.
            return true;
        }
        
        /// <summary>
        /// Reads the GraphicSetting element written by SaveGraphicSettingProperty. It fills in the
        /// optional default image, then adds each album with its images to ImageAlbumCollection,
        /// and adds the first album's image names to ImageNameStringsForCurrentAlbum. It returns
        /// false when an expected element or attribute is missing or empty, and any albums added up
        /// to that point stay in the collection.
        /// </summary>
        private bool LoadGraphicSettingProperty()
        {
            if (ReaderStream == null)
                return false;

            string AttributeValue = String.Empty;
            // Saving writes GraphicSetting only when at least one album exists, so a project saved
            // with no albums has no such element. This scan then runs to the end of the file and
            // the method returns false.
            if (!MoveToXmlElementNode("GraphicSetting"))
                return false;

            // The album count is read first because it tells the loop below how many ImageAlbum
            // elements to look for; any extra ones after that in the file are never read.
            if (!GetXmlAttributeValue("ImageAlbumCount", ref AttributeValue) || (AttributeValue == String.Empty))
                return false;

            int ElementCount = int.Parse(AttributeValue);

            // This attribute has to be read here, on the GraphicSetting element, before the reader
            // moves to the DefaultImage child element.
            if (!GetXmlAttributeValue("SettingDefaultImage", ref AttributeValue) || (AttributeValue == String.Empty))
                return false;
            // The flag is cleared before the comparison so that any value other than exactly
            // "True", which is what bool.ToString writes on save, leaves it false.
            IsSettingDefaultImage = false;
            if (AttributeValue == true.ToString())
                IsSettingDefaultImage = true;

            // DefaultImage is looked for only when the flag is set, which matches the save side,
            // where that element is written only in the same case.
            if (IsSettingDefaultImage)
            {
                if (!MoveToXmlElementNode("DefaultImage"))
                    return false;

                if (!GetXmlAttributeValue("ImageName", ref AttributeValue) || (AttributeValue == String.Empty))
                    return false;

                DeviceDefaultImage.ImageName = AttributeValue;

                if (!GetXmlAttributeValue("ImageSize", ref AttributeValue) || (AttributeValue == String.Empty))
                    return false;

                // The size is parsed as a long and the width and height as int, the same types
                // that were written out. Text that does not fit throws instead of returning false.
                DeviceDefaultImage.ImageSize = long.Parse(AttributeValue);

                if (!GetXmlAttributeValue("ImageWidth", ref AttributeValue) || (AttributeValue == String.Empty))
                    return false;

                DeviceDefaultImage.ImageWidth = int.Parse(AttributeValue);

                if (!GetXmlAttributeValue("ImageHeight", ref AttributeValue) || (AttributeValue == String.Empty))
                    return false;

                DeviceDefaultImage.ImageHeight = int.Parse(AttributeValue);

                if (!GetXmlAttributeValue("PathName", ref AttributeValue) || (AttributeValue == String.Empty))
                    return false;

                DeviceDefaultImage.PathName = AttributeValue;

                if (!GetXmlAttributeValue("FileName", ref AttributeValue) || (AttributeValue == String.Empty))
                    return false;

                DeviceDefaultImage.FileName = AttributeValue;
            }

            // A count of zero or less ends the load successfully, keeping any default image that
            // was read.
            if (ElementCount <= 0)
                return true;

            // AlbumIndex also indexes ImageAlbumCollection below. That only lines up if the
            // collection was empty before loading, because Add appends after any albums already
            // there.
            for (int AlbumIndex = 0; AlbumIndex < ElementCount; AlbumIndex++)
            {
                // Each pass moves forward to the next ImageAlbum; the ImageList children of the
                // previous album have already been read by then.
                if (!MoveToXmlElementNode("ImageAlbum"))
                    return false;

                if (!GetXmlAttributeValue("AlbumKind", ref AttributeValue) || (AttributeValue == String.Empty))
                    return false;

                // Every field of the album is assigned before it is added, including a new empty
                // image list, so the list can be filled in through the collection afterwards.
                IMAGEALBUM Album;
                Album.AlbumKind = byte.Parse(AttributeValue);

                if (!GetXmlAttributeValue("AlbumName", ref AttributeValue) || (AttributeValue == String.Empty))
                    return false;

                Album.AlbumName = AttributeValue;

                Album.ImageListCollection = new List<IMAGEITEM>();
                // The album is added before its ImageListCount is checked, so an album with no
                // images, or one whose count can't be read, still ends up in the collection.
                ImageAlbumCollection.Add(Album);

                if (!GetXmlAttributeValue("ImageListCount", ref AttributeValue) || (AttributeValue == String.Empty))
                    return false;

                // A count of zero or less skips to the next album, with no ImageList elements
                // looked for.
                int ListElementCount = int.Parse(AttributeValue);
                if (ListElementCount <= 0)
                    continue;

                // Each ImageList element is found by a forward scan, so an album whose count is
                // larger than the number of its children takes images from the next album's
                // elements, or fails at the end of the file.
                for (int ListIndex = 0; ListIndex < ListElementCount; ListIndex++)
                {
                    if (!MoveToXmlElementNode("ImageList"))
                        return false;

                    // All six fields of the image item are set from their attributes before the
                    // item is used. A missing or empty attribute returns false, and that item is
                    // not added.
                    IMAGEITEM ImageList;

                    if (!GetXmlAttributeValue("ImageName", ref AttributeValue) || (AttributeValue == String.Empty))
                        return false;

                    ImageList.ImageName = AttributeValue;

                    if (!GetXmlAttributeValue("ImageSize", ref AttributeValue) || (AttributeValue == String.Empty))
                        return false;

                    ImageList.ImageSize = long.Parse(AttributeValue);

                    if (!GetXmlAttributeValue("ImageWidth", ref AttributeValue) || (AttributeValue == String.Empty))
                        return false;

                    ImageList.ImageWidth = int.Parse(AttributeValue);

                    if (!GetXmlAttributeValue("ImageHeight", ref AttributeValue) || (AttributeValue == String.Empty))
                        return false;

                    ImageList.ImageHeight = int.Parse(AttributeValue);

                    if (!GetXmlAttributeValue("PathName", ref AttributeValue) || (AttributeValue == String.Empty))
                        return false;

                    ImageList.PathName = AttributeValue;

                    if (!GetXmlAttributeValue("FileName", ref AttributeValue) || (AttributeValue == String.Empty))
                        return false;

                    ImageList.FileName = AttributeValue;

                    // The image goes into the list of the album at AlbumIndex, which is the album
                    // just added as long as the collection started out empty.
                    ImageAlbumCollection[AlbumIndex].ImageListCollection.Add(ImageList);

                    // Only album 0 adds names to ImageNameStringsForCurrentAlbum, which gets no
                    // clearing here, so names of the other albums are never added.
                    if (AlbumIndex == 0) // when load completed, the first album is current album.
                        ImageNameStringsForCurrentAlbum.Add(ImageList.ImageName);
                }
            }
            // Success means the stated number of albums, each with its stated number of images,
            // was read in order.
            return true;
        }
        
        /// <summary>
        /// Writes the whole project to DisplayProjectFileName as indented UTF-8 XML. The file is
        /// replaced, and its layout is the one the two load methods expect. It does nothing if
        /// there is no file name or no display command array, and I/O errors from the writer are
        /// not caught here.
        /// </summary>
        private void SaveDisplayProjectAsXmlFormat()
        {
            if ((DisplayProjectFileName == String.Empty) || (DisplayCommandArray == null))
                return;

            // The writer is stored in the shared WriterStream field, which the Save... helpers
            // below write to, so it has to be set before any of them is called.
            WriterStream = new XmlTextWriter(DisplayProjectFileName, System.Text.Encoding.UTF8);
            WriterStream.Formatting = Formatting.Indented;
            WriterStream.Indentation = 4;
            // Each nesting level is indented by four copies of XML_INDENT_CHARACTER.
            WriterStream.IndentChar = XML_INDENT_CHARACTER;

            WriterStream.WriteStartDocument();

            // SaveApplicationProperty opens the Application element and leaves it open, so the
            // display and graphic groups written after it end up as its children.
            SaveApplicationProperty();

            SaveDisplaySettingProperty();
            
            // GraphicSetting is left out when there are no albums, even if a default image is set,
            // so that image is not saved either.
            if (ImageAlbumCollection.Count > 0)
            {
                SaveGraphicSettingProperty();
            }
            // This closes the Application root element that SaveApplicationProperty opened;
            // without it, Application would stay open until WriteEndDocument closed it.
            WriterStream.WriteEndElement();

            // WriteEndDocument closes any elements that are still open, ending the document.
            WriterStream.WriteEndDocument();

            // Closing the writer flushes it and releases the file; after that, WriterStream still
            // refers to the closed writer.
            WriterStream.Close();
        }

        /// <summary>
        /// Opens the Application root element and writes its identifying attributes. The element is
        /// left open on purpose, so the caller has to close it after writing the other groups.
        /// </summary>
        private void SaveApplicationProperty()
        {
            if ((WriterStream == null) || (DisplayCommandArray == null))
                return;

            // Application category
            WriterStream.WriteStartElement("Application");         // <Application>
            // XmlTextWriter escapes these attribute values as needed, so the vendor, name and
            // version strings can contain any characters.
            WriterStream.WriteAttributeString("Vendor", ApplicationVendor);
            WriterStream.WriteAttributeString("Name", ApplicationName);
            WriterStream.WriteAttributeString("Version", ApplicationVersion);
            // The revision is written as decimal text; the load code compares it against 346 and
            // 358 through LoadRevisionFromFile to decide which attributes to expect.
            WriterStream.WriteAttributeString("Revision", ApplicationRevision.ToString());
        }
        /// <summary>
        /// Writes the display command settings as a fixed sequence of child elements, each with
        /// attributes named after EnumDisplayCommand members. The element order and attribute names
        /// have to stay in step with LoadDisplaySettingProperty. Unlike loading, this writes
        /// CHINESEFONT and all four screen saver values every time.
        /// </summary>
        private void SaveDisplaySettingProperty()
        {
            if ((WriterStream == null) || (DisplayCommandArray == null))
                return;
            // DisplaySetting category
            string AttributeValue = String.Empty;        // property value  
            // This holds the numeric value of the item currently being written. It is reset to 0
            // before each lookup, so a lookup that doesn't set it writes 0 and not the previous
            // item's value.
            int SettingItemValue = 0;                    // Value of the item found in the Displaycommand setting array 
            // FindDisplayCommandItem fills this in, but nothing here reads it; it is passed only
            // to satisfy the ref parameter.
            int IndexFound = 0;                          // The match items do not have fixed order, record the fixed order when match items. 

            // 1. Advanced setting
            WriterStream.WriteStartElement("AdvancedGroup");       // <AdvancedGroup>

            // Items are written by looking up each command, not by walking the array by index, so
            // their position in DisplayCommandArray does not affect the file.
            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.COMMAND_MODE, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.COMMAND_MODE.ToString(), SettingItemValue.ToString());

            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.COM_MODE, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.COM_MODE.ToString(), SettingItemValue.ToString());

            WriterStream.WriteEndElement();                  // </AdvancedGroup>

            // 2. CharacterCode setting
            WriterStream.WriteStartElement("CharacterCodeGroup");     // <CharacterCodeGroup>

            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.CODE_PAGE, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.CODE_PAGE.ToString(), SettingItemValue.ToString());

            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.INTL_CHAR, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.INTL_CHAR.ToString(), SettingItemValue.ToString());

            // CHINESEFONT is always written. Files from this code therefore have the attribute
            // that the load side reads for revisions above 358.
            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.CHINESEFONT, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.CHINESEFONT.ToString(), SettingItemValue.ToString());
            WriterStream.WriteEndElement();                 // </CharacterCodeGroup>


            // 3. Display area setting
            WriterStream.WriteStartElement("PDAreaParams");              // <PDAreaParams> 

            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.PD_SIZE_W, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.PD_SIZE_W.ToString(), SettingItemValue.ToString());

            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.PD_SIZE_H, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.PD_SIZE_H.ToString(), SettingItemValue.ToString());

            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.PD_POS_X, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.PD_POS_X.ToString(), SettingItemValue.ToString());

            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.PD_POS_Y, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.PD_POS_Y.ToString(), SettingItemValue.ToString());

            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.PD_LINE_COUNT, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.PD_LINE_COUNT.ToString(), SettingItemValue.ToString());

            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.PD_CHAR_COUNT, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.PD_CHAR_COUNT.ToString(), SettingItemValue.ToString());

            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.FONT_SIZE, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.FONT_SIZE.ToString(), SettingItemValue.ToString());

            WriterStream.WriteEndElement();             // </PDAreaParams>

            // The three colour groups that follow each write one element with R, G and B
            // attributes; they don't get the step-numbered comments the earlier groups have.
            WriterStream.WriteStartElement("PDAreaColor");
            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.PD_COLOR_R, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.PD_COLOR_R.ToString(), SettingItemValue.ToString());

            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.PD_COLOR_G, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.PD_COLOR_G.ToString(), SettingItemValue.ToString());

            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.PD_COLOR_B, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.PD_COLOR_B.ToString(), SettingItemValue.ToString());

            WriterStream.WriteEndElement();

            WriterStream.WriteStartElement("BackgroundColor");
            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.BG_COLOR_R, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.BG_COLOR_R.ToString(), SettingItemValue.ToString());

            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.BG_COLOR_G, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.BG_COLOR_G.ToString(), SettingItemValue.ToString());

            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.BG_COLOR_B, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.BG_COLOR_B.ToString(), SettingItemValue.ToString());

            WriterStream.WriteEndElement();

            WriterStream.WriteStartElement("PDFontColor");
            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.FONT_COLOR_R, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.FONT_COLOR_R.ToString(), SettingItemValue.ToString());

            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.FONT_COLOR_G, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.FONT_COLOR_G.ToString(), SettingItemValue.ToString());

            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.FONT_COLOR_B, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.FONT_COLOR_B.ToString(), SettingItemValue.ToString());
            WriterStream.WriteEndElement();

            // One set of three variables serves both line loops, and each successful search
            // overwrites it before it is used.
            EnumDisplayCommand LineSettingItemR, LineSettingItemG, LineSettingItemB;
            for (int i = 1; i <= (int)EnumPDLineColorID.PDLINECOLOR_ID_MAX; i++)
            {
                // Only ids that the search maps get an element, numbered with the same decimal id
                // the load loop builds, so PDLineColorN names match on both sides.
                if (SearchLineFontColorEnums(i, out LineSettingItemR, out LineSettingItemG, out LineSettingItemB))
                {
                    WriterStream.WriteStartElement("PDLineColor" + i.ToString());
                    SettingItemValue = 0;
                    FindDisplayCommandItem(LineSettingItemR, ref IndexFound, ref SettingItemValue);
                    WriterStream.WriteAttributeString(LineSettingItemR.ToString(), SettingItemValue.ToString());

                    SettingItemValue = 0;
                    FindDisplayCommandItem(LineSettingItemG, ref IndexFound, ref SettingItemValue);
                    WriterStream.WriteAttributeString(LineSettingItemG.ToString(), SettingItemValue.ToString());

                    SettingItemValue = 0;
                    FindDisplayCommandItem(LineSettingItemB, ref IndexFound, ref SettingItemValue);
                    WriterStream.WriteAttributeString(LineSettingItemB.ToString(), SettingItemValue.ToString());
                    WriterStream.WriteEndElement();
                }
            }

            // Every PDLineColorN element is written before any PDLineBackgroundColorN element,
            // which is the order the two separate load loops expect.
            for (int i = 1; i <= (int)EnumPDLineColorID.PDLINECOLOR_ID_MAX; i++)
            {
                if (SearchLineBackgroundColorEnums(i, out LineSettingItemR, out LineSettingItemG, out LineSettingItemB))
                {
                    WriterStream.WriteStartElement("PDLineBackgroundColor" + i.ToString());
                    SettingItemValue = 0;
                    FindDisplayCommandItem(LineSettingItemR, ref IndexFound, ref SettingItemValue);
                    WriterStream.WriteAttributeString(LineSettingItemR.ToString(), SettingItemValue.ToString());

                    SettingItemValue = 0;
                    FindDisplayCommandItem(LineSettingItemG, ref IndexFound, ref SettingItemValue);
                    WriterStream.WriteAttributeString(LineSettingItemG.ToString(), SettingItemValue.ToString());

                    SettingItemValue = 0;
                    FindDisplayCommandItem(LineSettingItemB, ref IndexFound, ref SettingItemValue);
                    WriterStream.WriteAttributeString(LineSettingItemB.ToString(), SettingItemValue.ToString());
                    WriterStream.WriteEndElement();
                }
            }

            // 4. Picture setting
            WriterStream.WriteStartElement("PictureDisplay");              // <PictureDisplay> 

            // The default picture file is a text value, so it goes through the string overload of
            // FindDisplayCommandItem and is written without conversion.
            AttributeValue = String.Empty;
            FindDisplayCommandItem(EnumDisplayCommand.DEFAULT_PICTURE_FILE, ref IndexFound, ref AttributeValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.DEFAULT_PICTURE_FILE.ToString(), AttributeValue);

            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.PICTURE_DISPLAY_MODE, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.PICTURE_DISPLAY_MODE.ToString(), SettingItemValue.ToString());

            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.PICTURE_RUNNING_MODE, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.PICTURE_RUNNING_MODE.ToString(), SettingItemValue.ToString());

            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.PICTURE_RUNNING_PERIOD, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.PICTURE_RUNNING_PERIOD.ToString(), SettingItemValue.ToString());

            WriterStream.WriteEndElement();             // </PictureDisplay>

            // 5. Screen saver setting
            WriterStream.WriteStartElement("ScreenSaver");              // <ScreenSaver> 

            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.SCREEN_SAVER_TIME, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.SCREEN_SAVER_TIME.ToString(), SettingItemValue.ToString());

            // SCREEN_SAVER_MODE, SCREEN_SAVER_PERIOD and SCREEN_SAVER_DISPLAY_MODE are always
            // written. Files saved here therefore carry all three attributes that loading expects
            // from revision 346 on.
            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.SCREEN_SAVER_MODE, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.SCREEN_SAVER_MODE.ToString(), SettingItemValue.ToString());

            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.SCREEN_SAVER_PERIOD, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.SCREEN_SAVER_PERIOD.ToString(), SettingItemValue.ToString());

            SettingItemValue = 0;
            FindDisplayCommandItem(EnumDisplayCommand.SCREEN_SAVER_DISPLAY_MODE, ref IndexFound, ref SettingItemValue);
            WriterStream.WriteAttributeString(EnumDisplayCommand.SCREEN_SAVER_DISPLAY_MODE.ToString(), SettingItemValue.ToString());

            WriterStream.WriteEndElement();             // </ScreenSaver>            
        }

        /// <summary>
        /// Writes the GraphicSetting element with the album count, the optional default image and
        /// every album with its images. It has no check on WriterStream and is called only when at
        /// least one album exists. Each count attribute is written before the child elements it
        /// counts.
        /// </summary>
        private void SaveGraphicSettingProperty()
        {
            // Graphic album category
            WriterStream.WriteStartElement("GraphicSetting");              // <GraphicSetting>
            // Attributes must be written before any child element starts, so both GraphicSetting
            // attributes come ahead of DefaultImage and the albums.
            WriterStream.WriteAttributeString("ImageAlbumCount", ImageAlbumCollection.Count.ToString());
            // bool.ToString writes "True" or "False", and loading compares against
            // true.ToString(), so this round-trips.
            WriterStream.WriteAttributeString("SettingDefaultImage", IsSettingDefaultImage.ToString());
            // DefaultImage comes before the first ImageAlbum, which is the order
            // LoadGraphicSettingProperty scans for them.
            if (IsSettingDefaultImage)
            {
                WriterStream.WriteStartElement("DefaultImage");
                WriterStream.WriteAttributeString("ImageName", DeviceDefaultImage.ImageName);
                WriterStream.WriteAttributeString("ImageSize", DeviceDefaultImage.ImageSize.ToString());
                WriterStream.WriteAttributeString("ImageWidth", DeviceDefaultImage.ImageWidth.ToString());
                WriterStream.WriteAttributeString("ImageHeight", DeviceDefaultImage.ImageHeight.ToString());
                WriterStream.WriteAttributeString("PathName", DeviceDefaultImage.PathName);
                WriterStream.WriteAttributeString("FileName", DeviceDefaultImage.FileName);
                WriterStream.WriteEndElement();
            }

            // Albums are written in collection order, so album 0 here is the one whose image names
            // loading puts in ImageNameStringsForCurrentAlbum.
            for (int i = 0; i < ImageAlbumCollection.Count; i++)
            {
                WriterStream.WriteStartElement("ImageAlbum");
                WriterStream.WriteAttributeString("AlbumKind", ImageAlbumCollection[i].AlbumKind.ToString());
                WriterStream.WriteAttributeString("AlbumName", ImageAlbumCollection[i].AlbumName);
                // ImageListCount is written on the album element itself. Loading reads it before
                // moving to the ImageList children, which tells it how many to scan for.
                WriterStream.WriteAttributeString("ImageListCount", ImageAlbumCollection[i].ImageListCollection.Count.ToString());

                // An album with no images is written as an empty ImageAlbum element with a count
                // of 0, which the load side skips over with continue.
                if (ImageAlbumCollection[i].ImageListCollection.Count > 0)
                {
                    for (int j = 0; j < ImageAlbumCollection[i].ImageListCollection.Count; j++)
                    {
                        WriterStream.WriteStartElement("ImageList");
                        WriterStream.WriteAttributeString("ImageName", ImageAlbumCollection[i].ImageListCollection[j].ImageName);
                        WriterStream.WriteAttributeString("ImageSize", ImageAlbumCollection[i].ImageListCollection[j].ImageSize.ToString());
                        WriterStream.WriteAttributeString("ImageWidth", ImageAlbumCollection[i].ImageListCollection[j].ImageWidth.ToString());
                        WriterStream.WriteAttributeString("ImageHeight", ImageAlbumCollection[i].ImageListCollection[j].ImageHeight.ToString());
                        WriterStream.WriteAttributeString("PathName", ImageAlbumCollection[i].ImageListCollection[j].PathName);
                        WriterStream.WriteAttributeString("FileName", ImageAlbumCollection[i].ImageListCollection[j].FileName);
                        WriterStream.WriteEndElement();
                    }
                }
                WriterStream.WriteEndElement();
            }
            WriterStream.WriteEndElement();    // </GraphicSetting>
        }

        /// <summary>
        /// Reads forward from the current position until it reaches an element whose qualified name
        /// equals NodeName, and stops on that element. It returns false when the reader is missing
        /// or the end of input is reached first. Every node it passes is used up, so names that
        /// come earlier in the file can't be found again.
        /// </summary>
        private bool MoveToXmlElementNode(string NodeName)
        {
            bool retval = false;
            if (ReaderStream == null)
                return retval;

            // XmlReader.Read moves forward one node at a time, and when the reader is on an
            // attribute it moves on to the node after that attribute's element. That is why the
            // scans keep working after GetXmlAttributeValue has moved the reader onto an
            // attribute.
            while (ReaderStream.Read())
            {
                // Only start elements match; end tags and text nodes with the same name are passed
                // over, and matching is case-sensitive.
                if ((ReaderStream.NodeType == XmlNodeType.Element) && (ReaderStream.Name == NodeName))
                {
                    retval = true;
                    break;
                }
            }
            // On false the reader is at the end of input, so every later scan in the same load
            // also fails.
            return retval;
        }
        /// <summary>
        /// Reads a named attribute of the element the reader is on and sets AttributeValue to its
        /// text. It returns false, with AttributeValue empty, when there is no reader or no such
        /// attribute.
        /// </summary>
        private bool GetXmlAttributeValue(string AttributeName, ref string AttributeValue)
        {
            bool retval = false;
            // Clearing first means a false result always comes with an empty value, no matter what
            // the caller passed in.
            AttributeValue = String.Empty;

            if (ReaderStream == null)
                return retval;

            // MoveToAttribute looks up the attribute by exact name on the current element and
            // moves the reader to it when it finds it. The reader stays on that attribute, and the
            // next lookup or Read starts from there.
            if (ReaderStream.MoveToAttribute(AttributeName))
            {
                retval = true;
                // Value gives the attribute text after entity references such as &amp; have been
                // expanded.
                AttributeValue = ReaderStream.Value;
            }
            return retval;
        }
        #endregion
    }
}
