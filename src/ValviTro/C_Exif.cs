/*
 * Turns GDI+ image PropertyItem records into tag names, decoded values and display text.
 * GetPropertyName maps a numeric id to a name, and GetPropertyValue decodes the raw bytes by the
 * item's type code. GetPropertyValueString sends 16-bit, unsigned-rational and signed-rational
 * items to ShowType3, ShowType5 and ShowType10, and those read their numbers through UIntShow,
 * IntShow and ShowGPS. GetExifString, GetExifStringExact and DumpPropertyItems loop over an item
 * array and concatenate one entry per item, while GetExifData collects the decoded values in a
 * dictionary. The class has no fields, so calls share no state and can come in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing;
using System.Text.RegularExpressions;

namespace ValviTro
{

    /// <summary>
    /// Has no fields, so every call depends only on its arguments; of its own public methods only
    /// GetExifData needs an instance, and all the others are static.
    /// </summary>
    public class C_Exif
    {
        /// <summary>
        /// Holds an unsigned numerator/denominator pair read from the first 8 bytes of a value, as
        /// used by the unsigned-rational formatters ShowType5 and GetPropertyValueString.
        /// </summary>
        internal sealed class UIntShow
        {
            /// <summary>
            /// Numerator, read from bytes 0–3 of the value.
            /// </summary>
            private uint _numeric;
            /// <summary>
            /// Denominator, read from bytes 4–7; it is never checked for zero.
            /// </summary>
            private uint _denom;
            /// <summary>
            /// Needs at least 8 bytes: BitConverter throws ArgumentException on a shorter array,
            /// and bytes past the eighth are ignored, so only the first rational of a multi-value
            /// item is read.
            /// </summary>
            public UIntShow(byte[] bytes)
            {

                // BitConverter reads in the machine's byte order, so both halves are taken as that
                // order lays them out.
                _numeric = BitConverter.ToUInt32(bytes, 0);
                _denom = BitConverter.ToUInt32(bytes, 4);
            }

            /// <summary>
            /// Gives the quotient rounded to two decimals, e.g. 1/3 gives 0.33 and 10/20 gives 0.5;
            /// a zero denominator gives infinity, or NaN for 0/0, since this is double division and
            /// does not throw.
            /// </summary>
            public double ToDouble()
            {

                return Math.Round(Convert.ToDouble(_numeric) / Convert.ToDouble(_denom), 2);
            }

            /// <summary>
            /// Joins the raw, unreduced numbers, so 10/20 stays "10" + separator + "20" rather than
            /// becoming 1/2.
            /// </summary>
            public String ToString(string separator)
            {
                return _numeric + separator + _denom;
            }
            /// <summary>
            /// Default text is "numerator/denominator", e.g. "1/250", which ShowType5 and
            /// ShowType10 use for ids they do not format specially.
            /// </summary>
            public override string ToString()
            {
                return ToString("/");
            }
        }

        /// <summary>
        /// Signed twin of UIntShow with the same byte layout and rounding, so bytes FF FF FF FF in
        /// a half read as -1 here instead of 4294967295.
        /// </summary>
        internal sealed class IntShow
        {
            private int _numeric;
            private int _denom;
            /// <summary>
            /// Like UIntShow, needs at least 8 bytes and uses only the first two 32-bit values.
            /// </summary>
            public IntShow(byte[] bytes)
            {
                _numeric = BitConverter.ToInt32(bytes, 0);
                _denom = BitConverter.ToInt32(bytes, 4);

            }

            /// <summary>
            /// A negative half gives a negative quotient, e.g. -1/3 gives -0.33; a zero denominator
            /// again gives infinity or NaN instead of an exception.
            /// </summary>
            public double ToDouble()
            {

                return Math.Round(Convert.ToDouble(_numeric) / Convert.ToDouble(_denom), 2);
            }

            public String ToString(string separator)
            {
                return _numeric + separator + _denom;
            }
            public override string ToString()
            {
                return ToString("/");
            }
        }

        /// <summary>
        /// Reads three consecutive rationals, such as degrees, minutes and seconds or hours,
        /// minutes and seconds, from one 24-byte value and prints them as one string.
        /// </summary>
        public class ShowGPS
        {
            private IntShow _hours;
            private IntShow _minutes;
            private IntShow _seconds;
            /// <summary>
            /// The value must hold at least 24 bytes; with fewer, Array.Copy throws before any part
            /// is built.
            /// </summary>
            public ShowGPS(byte[] bytes)
            {
                byte[] H = new byte[8];
                byte[] M = new byte[8];
                byte[] S = new byte[8];

                // Splits the value into three 8-byte blocks, bytes 0–7, 8–15 and 16–23, each later
                // read by IntShow as a signed numerator/denominator pair.
                Array.Copy(bytes, 0, H, 0, 8);
                Array.Copy(bytes, 8, M, 0, 8);
                Array.Copy(bytes, 16, S, 0, 8);
                _hours = new IntShow(H);
                _minutes = new IntShow(M);
                _seconds = new IntShow(S);

            }

            /// <summary>
            /// Prints each part as its rounded quotient with degree, minute and second marks, e.g.
            /// 52/1, 30/1, 1234/100 gives 52° 30' 12.34".
            /// </summary>
            public override string ToString()
            {

                return _hours.ToDouble() + "° " + _minutes.ToDouble() + "' " + _seconds.ToDouble() + "\"";
            }

            /// <summary>
            /// Puts the separator between the three quotients; ShowType5 passes ":" for the GPS
            /// timestamp, so 14/1, 30/1, 5/1 gives "14:30:5" with no zero padding.
            /// </summary>
            public string ToString(string separator)
            {

                return _hours.ToDouble() + separator + _minutes.ToDouble() + separator + _seconds.ToDouble();
            }
        }

        /// <summary>
        /// Keys are the names from GetPropertyName, trailing space included. When two items produce
        /// the same name, such as two ids that both fall back to "UnknownTag", the later one is
        /// kept.
        /// </summary>
        public Dictionary<string, object> GetExifData(PropertyItem[] propertyItems)
        {
            // One entry per distinct name; null values from GetPropertyValue are stored as they
            // are.
            Dictionary<string, object> exifData = new Dictionary<string, object>();
                
            foreach (var item in propertyItems)
            {
                // The indexer overwrites rather than adding, so a repeated name does not throw; a
                // null array makes the foreach throw.
                exifData[GetPropertyName(item)] = GetPropertyValue(item);
            }
            return exifData;
        }
        /// <summary>
        /// Draws four text lines per property item (its index, hex id, type code and byte length)
        /// on the Graphics of a paint event, one line below another.
        /// </summary>
        private void ExtractMetaData(Image image, PaintEventArgs e)
        {
            try
            {
                // Works on a Bitmap copy of the image and reads the copy's PropertyItems array.
                Image img = new Bitmap(image);
                // get all the property items from the image
                PropertyItem[] propItems = img.PropertyItems;

                // The font height sets the vertical step between lines, and the font is disposed
                // once the loop ends.
                Font oFont = new Font("Arial", 10);
                SolidBrush oBrush = new SolidBrush(Color.Black);

                // write some header information
                int ypos = 0, lineht = 0, i = 0;
                // ypos stays 0 and is passed as the x coordinate, so every line starts at the left
                // edge, while lineht grows by one font height per line and moves the next line
                // down.
                foreach (PropertyItem pitem in propItems)
                {
                    // i counts items from 0, so the first block is headed "Property Item 0".
                    e.Graphics.DrawString("Property Item " + i.ToString(),
                                          oFont, oBrush, ypos, lineht);
                    lineht += oFont.Height;
                    // The id is printed in lowercase hex without padding, e.g. id 271 prints as
                    // "0x10f".
                    e.Graphics.DrawString("   ID: 0x" + pitem.Id.ToString("x"),
                                          oFont, oBrush, ypos, lineht);
                    lineht += oFont.Height;
                    e.Graphics.DrawString("   type: " + pitem.Type.ToString(),
                                          oFont, oBrush, ypos, lineht);
                    lineht += oFont.Height;
                    e.Graphics.DrawString("   length: " + pitem.Len.ToString() +
                                          " bytes", oFont, oBrush, ypos, lineht);
                    lineht += oFont.Height;

                    i++;
                }
                oFont.Dispose();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Builds a classic hex dump: each row starts with a tab, shows up to 16 bytes as two-digit
        /// hex, then a tab and the same bytes as characters, and ends with CR LF.
        /// </summary>
        private static string DumpValues(byte[] v)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;
            int j = 0;

            // Steps through the array 16 bytes at a time; an empty array gives no rows and returns
            // an empty string.
            for (i = 0; i < v.Length; i += 16)
            {
                sb.Append("\t");
                // Always writes 16 hex slots, so a short last row is padded with three spaces per
                // missing byte and the character column starts at the same place on every row.
                for (j = 0; j < 16; j++)
                {
                    if ((i + j) < v.Length)
                    {
                        // "X02" gives two uppercase hex digits plus a trailing space, e.g. 10
                        // becomes "0A ".
                        sb.Append(v[(i + j)].ToString("X02") + " ");
                    }
                    else
                    {
                        sb.Append("   ");
                    }

                }
                sb.Append("\t");
                // The character column writes only real bytes and does not pad, so a short last
                // row simply ends early.
                for (j = 0; j < 16; j++)
                {
                    if ((i + j) < v.Length)
                    {
                        // Each byte becomes the char with the same code, so bytes from 0x80 upward
                        // show as Latin-1 characters; only codes below a space are replaced.
                        char c = (char)v[(i + j)];
                        if (c < ' ')
                        {
                            sb.Append("."); // to avoid control chars
                        }
                        else
                        {
                            sb.Append(c);
                        }
                    }
                }
                // Example: the three bytes 41 42 0A give one row holding "41 42 0A ", thirteen
                // blank slots, a tab and "AB.".
                sb.Append("\r\n");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds a multi-line report: for each item, its name and display value on one line, then
        /// its type name, byte length and a hex dump of the raw bytes.
        /// </summary>
        public static string DumpPropertyItems(PropertyItem[] propertyItems)
        {
            string result = null;
            StringBuilder sb = new StringBuilder();

            foreach (PropertyItem pitem in propertyItems)
            {
                // GetPropertyName already ends in a space, so the line reads like
                // "PropertyTagEquipMake  value=..."; GetPropertyValueString can throw for short
                // rational or short values, and this loop does not catch it.
                string str = (GetPropertyName(pitem) + " value=" + GetPropertyValueString(pitem));
                sb.Append(str + "\r\n");
                // Type codes outside this switch, such as 6 or 8, keep the "UnknownType" label,
                // but their length and dump are still written.
                string sType = "UnknownType";
                switch (pitem.Type)
                {
                    case 1:
                        sType = "PropertyTagTypeByte";
                        break;
                    case 2:
                        sType = "PropertyTagTypeASCII";
                        break;
                    case 3:
                        sType = "PropertyTagTypeShort";
                        break;
                    case 4:
                        sType = "PropertyTagTypeLong";
                        break;
                    case 5:
                        sType = "PropertyTagTypeRational";
                        break;
                    case 7:
                        sType = "PropertyTagTypeUndefined";
                        break;
                    case 9:
                        sType = "PropertyTagTypeSLONG";
                        break;
                    case 10:
                        sType = "PropertyTagTypeSRational";
                        break;
                }
                // The length comes from the item's Len field, while the dump covers the whole
                // Value array.
                sb.Append(string.Format("\tType:{0}\r\n\tLength:{1}\r\n\tValues:\r\n{2}\r\n", sType, pitem.Len, DumpValues(pitem.Value)));
            }
            // An empty item array gives an empty string, not null.
            result = sb.ToString();
            return result;
        }
        /// <summary>
        /// Maps a numeric tag id to a display name; every known name ends in a trailing space,
        /// which GetExifString and GetExifStringExact remove with TrimEnd.
        /// </summary>
        public static string GetPropertyName(
                                   System.Drawing.Imaging.PropertyItem i)
        {
            // Any id missing from the switch returns "UnknownTag" with no trailing space;
            // GetExifStringExact uses this to drop unknown tags.
            string result = "UnknownTag";
            int id = i.Id;
            // Only the id is matched, not the directory it came from, so ids 0 through 26 are
            // always named as GPS tags.
            switch (id)
            {
                case 254: result = "PropertyTagNewSubfileType ";
                    break;
                case 255: result = "PropertyTagSubfileType ";
                    break;
                case 34665: result = "PropertyTagExifIFD ";
                    break;
                case 0: result = "PropertyTagGpsVer ";
                    break;
                case 1: result = "PropertyTagGpsLatitudeRef ";
                    break;
                case 2: result = "PropertyTagGpsLatitude ";
                    break;
                case 3: result = "PropertyTagGpsLongitudeRef ";
                    break;
                case 4: result = "PropertyTagGpsLongitude ";
                    break;
                case 5: result = "PropertyTagGpsAltitudeRef ";
                    break;
                case 6: result = "PropertyTagGpsAltitude ";
                    break;
                case 7: result = "PropertyTagGpsGpsTime ";
                    break;
                case 8: result = "PropertyTagGpsGpsSatellites ";
                    break;
                case 9: result = "PropertyTagGpsGpsStatus ";
                    break;
                case 10: result = "PropertyTagGpsGpsMeasureMode ";
                    break;
                case 11: result = "PropertyTagGpsGpsDop ";
                    break;
                case 12: result = "PropertyTagGpsSpeedRef ";
                    break;
                case 13: result = "PropertyTagGpsSpeed ";
                    break;
                case 14: result = "PropertyTagGpsTrackRef ";
                    break;
                case 15: result = "PropertyTagGpsTrack ";
                    break;
                case 16: result = "PropertyTagGpsImgDirRef ";
                    break;
                case 17: result = "PropertyTagGpsImgDir ";
                    break;
                case 18: result = "PropertyTagGpsMapDatum ";
                    break;
                case 19: result = "PropertyTagGpsDestLatRef ";
                    break;
                case 20: result = "PropertyTagGpsDestLat ";
                    break;
                case 21: result = "PropertyTagGpsDestLongRef ";
                    break;
                case 22: result = "PropertyTagGpsDestLong ";
                    break;
                case 23: result = "PropertyTagGpsDestBearRef ";
                    break;
                case 24: result = "PropertyTagGpsDestBear ";
                    break;
                case 25: result = "PropertyTagGpsDestDistRef ";
                    break;
                case 26: result = "PropertyTagGpsDestDist ";
                    break;
                case 256: result = "PropertyTagImageWidth ";
                    break;
                case 257: result = "PropertyTagImageHeight ";
                    break;
                case 258: result = "PropertyTagBitsPerSample ";
                    break;
                case 259: result = "PropertyTagCompression ";
                    break;
                case 262: result = "PropertyTagPhotometricInterp ";
                    break;
                case 263: result = "PropertyTagThreshHolding ";
                    break;
                case 264: result = "PropertyTagCellWidth ";
                    break;
                case 265: result = "PropertyTagCellHeight ";
                    break;
                case 266: result = "PropertyTagFillOrder ";
                    break;
                case 269: result = "PropertyTagDocumentName ";
                    break;
                case 270: result = "PropertyTagImageDescription ";
                    break;
                case 271: result = "PropertyTagEquipMake ";
                    break;
                case 272: result = "PropertyTagEquipModel ";
                    break;
                case 273: result = "PropertyTagStripOffsets ";
                    break;
                case 274: result = "PropertyTagOrientation ";
                    break;
                case 277: result = "PropertyTagSamplesPerPixel ";
                    break;
                case 278: result = "PropertyTagRowsPerStrip ";
                    break;
                case 279: result = "PropertyTagStripBytesCount ";
                    break;
                case 280: result = "PropertyTagMinSampleValue ";
                    break;
                case 281: result = "PropertyTagMaxSampleValue ";
                    break;
                case 282: result = "PropertyTagXResolution ";
                    break;
                case 283: result = "PropertyTagYResolution ";
                    break;
                case 284: result = "PropertyTagPlanarConfig ";
                    break;
                case 285: result = "PropertyTagPageName ";
                    break;
                case 286: result = "PropertyTagXPosition ";
                    break;
                case 287: result = "PropertyTagYPosition ";
                    break;
                case 288: result = "PropertyTagFreeOffset ";
                    break;
                case 289: result = "PropertyTagFreeByteCounts ";
                    break;
                case 290: result = "PropertyTagGrayResponseUnit ";
                    break;
                case 291: result = "PropertyTagGrayResponseCurve ";
                    break;
                case 292: result = "PropertyTagT4Option ";
                    break;
                case 293: result = "PropertyTagT6Option ";
                    break;
                case 296: result = "PropertyTagResolutionUnit ";
                    break;
                case 297: result = "PropertyTagPageNumber ";
                    break;
                case 301: result = "PropertyTagTransferFunction ";
                    break;
                case 305: result = "PropertyTagSoftwareUsed ";
                    break;
                case 306: result = "PropertyTagDateTime ";
                    break;
                case 315: result = "PropertyTagArtist ";
                    break;
                case 316: result = "PropertyTagHostComputer ";
                    break;
                case 317: result = "PropertyTagPredictor ";
                    break;
                case 318: result = "PropertyTagWhitePoint ";
                    break;
                case 319: result = "PropertyTagPrimaryChromaticities ";
                    break;
                case 320: result = "PropertyTagColorMap ";
                    break;
                case 321: result = "PropertyTagHalftoneHints ";
                    break;
                case 322: result = "PropertyTagTileWidth ";
                    break;
                case 323: result = "PropertyTagTileLength ";
                    break;
                case 324: result = "PropertyTagTileOffset ";
                    break;
                case 325: result = "PropertyTagTileByteCounts ";
                    break;
                case 332: result = "PropertyTagInkSet ";
                    break;
                case 333: result = "PropertyTagInkNames ";
                    break;
                case 334: result = "PropertyTagNumberOfInks ";
                    break;
                case 336: result = "PropertyTagDotRange ";
                    break;
                case 337: result = "PropertyTagTargetPrinter ";
                    break;
                case 338: result = "PropertyTagExtraSamples ";
                    break;
                case 339: result = "PropertyTagSampleFormat ";
                    break;
                case 340: result = "PropertyTagSMinSampleValue ";
                    break;
                case 341: result = "PropertyTagSMaxSampleValue ";
                    break;
                case 342: result = "PropertyTagTransferRange ";
                    break;
                case 512: result = "PropertyTagJPEGProc ";
                    break;
                case 513: result = "PropertyTagJPEGInterFormat ";
                    break;
                case 514: result = "PropertyTagJPEGInterLength ";
                    break;
                case 515: result = "PropertyTagJPEGRestartInterval ";
                    break;
                case 517: result = "PropertyTagJPEGLosslessPredictors ";
                    break;
                case 518: result = "PropertyTagJPEGPointTransforms ";
                    break;
                case 519: result = "PropertyTagJPEGQTables ";
                    break;
                case 520: result = "PropertyTagJPEGDCTables ";
                    break;
                case 521: result = "PropertyTagJPEGACTables ";
                    break;
                case 529: result = "PropertyTagYCbCrCoefficients ";
                    break;
                case 530: result = "PropertyTagYCbCrSubsampling ";
                    break;
                case 531: result = "PropertyTagYCbCrPositioning ";
                    break;
                case 532: result = "PropertyTagREFBlackWhite ";
                    break;
                case 34850: result = "PropertyTagExifExposureProg ";
                    break;
                case 800: result = "PropertyTagImageTitle ";
                    break;
                case 20481: result = "PropertyTagResolutionXUnit ";
                    break;
                case 20482: result = "PropertyTagResolutionYUnit ";
                    break;
                case 20483: result = "PropertyTagResolutionXLengthUnit ";
                    break;
                case 20484: result = "PropertyTagResolutionYLengthUnit ";
                    break;
                case 20485: result = "PropertyTagPrintFlags ";
                    break;
                case 20486: result = "PropertyTagPrintFlagsVersion ";
                    break;
                case 20487: result = "PropertyTagPrintFlagsCrop ";
                    break;
                case 20488: result = "PropertyTagPrintFlagsBleedWidth ";
                    break;
                case 20489: result = "PropertyTagPrintFlagsBleedWidthScale ";
                    break;
                case 20490: result = "PropertyTagHalftoneLPI ";
                    break;
                case 20491: result = "PropertyTagHalftoneLPIUnit ";
                    break;
                case 20492: result = "PropertyTagHalftoneDegree ";
                    break;
                case 20493: result = "PropertyTagHalftoneShape ";
                    break;
                case 20494: result = "PropertyTagHalftoneMisc ";
                    break;
                case 20495: result = "PropertyTagHalftoneScreen ";
                    break;
                case 20496: result = "PropertyTagJPEGQuality ";
                    break;
                case 20497: result = "PropertyTagGridSize ";
                    break;
                case 20498: result = "PropertyTagThumbnailFormat ";
                    break;
                case 20499: result = "PropertyTagThumbnailWidth ";
                    break;
                case 20500: result = "PropertyTagThumbnailHeight ";
                    break;
                case 20501: result = "PropertyTagThumbnailColorDepth ";
                    break;
                case 20502: result = "PropertyTagThumbnailPlanes ";
                    break;
                case 20503: result = "PropertyTagThumbnailRawBytes ";
                    break;
                case 20504: result = "PropertyTagThumbnailSize ";
                    break;
                case 20505: result = "PropertyTagThumbnailCompressedSize ";
                    break;
                case 20506: result = "PropertyTagColorTransferFunction ";
                    break;
                case 20507: result = "PropertyTagThumbnailData ";
                    break;
                case 20512: result = "PropertyTagThumbnailImageWidth ";
                    break;
                case 20513: result = "PropertyTagThumbnailImageHeight ";
                    break;
                case 20514: result = "PropertyTagThumbnailBitsPerSample ";
                    break;
                case 20515: result = "PropertyTagThumbnailCompression ";
                    break;
                case 20516: result = "PropertyTagThumbnailPhotometricInterp ";
                    break;
                case 20517: result = "PropertyTagThumbnailImageDescription ";
                    break;
                case 20518: result = "PropertyTagThumbnailEquipMake ";
                    break;
                case 20519: result = "PropertyTagThumbnailEquipModel ";
                    break;
                case 20520: result = "PropertyTagThumbnailStripOffsets ";
                    break;
                case 20521: result = "PropertyTagThumbnailOrientation ";
                    break;
                case 20522: result = "PropertyTagThumbnailSamplesPerPixel ";
                    break;
                case 20523: result = "PropertyTagThumbnailRowsPerStrip ";
                    break;
                case 20524: result = "PropertyTagThumbnailStripBytesCount ";
                    break;
                case 20525: result = "PropertyTagThumbnailResolutionX ";
                    break;
                case 20526: result = "PropertyTagThumbnailResolutionY ";
                    break;
                case 20527: result = "PropertyTagThumbnailPlanarConfig ";
                    break;
                case 20528: result = "PropertyTagThumbnailResolutionUnit ";
                    break;
                case 20529: result = "PropertyTagThumbnailTransferFunction ";
                    break;
                case 20530: result = "PropertyTagThumbnailSoftwareUsed ";
                    break;
                case 20531: result = "PropertyTagThumbnailDateTime ";
                    break;
                case 20532: result = "PropertyTagThumbnailArtist ";
                    break;
                case 20533: result = "PropertyTagThumbnailWhitePoint ";
                    break;
                case 20534: result = "PropertyTagThumbnailPrimaryChromaticities ";
                    break;
                case 20535: result = "PropertyTagThumbnailYCbCrCoefficients ";
                    break;
                case 20536: result = "PropertyTagThumbnailYCbCrSubsampling ";
                    break;
                case 20537: result = "PropertyTagThumbnailYCbCrPositioning ";
                    break;
                case 20538: result = "PropertyTagThumbnailRefBlackWhite ";
                    break;
                case 20539: result = "PropertyTagThumbnailCopyRight ";
                    break;
                case 769: result = "PropertyTagGamma ";
                    break;
                case 20624: result = "PropertyTagLuminanceTable ";
                    break;
                case 20625: result = "PropertyTagChrominanceTable ";
                    break;
                case 20736: result = "PropertyTagFrameDelay ";
                    break;
                case 20737: result = "PropertyTagLoopCount ";
                    break;
                case 20738: result = "PropertyTagGlobalPalette ";
                    break;
                case 20739: result = "PropertyTagIndexBackground ";
                    break;
                case 20740: result = "PropertyTagIndexTransparent ";
                    break;
                case 20752: result = "PropertyTagPixelUnit ";
                    break;
                case 20753: result = "PropertyTagPixelPerUnitX ";
                    break;
                case 20754: result = "PropertyTagPixelPerUnitY ";
                    break;
                case 20755: result = "PropertyTagPaletteHistogram ";
                    break;
                case 770: result = "PropertyTagICCProfileDescriptor ";
                    break;
                case 771: result = "PropertyTagSRGBRenderingIntent ";
                    break;
                case 34675: result = "PropertyTagICCProfile ";
                    break;
                case 33432: result = "PropertyTagCopyright ";
                    break;
                case 33434: result = "PropertyTagExifExposureTime ";
                    break;
                case 33437: result = "PropertyTagExifFNumber ";
                    break;
                case  34852: result = "PropertyTagExifSpectralSense ";
                    break;
                case  34853: result = "PropertyTagGpsIFD ";
                    break;
                case  34855: result = "PropertyTagExifISOSpeed ";
                    break;
                case  34856: result = "PropertyTagExifOECF ";
                    break;
                case 36864: result = "PropertyTagExifVer ";
                    break;
                case 36867: result = "PropertyTagExifDTOrig ";
                    break;
                case 36868: result = "PropertyTagExifDTDigitized ";
                    break;
                case 37500: result = "PropertyTagExifMakerNote ";
                    break;
                case 37510: result = "PropertyTagExifUserComment ";
                    break;
                case 37520: result = "PropertyTagExifDTSubsec ";
                    break;
                case 37521: result = "PropertyTagExifDTOrigSS ";
                    break;
                case 37522: result = "PropertyTagExifDTDigSS ";
                    break;
                case 37121: result = "PropertyTagExifCompConfig ";
                    break;
                case 37122: result = "PropertyTagExifCompBPP ";
                    break;
                case 37377: result = "PropertyTagExifShutterSpeed ";
                    break;
                case 37378: result = "PropertyTagExifAperture ";
                    break;
                case 37379: result = "PropertyTagExifBrightness ";
                    break;
                case 37380: result = "PropertyTagExifExposureBias ";
                    break;
                case 37381: result = "PropertyTagExifMaxAperture ";
                    break;
                case 37382: result = "PropertyTagExifSubjectDist ";
                    break;
                case 37383: result = "PropertyTagExifMeteringMode ";
                    break;
                case 37384: result = "PropertyTagExifLightSource ";
                    break;
                case 37385: result = "PropertyTagExifFlash ";
                    break;
                case 37386: result = "PropertyTagExifFocalLength ";
                    break;
                case 40960: result = "PropertyTagExifFPXVer ";
                    break;
                case 40961: result = "PropertyTagExifColorSpace ";
                    break;
                case 40962: result = "PropertyTagExifPixXDim ";
                    break;
                case 40963: result = "PropertyTagExifPixYDim ";
                    break;
                case 40964: result = "PropertyTagExifRelatedWav ";
                    break;
                case 40965: result = "PropertyTagExifInterop ";
                    break;
                case 41483: result = "PropertyTagExifFlashEnergy ";
                    break;
                case 41484: result = "PropertyTagExifSpatialFR ";
                    break;
                case 41486: result = "PropertyTagExifFocalXRes ";
                    break;
                case 41487: result = "PropertyTagExifFocalYRes ";
                    break;
                case 41488: result = "PropertyTagExifFocalResUnit ";
                    break;
                case 41492: result = "PropertyTagExifSubjectLoc ";
                    break;
                case 41493: result = "PropertyTagExifExposureIndex ";
                    break;
                case 41495: result = "PropertyTagExifSensingMethod ";
                    break;
                case 41728: result = "PropertyTagExifFileSource ";
                    break;
                case 41729: result = "PropertyTagExifSceneType ";
                    break;
                case 41730: result = "PropertyTagExifCfaPattern ";
                    break;
            }
            return result;
        }
        /// <summary>
        /// Decodes an item's raw bytes into a .NET value chosen by its type code; any exception
        /// thrown while decoding is swallowed, and the method then returns whatever result held,
        /// which is null in every branch that can throw.
        /// </summary>
        public static object GetPropertyValue(PropertyItem propertyItem)
        {
            object result = null;
            try
            {
                // Only the first value is decoded for the numeric types; for an item holding
                // several shorts, longs or rationals, the rest of the bytes are ignored.
                switch (propertyItem.Type)
                {
                    case 1:
                        {
                            // Type 1 is returned as the item's own byte array.
                            result = propertyItem.Value;
                        } break;
                    case 2:
                        {
                            // Type 2 becomes text in the platform's default encoding, with
                            // trailing NUL characters stripped, so a NUL-terminated string does
                            // not carry its terminator.
                            result = Encoding.Default.GetString(propertyItem.Value).TrimEnd(new char[] { '\0' });
                            // The DateTime.Now start value is never used: TryParseExact always
                            // assigns the out argument, and dateTaken is read only when parsing
                            // succeeds.
                            DateTime dateTaken = DateTime.Now;
                            // Text in the exact "yyyy:MM:dd HH:mm:ss" form becomes a DateTime;
                            // anything else stays a string, so callers must be ready for either
                            // type.
                            if (DateTime.TryParseExact(result as string, "yyyy:MM:dd HH:mm:ss", null, System.Globalization.DateTimeStyles.None, out dateTaken))
                                result = dateTaken;

                        } break;
                    case 3:
                        {
                            // Type 3 reads the first unsigned 16-bit value; a value shorter than 2
                            // bytes throws here, and the catch turns that into a null result.
                            result = BitConverter.ToUInt16(propertyItem.Value, 0);
                        } break;
                    case 4:
                        {
                            // Type 4 reads the first unsigned 32-bit value, and is null when fewer
                            // than 4 bytes are present.
                            result = BitConverter.ToUInt32(propertyItem.Value, 0);
                        } break;
                    case 5:
                        {
                            // Type 5 becomes a two-element ulong array holding numerator and
                            // denominator, taken from bytes 0–3 and 4–7.
                            ulong[] _value = new ulong[2];
                            _value[0] = BitConverter.ToUInt32(propertyItem.Value, 0);
                            _value[1] = BitConverter.ToUInt32(propertyItem.Value, 4);
                            result = _value;
                        } break;
                    // Type 6 has no decoding and leaves result null.
                    case 6:
                        break;
                    case 7:
                        {
                            // Type 7 becomes a hex string such as "30 32 32 30 " with a trailing
                            // space; an empty value gives an empty string.
                            string value = string.Empty;
                            foreach (var item in propertyItem.Value)
                            {
                                value += item.ToString("X2") + " ";
                            }
                            result = value;
                        } break;

                    case 10:
                        {
                            // Type 10 becomes a two-element long array of signed numerator and
                            // denominator; the 32-bit reads are sign-extended, so -1 stays -1.
                            long[] _value = new long[2];
                            _value[0] = BitConverter.ToInt32(propertyItem.Value, 0);
                            _value[1] = BitConverter.ToInt32(propertyItem.Value, 4);
                            result = _value;
                        } break;

                    // Every other code, including 9, returns the raw byte array unchanged.
                    default:
                        {
                            result = propertyItem.Value;
                        } break;
                }
            }
            catch
            {
            }
            // Callers get null on decode failure or type 6, so they must handle a null value.
            return result;
        }
        /// <summary>
        /// Produces the human-readable value text used by every report method in this class: type
        /// 3, 5 and 10 items go to their dedicated formatters, and the rest are formatted from the
        /// decoded value.
        /// </summary>
        public static string GetPropertyValueString(PropertyItem propertyItem)
        {
            string result = null;
            string _name = GetPropertyName(propertyItem);
            // The decoded value is computed for every item, even for the three types that return
            // before it is used.
            object _val = GetPropertyValue(propertyItem);
            // These three branches call formatters that are not wrapped in a try, so a value too
            // short for them throws out of this method.
            if (propertyItem.Type == 3)
            {
                return ShowType3(propertyItem);
            }
            else if (propertyItem.Type == 5)
            {
                return ShowType5(propertyItem);
            }
            else if (propertyItem.Type == 10)
            {
                return ShowType10(propertyItem);
            }
            // A null decoded value, from type 6 or a swallowed decode error, skips all formatting
            // and returns null.
            if (_val != null)
            {
                // Any other non-text item of exactly 8 bytes is shown as an unsigned
                // "numerator/denominator" pair, e.g. two 32-bit longs 3 and 4 give "3/4".
                if (propertyItem.Len == 8 && !(_val is string))
                {

                    try
                    {
                        // UIntShow reads any 8 bytes, so for an 8-byte type 4, type 1 or raw item
                        // the pair text returns here.
                        UIntShow show = new UIntShow(propertyItem.Value);
                        return show.ToString();
                    }
                    catch { }
                    try
                    {
                        IntShow show = new IntShow(propertyItem.Value);
                        return show.ToString();
                    }
                    catch { }
                }

                if (_val is ulong[])
                {
                    ulong[] array = _val as ulong[];
                    result = string.Format("{0}:{1} ({2})",
                        array[0], array[1], (float)array[0] / (float)array[1]);
                    return result;
                }
                if (_val is long[])
                {
                    long[] array = _val as long[];
                    result = string.Format("{0}:{1} ({2})",
                        array[0], array[1], (float)array[0] / (float)array[1]);
                    return result;
                }
                // Byte arrays come from type 1 and unlisted type codes; when they are not 8 bytes
                // long they print as space-separated hex with a trailing space.
                byte[] array2 = _val as byte[];
                if (array2 != null)
                {
                    // An empty byte array leaves result null, because nothing is ever appended to
                    // it.
                    foreach (var item in array2)
                    {
                        result += item.ToString("X2") + " ";
                    }
                    return result;
                }
                // Everything else uses the value's own ToString: a parsed date in current-culture
                // format, plain text, a type 7 hex string, or a 16- or 32-bit number.
                result = _val.ToString();
            }
            return result;
        }

        /// <summary>
        /// Formats a signed rational (type 10) by tag id: shutter speed becomes a fraction of a
        /// second, and brightness and exposure bias become decimals.
        /// </summary>
        private static string ShowType10(PropertyItem propertyItem)
        {
            string result = null;

            // Built before the switch, so a value under 8 bytes throws ArgumentException for every
            // id.
            IntShow show = new IntShow(propertyItem.Value);
            switch (propertyItem.Id)
            {
                case 0x9201: //37377
                    result = "1/" + Math.Round(Math.Pow(2, show.ToDouble()),2);
                    break;
                case 0x9203: //37379
                    double dtmpc = Math.Round(show.ToDouble(), 4);
                    result = dtmpc.ToString();
                    break;
                case 0x9204: //37380
                    // A signed value keeps its sign, e.g. -1/3 gives "-0.33 eV".
                    result = Math.Round(show.ToDouble(), 2) + " eV";
                    break;
                default:
                    // Unlisted ids show the raw signed pair, e.g. "-1/3".
                    result = show.ToString();
                    break;
            }

            return result;
        }

        /// <summary>
        /// Builds one formatted line per item. The placeholders are {0} for the trimmed name, {1}
        /// for the value text, {2} for the numeric id and {3} for the type code, so a caller's
        /// format may reorder or omit them.
        /// </summary>
        public static string GetExifString(PropertyItem[] propertyItems, string format = "{0} ({2} type {3}) ={1}\r\n")
        {
            // An empty array never assigns result and so returns null, not an empty string.
            string result = null;
            foreach (PropertyItem pItm in propertyItems)
            {
                // Appends with string concatenation, so the whole text is copied on each item.
                result += string.Format(format, GetPropertyName(pItm).TrimEnd(), GetPropertyValueString(pItm), pItm.Id, pItm.Type);
            }
            return result;
        }

        /// <summary>
        /// Like GetExifString but with shorter names: it skips byte and undefined items, drops
        /// unknown and thumbnail tags, and adds an {4} placeholder holding the item's index in the
        /// input array.
        /// </summary>
        public static string GetExifStringExact(PropertyItem[] propertyItems, string format = "{0}={1}\r\n")
        {
            string result = null;
            // Starts at -1 and is raised before the type check, so {4} counts skipped items too;
            // with a byte item followed by an FNumber item, FNumber gets index 1.
            int counter=-1;
            foreach (PropertyItem pitem in propertyItems)
            {
                counter++;
                // Type 1 and 7 values are raw bytes or hex, so they are left out of this report.
                if (pitem.Type == 1 || pitem.Type == 7)
                    continue;

                        // Prefixes are removed in order, first "PropertyTag" and then "Exif", e.g.
                        // "PropertyTagExifFNumber " becomes "FNumber" and "PropertyTagGpsAltitude
                        // " becomes "GpsAltitude".
                        string name = GetPropertyName(pitem).TrimEnd();
                        if (name.StartsWith("PropertyTag", StringComparison.CurrentCultureIgnoreCase))
                            name = name.Substring("PropertyTag".Length);
                        // The "Exif" check runs only on what is left after the first strip, and
                        // both checks ignore case under the current culture.
                        if (name.StartsWith("Exif", StringComparison.CurrentCultureIgnoreCase))
                            name = name.Substring(4);
                        // "UnknownTag" contains no "PropertyTag" prefix, so it arrives unchanged
                        // and is filtered here, together with every name that now starts with
                        // "Thumbnail".
                        if (!name.StartsWith("UnknownTag", StringComparison.CurrentCultureIgnoreCase) && !name.StartsWith("Thumbnail", StringComparison.CurrentCultureIgnoreCase))
                            result += string.Format(format, name, GetPropertyValueString(pitem), pitem.Id, pitem.Type,counter);
                }
            return result;
        }

        /// <summary>
        /// Splits a CamelCase name into words by putting the separator before each uppercase letter
        /// and, by default, lowercasing every capital after the first character.
        /// </summary>
        public static string InsertUppcaseSeparator(string source, string separator = " ", bool toLowerCase = true)
        {
            StringBuilder sb = new StringBuilder();
            bool first = true;
            foreach (char c in source)
            {
                // Every uppercase letter gets a separator in front of it, even the first character
                // and letters in a run of capitals.
                if (char.IsUpper(c))
                {
                    sb.Append(separator);
                        // Only the very first character keeps its case; "first" turns false after
                        // the first character, whether that character was uppercase or not.
                        if (!first && toLowerCase)
                        sb.Append(c.ToString().ToLower());
                    else
                        sb.Append(c);
                }else
                    sb.Append(c);
                first = false;
            }
            // TrimStart removes only whitespace, so the leading default space goes away but a
            // non-space separator stays: "FNumber" gives " F number" and then "F number", and
            // "ExposureTime" gives "Exposure time".
            return sb.ToString().TrimStart();
        }

        /// <summary>
        /// Formats an unsigned rational (type 5) by tag id, using ShowGPS for three-part GPS
        /// coordinates and times and UIntShow's quotient or raw pair for everything else.
        /// </summary>
        public static string ShowType5(PropertyItem propertyItem)
        {
            string result = null;
            // Built for every id, so any value shorter than 8 bytes throws here, even for the GPS
            // ids that use ShowGPS instead.
            UIntShow show = new UIntShow(propertyItem.Value);
            switch (propertyItem.Id)
            {
                // Ids 2 and 4 print degrees, minutes and seconds, and need 24 bytes; the
                // hemisphere is stored in a separate reference tag and is not included here.
                case 2: //GPS Latitude
                case 4://GPS Longitude
                    result = new ShowGPS(propertyItem.Value).ToString();
                    break;

                // Example: 1234/10 gives "123.4 meters"; the numbers print in current-culture
                // format, so the decimal separator can differ.
                case 6: //GPS Altitude
                    result = show.ToDouble() + " meters";
                    break;
                case 11://GPS Dop
                    {
                        double dtmp = show.ToDouble();
                        result = dtmp.ToString();
                    } break;
                case 13:
                    {
                        double dtmp = show.ToDouble();
                        result = dtmp.ToString();
                    } break;
                case 15:
                    {
                        double dtmp = show.ToDouble();
                        result = dtmp.ToString();
                    } break;
                case 17:
                    {
                        double dtmp = show.ToDouble();
                        result = dtmp.ToString();
                    } break;
                case 0x14: //GPS Destination Latitude
                case 0x16://GPS Destination Longitude
                    result = new ShowGPS(propertyItem.Value).ToString();
                    break;

                case 0x18:
                    {
                        double dtmp = show.ToDouble();
                        result = dtmp.ToString();
                    } break;
                case 0x1A: //GPS Destination Distance
                    {
                        result = show.ToDouble().ToString();
                    } break;
                // Prints hours, minutes and seconds joined by colons, each part as a rounded
                // quotient.
                case 0x7: //GPS TimeStamp
                    result = new ShowGPS(propertyItem.Value).ToString(":");
                    break;
                case 282: //Resolution
                    double dtmp1 = show.ToDouble();
                    result = dtmp1.ToString();
                    break;
                case 283: //Resolution
                    double dtmp2 = show.ToDouble();
                    result = dtmp2.ToString();
                    break;
                // Keeps the raw fraction, e.g. 1/250 gives "1/250 sec", and 10/2500 stays "10/2500
                // sec".
                case 33434: //Exposure Time
                    result = show.ToString() + " sec";
                    break;
                // The rational is used as a power of √2, so 4/1 gives "F/4" and 3/1 gives √2³ ≈
                // 2.828, shown as "F/2.83".
                case 37378://Aperture For Rational type
                case 37381://Max Aperture For Rational type
                    result = "F/" + Math.Round(Math.Pow(Math.Sqrt(2), show.ToDouble()),2);
                    break;
                case 37386://Focal Length For Rational type
                    double dfocal = show.ToDouble();
                    result = dfocal.ToString() + " mm";
                    break;
                
                // This id already holds the f-number itself, so 28/10 gives "F/2.8" with no power
                // applied.
                case 33437://Apperture F-Stop
                    result = "F/" + show.ToDouble();
                    break;
                // A zero ratio prints as "none"; the comparison is against the formatted text "0",
                // which a zero quotient gives in any culture.
                case 41988: //Digital Zoom Ratio
                    double dtmpdzoom = show.ToDouble();
                    result = dtmpdzoom.ToString();
                    if (result == "0")
                        result = "none";
                    break;
                // Unlisted ids show the raw unsigned pair, e.g. "72/1".
                default:
                    result = show.ToString();
                    break;
            }
            return result;
        }
        /// <summary>
        /// Formats a 16-bit value (type 3) by tag id, turning coded values into English labels and
        /// falling back to the plain number.
        /// </summary>
        public static string ShowType3(PropertyItem propertyItem)
        {
            string result = null;
            // Reads only the first ushort, so a value shorter than 2 bytes throws here, and
            // further values in the item are ignored.
            ushort value = BitConverter.ToUInt16(propertyItem.Value, 0);
            switch (propertyItem.Id)
            {
                // Example: 100 gives "ISO-100".
                case 34855: //ISO Speed
                    result = "ISO-" + value;
                    break;
                case 41495://Sensing Method
                    switch (value)
                    {
                        case 1: result = "Not defined"; break;
                        case 2: result = "One-chip color area sensor"; break;
                        case 3: result = "Two-chip color area sensor"; break;
                        case 4: result = "Three-chip color area sensor"; break;
                        case 5: result = "Color sequential area sensor"; break;
                        case 7: result = "Trilinear sensor"; break;
                        case 8: result = "Color sequential linear sensor"; break;
                        default: result = " reserved"; break;
                    } break;
                case 34850: //0x8822 ... ExifExposureProg
                    switch (value)
                    {
                        case 0: result = "Not defined"; break;
                        case 1: result = "Manual"; break;
                        case 2: result = "Normal program"; break;
                        case 3: result = "Aperture priority"; break;
                        case 4: result = "Shutter priority"; break;
                        case 5: result = "Creative program (biased toward depth of field)"; break;
                        case 6: result = "Action program (biased toward fast shutter speed)"; break;
                        case 7: result = "Portrait mode (for closeup photos with the background out of focus)"; break;
                        case 8: result = "Landscape mode (for landscape photos with the background in focus)"; break;
                        default: result = "reserved"; break;
                    } break;
                case 37383:// Exif Metering Mode
                    switch (value)
                    {
                        case 0: result = "unknown"; break;
                        case 1: result = "Average"; break;
                        case 2: result = "Center Weighted Average"; break;
                        case 3: result = "Spot"; break;
                        case 4: result = "MultiSpot"; break;
                        case 5: result = "Pattern"; break;
                        case 6: result = "Partial"; break;
                        case 0xff: result = "Other"; break;
                        default: result = "reserved"; break;
                    } break;

                case 37384:// Exif Light Source
                    switch (value)
                    {
                        case 0x00: result = "unknown"; break;
                        case 0x01: result = "Daylight"; break;
                        case 0x02: result = "Fluorescent"; break;
                        case 0x03: result = "Tungsten (incandescent light)"; break;
                        case 0x04: result = "Flash"; break;
                        case 0x09: result = "Fine weather"; break;
                        case 0x0a: result = "Cloudy weather"; break;
                        case 0x0b: result = "Shade"; break;
                        case 0x0c: result = "Daylight fluorescent (D 5700 – 7100K)"; break;
                        case 0x0d: result = "Day white fluorescent (N 4600 – 5400K)"; break;
                        case 0x0e: result = "Cool white fluorescent (W 3900 – 4500K)"; break;
                        case 0x0f: result = "White fluorescent (WW 3200 – 3700K)"; break;
                        case 0x11: result = "Standard light A"; break;
                        case 0x12: result = "Standard light B"; break;
                        case 0x13: result = "Standard light C"; break;
                        case 0x14: result = "D55"; break;
                        case 0x15: result = "D65"; break;
                        case 0x16: result = "D75"; break;
                        case 0x17: result = "D50"; break;
                        case 0x18: result = "ISO studio tungsten"; break;
                        // Both 0xff and every unlisted code give the same label.
                        case 0xff: result = "other light source"; break;
                        default: result = "other light source"; break;
                    } break;
                case 37385: //Exif Flash
                    switch (value)
                    {
                        // Each code is matched whole, not bit by bit, so a combination not listed
                        // here shows as "reserved"; e.g. 0x19 (25) gives "Flash fired, auto mode".
                        case 0x0000: result = "Flash did not fire"; break;
                        case 0x0001: result = "Flash fired"; break;
                        case 0x0005: result = "Strobe return light not detected"; break;
                        case 0x0007: result = "Strobe return light detected"; break;
                        case 0x0009: result = "Flash fired, compulsory flash mode"; break;
                        case 0x000D: result = "Flash fired, compulsory flash mode, return light not detected"; break;
                        case 0x000F: result = "Flash fired, compulsory flash mode, return light detected"; break;
                        case 0x0010: result = "Flash did not fire, compulsory flash mode"; break;
                        case 0x0018: result = "Flash did not fire, auto mode"; break;
                        case 0x0019: result = "Flash fired, auto mode"; break;
                        case 0x001D: result = "Flash fired, auto mode, return light not detected"; break;
                        case 0x001F: result = "Flash fired, auto mode, return light detected"; break;
                        case 0x0020: result = "No flash function"; break;
                        case 0x0041: result = "Flash fired, red-eye reduction mode"; break;
                        case 0x0045: result = "Flash fired, red-eye reduction mode, return light not detected"; break;
                        case 0x0047: result = "Flash fired, red-eye reduction mode, return light detected"; break;
                        case 0x0049: result = "Flash fired, compulsory flash mode, red-eye reduction mode"; break;
                        case 0x004D: result = "Flash fired, compulsory flash mode, red-eye reduction mode, return light not detected"; break;
                        case 0x004F: result = "Flash fired, compulsory flash mode, red-eye reduction mode, return light detected"; break;
                        case 0x0059: result = "Flash fired, auto mode, red-eye reduction mode"; break;
                        case 0x005D: result = "Flash fired, auto mode, return light not detected, red-eye reduction mode"; break;
                        case 0x005F: result = "Flash fired, auto mode, return light detected, red-eye reduction mode"; break;
                        default: result = "reserved"; break;
                    } break;
                case 296://PropertyTagResolutionUnit
                    switch (value)
                    {
                        case 2: result = "Inch"; break;
                        case 3: result = "Centimeter"; break;
                        default: result = "No Unit"; break;
                    } break;
                case 41993://Saturation
                    switch (value)
                    {
                        case 0: result = "Normal"; break;
                        case 1: result = "Low saturation"; break;
                        case 2: result = "High saturation"; break;
                        default: result = "Reserved"; break;
                    } break;
                case 41994://Sharpness
                    switch (value)
                    {
                        case 0: result = "Normal"; break;
                        case 1: result = "Soft"; break;
                        case 2: result = "Hard"; break;
                        default: result = "Reserved"; break;
                    } break;
                case 41992://Contrast
                    switch (value)
                    {
                        case 0: result = "Normal"; break;
                        case 1: result = "Soft"; break;
                        case 2: result = "Hard"; break;
                        default: result = "Reserved"; break;
                    } break;
                case 259://PropertyTagCompression
                    switch (value)
                    {
                        case 1: result = "Uncompressed"; break;
                        case 6: result = "JPEG compression (thumbnails only)"; break;
                        default: result = "Reserved"; break;
                    } break;
                case 262://PropertyTagPhotometricInterp
                    switch (value)
                    {
                        case 2: result = "RGB"; break;
                        case 6: result = "YCbCr"; break;
                        default: result = "Reserved"; break;
                    } break;
                case 531://PropertyTagYCbCrPositioning
                    switch (value)
                    {
                        case 1: result = "centered"; break;
                        case 2: result = "co-sited"; break;
                        default: result = "Reserved"; break;
                    } break;
                case 40961://Exif Color Space
                    switch (value)
                    {
                        case 1: result = "sRGB"; break;
                        case 0xFFFF: result = "Uncalibrated"; break;
                        default: result = "Reserved"; break;
                    } break;
                case 41985://Exif Custom Rendered
                    switch (value)
                    {
                        case 0: result = "Normal process"; break;
                        case 1: result = "Custom process"; break;
                        default: result = "Reserved"; break;
                    } break;
                case 41986://Exif Exposure Mode
                    switch (value)
                    {
                        case 0: result = "Auto exposure"; break;
                        case 1: result = "Manual exposure"; break;
                        case 2: result = "Auto bracket"; break;
                        default: result = "Reserved"; break;
                    } break;
                case 41987://Exif White Balance
                    switch (value)
                    {
                        case 0: result = "Auto white balance"; break;
                        case 1: result = "Manual white balance"; break;
                        default: result = "Reserved"; break;
                    } break;
                case 41990://Exif Scene Capture Type
                    switch (value)
                    {
                        case 0: result = "Standard"; break;
                        case 1: result = "Landscape"; break;
                        case 2: result = "Portrait"; break;
                        case 3: result = "Night scene"; break;
                        default: result = "Reserved"; break;
                    } break;
                case 41996://Exif Subject Distance Range
                    switch (value)
                    {
                        case 0: result = "unknown"; break;
                        case 1: result = "Macro"; break;
                        case 2: result = "Close view"; break;
                        case 3: result = "Distant view"; break;
                        default: result = "Reserved"; break;
                    } break;
                // Id 30 is matched here and nowhere in GetPropertyName, so in the name-based
                // reports it appears under "UnknownTag".
                case 30:
                    switch (value)
                    {
                        case 0x0000: result = "Measurement without differential correction"; break;
                        case 0x0001: result = "Differential correction applied"; break;
                        default: result = "Reserved"; break;
                    } break;
                // The number is printed as it is with a " mm" suffix, e.g. 50 gives "50 mm".
                case 41989:
                    result = value + " mm";
                    break;
                // Ids without a case, such as image width, print the plain unsigned number.
                default:
                    result = value.ToString();
                    break;
            }


            return result;
        }
    }
}
