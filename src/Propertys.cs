using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Properties
{
    class Propertys
    {
        //list to store all possible hex representation of property names
        private static List<byte[]> properties = new List<byte[]>();

        //list to store property names
        private static List<string> propertyname = new List<string>();

        //list to store corresponding class ids for each property
        public static List<int> cid = new List<int>();

        //list to store corresponding part ids for each property
        public static List<int> pid = new List<int>();

        //list to store corresponding state ids for each property
        public static List<int> sid = new List<int>();


        //list of found properties
        public static List<string> property = new List<string>();

        //list of values corresponding to the found property
        public static List<string> pvalue = new List<string>();

        //list of current class corresponding to property
        public static List<string> currentclass = new List<string>();

        //list of all possible hex represntation of button property values
        private static List<byte[]> hexvals = new List<byte[]>();

        //list of found positions of the hexadecimal values in vhex
        private static List<int> positions = new List<int>();

        #region ID Hexadecimal Presentation, Too Lazy To Do It From Resource.c
        private static List<int> TypeID = new List<int>()
        {
            200,201,202,203,204,205,206,207,208,209,210,211,212,213,214,215,216,217
        };

        private static List<string> TypeIDStr = new List<string>()
        {
            "ENUM","STRING","INT","BOOL","COLOR","MARGINS","FILENAME","SIZE","POSITION","RECT","FONT","INTLIST","HBITMAP","DISKSTREAM","STREAM","BITMAPREF","FLOAT","FLOATLIST"
        };

        private static List<int> NameID = new List<int>()
        {
            4001,4002,4003,4004,4005,4006,4007,4008,4009,4010,4011,4012,4013,4014,4015,1301,1801,1802,
            1803,1804,1805,1806,1807,1808,1809,1810,2401,2402,2403,2404,2405,2406,2407,2408,2409,2410,
            2411,2412,2413,2414,2415,2416,2417,2418,2419,2420,2421,2422,2423,2424,2425,2426,2427,2428,
            2429,2430,2431,2432,1001,2201,2202,2203,2204,2205,2206,2207,2208,2209,2210,2211,2212,2213,
            2214,2215,2216,2217,2218,2219,2220,5001,5003,5006,1601,1602,1603,1604,1605,1606,1607,1608,
            1609,1610,1611,1612,1613,1614,1615,1616,1617,1618,1619,1620,1621,1622,1623,1624,1625,1626,
            1627,1628,1629,1630,1631,2001,2002,2003,2004,2005,2006,2007,2008,2009,2010,3801,3802,3803,
            3804,3805,3806,3807,3808,3809,3810,3811,3812,3813,3814,3815,3816,3817,3818,3819,3820,3821,
            3822,3823,3824,3825,3826,3827,3601,3602,3603,3001,3002,3003,3004,3005,3006,3008,7001,1201,
            1202,1203,1204,1205,1206,1207,1208,1209,1210,3401,3402,3403,3404,3405,3406,3407,3408,3409,
            5002,5004,5005,8002
        };


        private static List<string> NameIDStr = new List<string>()
        {
            "BGTYPE:ENUM","BORDERTYPE:ENUM", "FILLTYPE:ENUM","SIZINGTYPE:ENUM","HALIGN:ENUM","CONTENTALIGNMENT:ENUM","VALIGN:ENUM","OFFSETTYPE:ENUM","ICONEFFECT:ENUM",
            "TEXTSHADOWTYPE:ENUM","IMAGELAYOUT:ENUM","GLYPHTYPE:ENUM","IMAGESELECTTYPE:ENUM","GLYPHFONTSIZINGTYPE:ENUM","TRUESIZESCALING:ENUM","MINCOLORDEPTH:INT",
            "FROMHUE1:INT","FROMHUE2:INT","FROMHUE3:INT","FROMHUE4:INT","FROMHUE5:INT","TOHUE1:INT","TOHUE2:INT","TOHUE3:INT","TOHUE4:INT","TOHUE5:INT","IMAGECOUNT:INT",
            "ALPHALEVEL:INT","BORDERSIZE:INT","ROUNDCORNERWIDTH:INT","ROUNDCORNERHEIGHT:INT","GARDIENTRATIO1:INT","GARDIENTRATIO2:INT","GARDIENTRATIO3:INT",
            "GARDIENTRATIO4:INT","GARDIENTRATIO5:INT","PROGRESSCHUNKSIZE:INT","PROGRESSSPACESIZE:INT","SATURATION:INT","TEXTBORDERSIZE:INT","ALPHATHERSHOLD:INT",
            "WIDTH:INT", "HEIGHT:INT", "GLYPHINDEX:INT", "TRUESIZESTRETCHMARK:INT", "MINDPI1:INT", "MINDPI2:INT", "MINDPI3:INT", "MINDPI4:INT", "MINDPI5:INT", "TEXTGLOWSIZE:INT",
            "FRAMESPERSECOND:INT", "PIXELSPERFRAME:INT", "ANIMATIONDELAY:INT", "GLOWINTENSITY:INT", "OPACITY:INT", "COLORIZATIONCOLOR:INT", "COLORIZATIONOPACITY:INT", "FLATMENUS:BOOL",
            "TRANSPARENT:BOOL", "AUTOSIZE:BOOL", "BORDERONLY:BOOL", "COMPOSITED:BOOL", "BGFILL:BOOL", "GLYPHTRANSPARENT:BOOL", "GLYPHONLY:BOOL", "ALWAYSHOWSIZINGBAR:BOOL",
            "MIRRORIMAGE:BOOL","UNIFORMSIZING:BOOL", "INTEGRALSIZING:BOOL", "SOURCEGROW:BOOL","SOURCESHRINK:BOOL","DRAWBORDERS:BOOL","NOETICHEDEFFECT:BOOL",
            "TEXTAPPLYOVERLAY:BOOL","TEXTGLOW:BOOL","TEXTITALIC:BOOL", "COMPOSITEDOPAQUE:BOOL","LOCALIZEDMIRRORIMAGE:BOOL", "USERPICTURE:BOOL", "BLENDCOLOR:BOOL",
            "ANIMATIONDURATION:BOOL", "SCROLLBAR:COLOR", "BACKGROUND:COLOR", "ACTIVECAPTION:COLOR", "INACTIVECAPTION:COLOR", "MENU:COLOR", "WINDOW:COLOR", "WINDOWFRAME:COLOR",
            "MENUTEXT:COLOR", "WINDOWTEXT:COLOR", "CAPTIONTEXT:COLOR", "ACTIVEBORDER:COLOR", "INACTIVEBORDER:COLOR", "APPWORKSPACE:COLOR", "HIGHLIGHT:COLOR", "HIGHLIGHTTEXT:COLOR",
            "BTNFACE:COLOR", "BTNSHADOW:COLOR", "GRAYTEXT:COLOR", "BTNTEXT:COLOR", "INACTIVECAPTIONTEXT:COLOR", "BTNHIGHLIGHT:COLOR", "DKSHADOW3D:COLOR", "LIGHT3D:COLOR", "INFOTEXT:COLOR",
            "INFOBK:COLOR", "BUTTONALTERNATEFACE:COLOR", "HOTTRACKNG:COLOR", "GARDIENTACTIVECAPTION:COLOR", "GARDIENTINACTIVECAPTION:COLOR", "MENUHIGHLIGHT:COLOR",
            "MENUBAR:COLOR", "FROMCOLOR1:COLOR", "FROMCOLOR2:COLOR","FROMCOLOR3:COLOR","FROMCOLOR4:COLOR","FROMCOLOR5:COLOR","TOCOLOR1:COLOR","TOCOLOR2:COLOR",
            "TOCOLOR3:COLOR","TOCOLOR4:COLOR","TOCOLOR5:COLOR","BORDERCOLOR:COLOR","FILLCOLOR:COLOR","TEXTCOLOR:COLOR","EDGELIGHTCOLOR:COLOR","EDGEHIGHLIGHTCOLOR:COLOR",
            "EDGESHADOWCOLOR:COLOR","EDGEDKSHADOWCOLOR:COLOR","EDGEFILLCOLOR:COLOR","TRANSPARENTCOLOR:COLOR","GARDIENTCOLOR1:COLOR","GARDIENTCOLOR2:COLOR","GARDIENTCOLOR3:COLOR",
            "GARDIENTCOLOR4:COLOR","GARDIENTCOLOR5:COLOR","SHADOWCOLOR:COLOR","GLOWCOLOR:COLOR","TEXTBORDERCOLOR:COLOR","TEXTSHADOWCOLOR:COLOR",
            "GLYPHTEXTCOLOR:COLOR","GLYPHTRANSPARENTCOLOR:COLOR","FILLCOLORHINT:COLOR","BORDERCOLORHINT:COLOR","ACCENTCOLORHINT:COLOR","TEXTCOLORHINT:COLOR","HEADING1TEXTCOLOR:COLOR",
            "HEADING2TEXTCOLOR:COLOR","BODYTEXTCOLOR:COLOR","SIZINGMARGINS:MARGINS","CONTENTMARGINS:MARGINS","CAPTIONMARGINS:MARGINS","IMAGEFILE:FILENAME","IMAGEFILE1:FILENAME","IMAGEFILE2:FILENAME",
            "IMAGEFILE3:FILENAME","IMAGEFILE4:FILENAME","IMAGEFILE5:FILENAME","GLYPHIMAGEFILE:FILENAME","SCALEDBACKGROUND:FILENAME",
            "SIZINGBORDERWIDTH:SIZE", "SCROLLBARWIDTH:SIZE", "SCROLLBARHEIGHT:SIZE", "CAPTIONBARWIDTH:SIZE", "CAPTIONBARHEIGHT:SIZE", "SMCAPTIONBARWIDTH:SIZE", "SMCAPTIONBARHEIGHT:SIZE",
            "MENUBARWIDTH:SIZE", "MENUBARHEIGHT:SIZE", "PADDEDBORDERWIDTH:SIZE", "OFFSET:POSITION", "TEXTSHADOWOFFSET:POSITION", "MINSIZE:POSITION", "MINSIZE1:POSITION", "MINSIZE2:POSITION",
            "MINSIZE3:POSITION", "MINSIZE4:POSITION", "MINSIZE5:POSITION", "NORMALSIZE:POSITION", "DEFAULTPANESIZE:RECT", "CUSTOMSPLITRECT:RECT", "ANIMATIONBUTTONRECT:RECT", "ATLASRECT:RECT"
        };
        #endregion

        //reset contents of variables in class
        public static void ResetVar()
        {
            // Every list is appended to by GenProperties, including the key table itself, so this
            // must run before each new scan. Otherwise the entries double and indices from an old
            // scan point at the wrong items.
            properties.Clear();
            propertyname.Clear();
            cid.Clear();
            pid.Clear();
            sid.Clear();
            property.Clear();
            currentclass.Clear();
            pvalue.Clear();
            positions.Clear();
            hexvals.Clear();
        }

        //generate properties and their values
        public static void GenProperties(byte[] vhex, List<string> classes, byte[] rhex)
        {
            //define properties
            for (int i = 0; i < TypeID.Count; i++)
            {
                for (int j = 0; j < NameID.Count; j++)
                {
                    // A name is paired with a type when its text contains ":" plus the type name,
                    // so the properties list is grouped by TypeID order rather than NameID order.
                    // A name ending in ":INTLIST" or ":FLOATLIST" would also match ":INT" or
                    // ":FLOAT" and get a second key with the shorter type.
                    if (NameIDStr[j].Contains(":" + TypeIDStr[i]))
                    {
                        byte[] bytetype = BitConverter.GetBytes(TypeID[i]);

                        byte[] bytename = BitConverter.GetBytes(NameID[j]);
                        // The 8-byte search key is the name id followed by the type id, each as a
                        // 4-byte little-endian int from BitConverter on x86. For example, BGTYPE
                        // (4001) with ENUM (200) gives A1 0F 00 00 C8 00 00 00.
                        byte[] combined = new byte[8];
                        Buffer.BlockCopy(bytename, 0, combined, 0, 4);
                        Buffer.BlockCopy(bytetype, 0, combined, 4, 4);
                        //adding all properties into "properties"
                        properties.Add(combined);
                        propertyname.Add(NameIDStr[j]);
                    }
                }
            }

            // Iterates over every key and rescans the whole of vhex for each one. The positions
            // list is refilled by each SearchPattern call, so the inner loop must finish before
            // the next search.
            foreach (byte[] b in properties)
            {
                //search position of property in hex
                SearchPattern(b, vhex);
                // GenProperties adds exactly one item to cid, pid, sid, currentclass and property
                // for each match. Each switch case below adds exactly one item to hexvals and
                // pvalue. All these lists share one index, which the list item's Tag later uses to
                // find the entry in hexvals and property.
                foreach (int p in positions)
                { 
                    //copy 40 bytes into a new array from given position
                    byte[] hex = new byte[40];
                    Buffer.BlockCopy(vhex, p, hex, 0, 40);
                    //take 2 bytes for class id
                    byte[] blkid = new byte[2];
                    // Entry layout read here: class id at offset 8 (2 bytes), part id at 12, state
                    // id at 16, and the value at 32 (at 20 for FILENAME). Only the low 2 bytes of
                    // the part and state fields are read.
                    Buffer.BlockCopy(hex, 8, blkid, 0, 2);
                    cid.Add(BitConverter.ToInt16(blkid, 0));
                    // The class id is used directly as an index into classes, so an id at or
                    // beyond classes.Count throws ArgumentOutOfRangeException.
                    currentclass.Add(classes[BitConverter.ToInt16(blkid, 0)]);
                    //take 4 bytes for part id
                    byte[] blpid = new byte[4];
                    Buffer.BlockCopy(hex, 12, blpid, 0, 4);
                    pid.Add(BitConverter.ToInt16(blpid, 0));
                    //take next 4 byte for state id
                    byte[] blsid = new byte[4];
                    Buffer.BlockCopy(hex, 16, blsid, 0, 4);
                    sid.Add(BitConverter.ToInt16(blsid, 0));

                    //all new properties must be declared here with their proper value types
                    property.Add(propertyname[properties.IndexOf(b)]);
                    // byte[] compares by reference, and b is the same instance that was stored, so
                    // IndexOf returns b's own slot in properties. That slot matches its slot in
                    // propertyname because both lists were filled together.
                    switch (propertyname[properties.IndexOf(b)])
                    {
                        case "IMAGEFILE:FILENAME":
                        case "IMAGEFILE1:FILENAME":
                        case "IMAGEFILE2:FILENAME":
                        case "IMAGEFILE3:FILENAME":
                        case "IMAGEFILE4:FILENAME":
                        case "IMAGEFILE5:FILENAME":
                        case "GLYPHIMAGEFILE:FILENAME":
                        case "SCALEDBACKGROUND:FILENAME":
                            //join new properties and their propective values together and add it to hexvals so that we can use the pair in future version
                            hexvals.Add(hex);
                            //what's left in the entry denotes the property value
                            byte[] file = new byte[4];
                            // FILENAME entries hold their value at offset 20, not 32. Only the low
                            // 2 bytes are shown, as a signed number.
                            Buffer.BlockCopy(hex, 20, file, 0, 4);
                            pvalue.Add(BitConverter.ToInt16(file, 0).ToString());
                            break;
                        case "MINCOLORDEPTH:INT":
                        case "FROMHUE1:INT":
                        case "FROMHUE2:INT":
                        case "FROMHUE3:INT":
                        case "FROMHUE4:INT":
                        case "FROMHUE5:INT":
                        case "TOHUE1:INT":
                        case "TOHUE2:INT":
                        case "TOHUE3:INT":
                        case "TOHUE4:INT":
                        case "TOHUE5:INT":
                        case "IMAGECOUNT:INT":
                        case "ALPHALEVEL:INT":
                        case "BORDERSIZE:INT":
                        case "ROUNDCORNERWIDTH:INT":
                        case "ROUNDCORNERHEIGHT:INT":
                        case "GARDIENTRATIO1:INT":
                        case "GARDIENTRATIO2:INT":
                        case "GARDIENTRATIO3:INT":
                        case "GARDIENTRATIO4:INT":
                        case "GARDIENTRATIO5:INT":
                        case "PROGRESSCHUNKSIZE:INT":
                        case "PROGRESSSPACESIZE:INT":
                        case "SATURATION:INT":
                        case "TEXTBORDERSIZE:INT":
                        case "ALPHATHERSHOLD:INT":
                        case "WIDTH:INT":
                        case "HEIGHT:INT":
                        case "GLYPHINDEX:INT":
                        case "TRUESIZESTRETCHMARK:INT":
                        case "MINDPI1:INT":
                        case "MINDPI2:INT":
                        case "MINDPI3:INT":
                        case "MINDPI4:INT":
                        case "MINDPI5:INT":
                        case "TEXTGLOWSIZE:INT":
                        case "FRAMESPERSECOND:INT":
                        case "PIXELSPERFRAME:INT":
                        case "ANIMATIONDELAY:INT":
                        case "GLOWINTENSITY:INT":
                        case "OPACITY:INT":
                        case "COLORIZATIONCOLOR:INT":
                        case "COLORIZATIONOPACITY:INT":
                            //join new properties and their propective values together and add it to hexvals so that we can use the pair in future version
                            hexvals.Add(hex);
                            //what's left in the entry denotes a value
                            //integer takes 4 bytes
                            byte[] pint = new byte[4];
                            // The whole 4-byte field is read as a signed number. For example,
                            // bytes 10 27 00 00 display as 10000.
                            Buffer.BlockCopy(hex, 32, pint, 0, 4);
                            pvalue.Add(BitConverter.ToInt32(pint, 0).ToString());
                            break;
                        case "SIZINGBORDERWIDTH:SIZE":
                        case "SCROLLBARWIDTH:SIZE":
                        case "SCROLLBARHEIGHT:SIZE":
                        case "CAPTIONBARWIDTH:SIZE":
                        case "CAPTIONBARHEIGHT:SIZE":
                        case "SMCAPTIONBARWIDTH:SIZE":
                        case "SMCAPTIONBARHEIGHT:SIZE":
                        case "MENUBARWIDTH:SIZE":
                        case "MENUBARHEIGHT:SIZE":
                        case "PADDEDBORDERWIDTH:SIZE":
                            //join new properties and their propective values together and add it to hexvals so that we can use the pair in future version
                            hexvals.Add(hex);
                            //what's left in the entry denotes a value
                            //size takes 4 bytes
                            byte[] psize = new byte[4];
                            Buffer.BlockCopy(hex, 32, psize, 0, 4);
                            pvalue.Add(BitConverter.ToInt16(psize, 0).ToString());
                            break;
                        case "FLATMENUS:BOOL":
                        case "TRANSPARENT:BOOL":
                        case "AUTOSIZE:BOOL":
                        case "BORDERONLY:BOOL":
                        case "COMPOSITED:BOOL":
                        case "BGFILL:BOOL":
                        case "GLYPHTRANSPARENT:BOOL":
                        case "GLYPHONLY:BOOL":
                        case "ALWAYSHOWSIZINGBAR:BOOL":
                        case "MIRRORIMAGE:BOOL":
                        case "UNIFORMSIZING:BOOL":
                        case "INTEGRALSIZING:BOOL":
                        case "SOURCEGROW:BOOL":
                        case "SOURCESHRINK:BOOL":
                        case "DRAWBORDERS:BOOL":
                        case "NOETICHEDEFFECT:BOOL":
                        case "TEXTAPPLYOVERLAY:BOOL":
                        case "TEXTGLOW:BOOL":
                        case "TEXTITALIC:BOOL":
                        case "COMPOSITEDOPAQUE:BOOL":
                        case "LOCALIZEDMIRRORIMAGE:BOOL":
                        case "USERPICTURE:BOOL":
                        case "BLENDCOLOR:BOOL":
                        case "ANIMATIONDURATION:BOOL":
                            //join new properties and their propective values together and add it to hexvals so that we can use the pair in future version
                            hexvals.Add(hex);
                            //what's left in the entry denotes a value
                            //boolean takes 1 byte
                            byte[] pbool = new byte[4];
                            // Only one byte is copied into a zeroed 4-byte buffer, so ToInt16
                            // yields 0..255. Any nonzero byte displays as TRUE.
                            Buffer.BlockCopy(hex, 32, pbool, 0, 1);

                            if (BitConverter.ToInt16(pbool, 0) == 0)
                                pvalue.Add("FALSE");
                            else
                                pvalue.Add("TRUE");
                            break;
                        case "SCROLLBAR:COLOR":
                        case "BACKGROUND:COLOR":
                        case "ACTIVECAPTION:COLOR":
                        case "INACTIVECAPTION:COLOR":
                        case "MENU:COLOR":
                        case "WINDOW:COLOR":
                        case "WINDOWFRAME:COLOR":
                        case "MENUTEXT:COLOR":
                        case "WINDOWTEXT:COLOR":
                        case "CAPTIONTEXT:COLOR":
                        case "ACTIVEBORDER:COLOR":
                        case "INACTIVEBORDER:COLOR":
                        case "APPWORKSPACE:COLOR":
                        case "HIGHLIGHT:COLOR":
                        case "HIGHLIGHTTEXT:COLOR":
                        case "BTNFACE:COLOR":
                        case "BTNSHADOW:COLOR":
                        case "GRAYTEXT:COLOR":
                        case "BTNTEXT:COLOR":
                        case "INACTIVECAPTIONTEXT:COLOR":
                        case "BTNHIGHLIGHT:COLOR":
                        case "DKSHADOW3D:COLOR":
                        case "LIGHT3D:COLOR":
                        case "INFOTEXT:COLOR":
                        case "INFOBK:COLOR":
                        case "BUTTONALTERNATEFACE:COLOR":
                        case "HOTTRACKNG:COLOR":
                        case "GARDIENTACTIVECAPTION:COLOR":
                        case "GARDIENTINACTIVECAPTION:COLOR":
                        case "MENUHIGHLIGHT:COLOR":
                        case "MENUBAR:COLOR":
                        case "FROMCOLOR1:COLOR":
                        case "FROMCOLOR2:COLOR":
                        case "FROMCOLOR3:COLOR":
                        case "FROMCOLOR4:COLOR":
                        case "FROMCOLOR5:COLOR":
                        case "TOCOLOR1:COLOR":
                        case "TOCOLOR2:COLOR":
                        case "TOCOLOR3:COLOR":
                        case "TOCOLOR4:COLOR":
                        case "TOCOLOR5:COLOR":
                        case "BORDERCOLOR:COLOR":
                        case "FILLCOLOR:COLOR":
                        case "TEXTCOLOR:COLOR":
                        case "EDGELIGHTCOLOR:COLOR":
                        case "EDGEHIGHLIGHTCOLOR:COLOR":
                        case "EDGESHADOWCOLOR:COLOR":
                        case "EDGEDKSHADOWCOLOR:COLOR":
                        case "EDGEFILLCOLOR:COLOR":
                        case "TRANSPARENTCOLOR:COLOR":
                        case "GARDIENTCOLOR1:COLOR":
                        case "GARDIENTCOLOR2:COLOR":
                        case "GARDIENTCOLOR3:COLOR":
                        case "GARDIENTCOLOR4:COLOR":
                        case "GARDIENTCOLOR5:COLOR":
                        case "SHADOWCOLOR:COLOR":
                        case "GLOWCOLOR:COLOR":
                        case "TEXTBORDERCOLOR:COLOR":
                        case "TEXTSHADOWCOLOR:COLOR":
                        case "GLYPHTEXTCOLOR:COLOR":
                        case "GLYPHTRANSPARENTCOLOR:COLOR":
                        case "FILLCOLORHINT:COLOR":
                        case "BORDERCOLORHINT:COLOR":
                        case "ACCENTCOLORHINT:COLOR":
                        case "TEXTCOLORHINT:COLOR":
                        case "HEADING1TEXTCOLOR:COLOR":
                        case "HEADING2TEXTCOLOR:COLOR":
                        case "BODYTEXTCOLOR:COLOR":
                            //join new properties and their propective values together and add it to hexvals so that we can use the pair in future version
                            hexvals.Add(hex);
                            //what's left in the entry denotes a value
                            //color takes 3 bytes
                            byte[] red = new byte[2];
                            Buffer.BlockCopy(hex, 32, red, 0, 1);
                            byte[] green = new byte[2];
                            Buffer.BlockCopy(hex, 33, green, 0, 1);
                            byte[] blue = new byte[2];
                            Buffer.BlockCopy(hex, 34, blue, 0, 1);
                            pvalue.Add(BitConverter.ToInt16(red, 0).ToString() + ", " + BitConverter.ToInt16(green, 0).ToString() + ", " + BitConverter.ToInt16(blue, 0).ToString());
                            break;
                        case "ATLASRECT:RECT":
                        case "DEFAULTPANESIZE:RECT":
                        case "CUSTOMSPLITRECT:RECT":
                        case "ANIMATIONBUTTONRECT:RECT":
                            //join new properties and their propective values together and add it to hexvals so that we can use the pair in future version
                            byte[] hexrect = new byte[48];
                            Buffer.BlockCopy(vhex, p, hexrect, 0, 48);
                            hexvals.Add(hexrect);
                            //what's left in the entry denotes a value
                            //rect takes 16 bytes: left, top, right and bottom
                            byte[] left = new byte[4];
                            Buffer.BlockCopy(hexrect, 32, left, 0, 4);
                            byte[] top = new byte[4];
                            Buffer.BlockCopy(hexrect, 36, top, 0, 4);
                            byte[] right = new byte[4];
                            Buffer.BlockCopy(hexrect, 40, right, 0, 4);
                            // This buffer is 3 bytes and ToInt16 reads only the first two, so the
                            // fourth number comes from offsets 44..45.
                            byte[] bottom = new byte[3];
                            Buffer.BlockCopy(hexrect, 44, bottom, 0, 3);
                            // The values are displayed in stored order: offsets 32, 36, 40, 44.
                            pvalue.Add(BitConverter.ToInt16(left, 0).ToString() + ", " + BitConverter.ToInt16(top, 0).ToString() + ", "
                                + BitConverter.ToInt16(right, 0).ToString() + ", "+ BitConverter.ToInt16(bottom, 0).ToString());

                            break;
                        case "SIZINGMARGINS:MARGINS":
                        case "CONTENTMARGINS:MARGINS":
                        case "CAPTIONMARGINS:MARGINS":
                            //join new properties and their propective values together and add it to hexvals so that we can use the pair in future version
                            byte[] hexmargin = new byte[48];
                            Buffer.BlockCopy(vhex, p, hexmargin, 0, 48);
                            hexvals.Add(hexmargin);
                            //what's left in the entry denotes a value
                            //margins take 16 bytes: left, right, top and bottom
                            byte[] mleft = new byte[4];
                            Buffer.BlockCopy(hexmargin, 32, mleft, 0, 4);
                            byte[] mright = new byte[4];
                            Buffer.BlockCopy(hexmargin, 36, mright, 0, 4);
                            byte[] mtop = new byte[4];
                            Buffer.BlockCopy(hexmargin, 40, mtop, 0, 4);
                            byte[] mbottom = new byte[4];
                            Buffer.BlockCopy(hexmargin, 44, mbottom, 0, 4);
                            pvalue.Add(BitConverter.ToInt16(mleft, 0).ToString() + ", " + BitConverter.ToInt16(mright, 0).ToString() + ", "
                                + BitConverter.ToInt16(mtop, 0).ToString() + ", " + BitConverter.ToInt16(mbottom, 0).ToString());
                            break;
                        case "BGTYPE:ENUM":
                            //join new properties and their propective values together and add it to hexvals so that we can use the pair in future version
                            hexvals.Add(hex);
                            //what's left in the entry denotes a value
                            //takes 1 byte
                            byte[] enumtype = new byte[4];
                            Buffer.BlockCopy(hex, 32, enumtype, 0, 1);
                            switch (BitConverter.ToInt16(enumtype, 0))
                            {
                                case 0:
                                    pvalue.Add("IMAGEFILE");
                                    break;
                                case 1:
                                    pvalue.Add("BORDERFILL");
                                    break;
                                case 2:
                                    pvalue.Add("NONE");
                                    break;
                                // An unknown number shows as an empty string, but the entry is
                                // still added to hexvals. This keeps the shared index aligned.
                                default:
                                    pvalue.Add("");
                                    break;
                            }
                            break;
                        case "BORDERTYPE:ENUM":
                            //join new properties and their propective values together and add it to hexvals so that we can use the pair in future version
                            hexvals.Add(hex);
                            //what's left in the entry denotes a value
                            //takes 1 byte
                            byte[] brdtype = new byte[4];
                            Buffer.BlockCopy(hex, 32, brdtype, 0, 1);
                            switch (BitConverter.ToInt16(brdtype, 0))
                            {
                                case 0:
                                    pvalue.Add("RECT");
                                    break;
                                case 1:
                                    pvalue.Add("ROUNDRECT");
                                    break;
                                case 2:
                                    pvalue.Add("ELLIPSE");
                                    break;
                                default:
                                    pvalue.Add("");
                                    break;
                            }
                            break;
                        case "FILLTYPE:ENUM":
                            //join new properties and their propective values together and add it to hexvals so that we can use the pair in future version
                            hexvals.Add(hex);
                            //what's left in the entry denotes a value
                            //takes 1 byte
                            byte[] filltype = new byte[4];
                            Buffer.BlockCopy(hex, 32, filltype, 0, 1);
                            switch (BitConverter.ToInt16(filltype, 0))
                            {
                                case 0:
                                    pvalue.Add("SOLID");
                                    break;
                                case 1:
                                    pvalue.Add("VERTGARDIENT");
                                    break;
                                case 2:
                                    pvalue.Add("HORZGARDIENT");
                                    break;
                                case 3:
                                    pvalue.Add("RADIALGARDIENT");
                                    break;
                                case 4:
                                    pvalue.Add("TILEIMAGE");
                                    break;
                                default:
                                    pvalue.Add("");
                                    break;
                            }
                            break;
                        case "SIZINGTYPE:ENUM":
                            //join new properties and their propective values together and add it to hexvals so that we can use the pair in future version
                            hexvals.Add(hex);
                            //what's left in the entry denotes a value
                            //takes 1 byte
                            byte[] sizingtype = new byte[4];
                            // This enum and the alignment enum read 2 bytes through a 4-byte copy,
                            // while the other enums read a single byte. So values above 255 fall
                            // to the empty default here.
                            Buffer.BlockCopy(hex, 32, sizingtype, 0, 4);
                            switch (BitConverter.ToInt16(sizingtype, 0))
                            {
                                case 0:
                                    pvalue.Add("TRUESIZE");
                                    break;
                                case 1:
                                    pvalue.Add("STRETCH");
                                    break;
                                case 2:
                                    pvalue.Add("TILE");
                                    break;
                                default:
                                    pvalue.Add("");
                                    break;
                            }
                            break;
                        case "CONTENTALIGNMENT:ENUM":
                        case "VALIGN:ENUM":
                        case "HALIGN:ENUM":
                            //join new properties and their propective values together and add it to hexvals so that we can use the pair in future version
                            hexvals.Add(hex);
                            //what's left in the entry denotes a value
                            //takes 1 byte
                            byte[] align = new byte[4];
                            Buffer.BlockCopy(hex, 32, align, 0, 4);
                            switch (BitConverter.ToInt16(align, 0))
                            {
                                case 0:
                                    pvalue.Add("LEFT");
                                    break;
                                case 1:
                                    pvalue.Add("CENTER");
                                    break;
                                case 2:
                                    pvalue.Add("RIGHT");
                                    break;
                                default:
                                    pvalue.Add("");
                                    break;
                            }
                            break;
                        case "OFFSETTYPE:ENUM":
                            //join new properties and their propective values together and add it to hexvals so that we can use the pair in future version
                            hexvals.Add(hex);
                            //what's left in the entry denotes a value
                            //takes 1 byte
                            byte[] offsettype = new byte[4];
                            Buffer.BlockCopy(hex, 32, offsettype, 0, 1);
                            switch (BitConverter.ToInt16(offsettype, 0))
                            {
                                case 0:
                                    pvalue.Add("TOPLEFT");
                                    break;
                                case 1:
                                    pvalue.Add("TOPRIGHT");
                                    break;
                                case 2:
                                    pvalue.Add("TOPMIDDLE");
                                    break;
                                case 3:
                                    pvalue.Add("BOTTOMLEFT");
                                    break;
                                case 4:
                                    pvalue.Add("BOTTOMRIGHT");
                                    break;
                                case 5:
                                    pvalue.Add("BOTTOMMIDDLE");
                                    break;
                                case 6:
                                    pvalue.Add("MIDDLELEFT");
                                    break;
                                case 7:
                                    pvalue.Add("MIDDLERIGHT");
                                    break;
                                case 8:
                                    pvalue.Add("LEFTOFCAPTION");
                                    break;
                                case 9:
                                    pvalue.Add("RIGHTOFCAPTION");
                                    break;
                                case 10:
                                    pvalue.Add("LEFTOFLASTBUTTON");
                                    break;
                                case 11:
                                    pvalue.Add("RIGHTOFLASTBUTTON");
                                    break;
                                case 12:
                                    pvalue.Add("ABOVELASTBUTTON");
                                    break;
                                case 13:
                                    pvalue.Add("BELOWLASTBUTTON");
                                    break;
                                default:
                                    pvalue.Add("");
                                    break;
                            }
                            break;
                        case "ICONEFFECT:ENUM":
                            //join new properties and their propective values together and add it to hexvals so that we can use the pair in future version
                            hexvals.Add(hex);
                            //what's left in the entry denotes a value
                            //takes 1 byte
                            byte[] iconeffect = new byte[4];
                            Buffer.BlockCopy(hex, 32, iconeffect, 0, 1);
                            switch (BitConverter.ToInt16(iconeffect, 0))
                            {
                                case 0:
                                    pvalue.Add("NONE");
                                    break;
                                case 1:
                                    pvalue.Add("GLOW");
                                    break;
                                case 2:
                                    pvalue.Add("SHADOW");
                                    break;
                                case 3:
                                    pvalue.Add("PULSE");
                                    break;
                                case 4:
                                    pvalue.Add("ALPHA");
                                    break;
                                default:
                                    pvalue.Add("");
                                    break;
                            }
                            break;
                        case "TEXTSHADOWTYPE:ENUM":
                            //join new properties and their propective values together and add it to hexvals so that we can use the pair in future version
                            hexvals.Add(hex);
                            //what's left in the entry denotes a value
                            //takes 1 byte
                            byte[] shadowtype = new byte[4];
                            Buffer.BlockCopy(hex, 32, shadowtype, 0, 1);
                            switch (BitConverter.ToInt16(shadowtype, 0))
                            {
                                case 0:
                                    pvalue.Add("NONE");
                                    break;
                                case 1:
                                    pvalue.Add("SINGLE");
                                    break;
                                case 2:
                                    pvalue.Add("CONTINUOUS");
                                    break;
                                default:
                                    pvalue.Add("");
                                    break;
                            }
                            break;
                        case "IMAGELAYOUT:ENUM":
                            //join new properties and their propective values together and add it to hexvals so that we can use the pair in future version
                            hexvals.Add(hex);
                            //what's left in the entry denotes a value
                            //takes 1 byte
                            byte[] imagelayout = new byte[4];
                            Buffer.BlockCopy(hex, 32, imagelayout, 0, 1);
                            switch (BitConverter.ToInt16(imagelayout, 0))
                            {
                                case 0:
                                    pvalue.Add("VERTICAL");
                                    break;
                                case 1:
                                    pvalue.Add("HORIZONTAL");
                                    break;
                                default:
                                    pvalue.Add("");
                                    break;
                            }
                            break;
                        case "GLYPHTYPE:ENUM":
                            //join new properties and their propective values together and add it to hexvals so that we can use the pair in future version
                            hexvals.Add(hex);
                            //what's left in the entry denotes a value
                            //takes 1 byte
                            byte[] glyphtype = new byte[4];
                            Buffer.BlockCopy(hex, 32, glyphtype, 0, 1);
                            switch (BitConverter.ToInt16(glyphtype, 0))
                            {
                                case 0:
                                    pvalue.Add("NONE");
                                    break;
                                case 1:
                                    pvalue.Add("IMAGEGLYPH");
                                    break;
                                case 2:
                                    pvalue.Add("FONTGLYPH");
                                    break;
                                default:
                                    pvalue.Add("");
                                    break;
                            }
                            break;
                        case "IMAGESELECTTYPE:ENUM":
                        case "GLYPHFONTSIZINGTYPE:ENUM":
                        case "TRUESIZESCALING:ENUM":
                            //join new properties and their propective values together and add it to hexvals so that we can use the pair in future version
                            hexvals.Add(hex);
                            //what's left in the entry denotes a value
                            //takes 1 byte
                            byte[] imageselect = new byte[4];
                            Buffer.BlockCopy(hex, 32, imageselect, 0, 1);
                            switch (BitConverter.ToInt16(imageselect, 0))
                            {
                                case 0:
                                    pvalue.Add("NONE");
                                    break;
                                case 1:
                                    pvalue.Add("SIZE");
                                    break;
                                case 2:
                                    pvalue.Add("DPI");
                                    break;
                                default:
                                    pvalue.Add("");
                                    break;
                            }
                            break;
                        case "OFFSET:POSITION":
                        case "TEXTSHADOWOFFSET:POSITION":
                        case "MINSIZE:POSITION":
                        case "MINSIZE1:POSITION":
                        case "MINSIZE2:POSITION":
                        case "MINSIZE3:POSITION":
                        case "MINSIZE4:POSITION":
                        case "MINSIZE5:POSITION":
                        case "NORMALSIZE:POSITION":
                            //join new properties and their propective values together and add it to hexvals so that we can use the pair in future version
                            hexvals.Add(hex);
                            //what's left in the entry denotes a value
                            //a position type takes 8 bytes, with the first 4 bytes denoting left, the latter 4 denotes top
                            byte[] pleft = new byte[4];
                            Buffer.BlockCopy(hex, 32, pleft, 0, 4);
                            byte[] ptop = new byte[4];
                            Buffer.BlockCopy(hex, 36, ptop, 0, 4);
                            pvalue.Add(BitConverter.ToInt16(pleft, 0).ToString() + ", " + BitConverter.ToInt16(ptop, 0).ToString());
                            break;
                    }
                }
            }
        }

        //generate a new property value hex = the value property should have an output = oldheaderhex = what the value should look like, whex = main resource hex
        public static void GenerateNewPropertyValue(ListViewItem item, byte[] whex, LabelEditEventArgs e)
        {
            //searching for the particular old value in property value list
            byte[] oldheaderhex = hexvals[Convert.ToInt16(item.Tag)];

            // Light blue marks an item as edited. Every rejected input path below cancels the
            // label edit and restores white.
            item.BackColor = System.Drawing.Color.LightBlue;
            #region String To Hex Conversion
            // Tag is used as the shared index into hexvals and property that GenProperties built,
            // so it must come from the same scan as the current lists.
            switch (property[Convert.ToInt16(item.Tag)])
            {
                case "IMAGEFILE:FILENAME":
                case "IMAGEFILE1:FILENAME":
                case "IMAGEFILE2:FILENAME":
                case "IMAGEFILE3:FILENAME":
                case "IMAGEFILE4:FILENAME":
                case "IMAGEFILE5:FILENAME":
                case "GLYPHIMAGEFILE:FILENAME":
                case "SCALEDBACKGROUND:FILENAME":
                    short val;
                    // TryParse checks the input against the same 2-byte range as Convert.ToInt16,
                    // which makes the stored value, so input outside -32768..32767 is rejected.
                    bool isNum = Int16.TryParse(e.Label, out val);
                    //convert to byte
                    if (isNum)
                    {
                        //convert to byte
                        byte[] tbyte = BitConverter.GetBytes((Convert.ToInt16(e.Label)));

                        // The replacement is 24 bytes: the first 20 old bytes, then 2 value bytes
                        // at 20, then 2 zero bytes. ReplacePropertyValue searches for the first 24
                        // old bytes, so the old value bytes are part of the match.
                        byte[] newheaderhex = new byte[24];
                        Buffer.BlockCopy(oldheaderhex, 0, newheaderhex, 0, 20);
                        //append it to original hex
                        Buffer.BlockCopy(tbyte, 0, newheaderhex, 20, tbyte.Length);

                        ReplacePropertyValue(oldheaderhex, newheaderhex, whex);
                    }
                    else
                    {
                        e.CancelEdit = true;
                        item.BackColor = System.Drawing.Color.White;
                        MessageBox.Show("Wrong value has been inserted. FILENAME type can only take number as value.");
                    }
                    break;
                case "MINCOLORDEPTH:INT":
                case "FROMHUE1:INT":
                case "FROMHUE2:INT":
                case "FROMHUE3:INT":
                case "FROMHUE4:INT":
                case "FROMHUE5:INT":
                case "TOHUE1:INT":
                case "TOHUE2:INT":
                case "TOHUE3:INT":
                case "TOHUE4:INT":
                case "TOHUE5:INT":
                case "IMAGECOUNT:INT":
                case "ALPHALEVEL:INT":
                case "BORDERSIZE:INT":
                case "ROUNDCORNERWIDTH:INT":
                case "ROUNDCORNERHEIGHT:INT":
                case "GARDIENTRATIO1:INT":
                case "GARDIENTRATIO2:INT":
                case "GARDIENTRATIO3:INT":
                case "GARDIENTRATIO4:INT":
                case "GARDIENTRATIO5:INT":
                case "PROGRESSCHUNKSIZE:INT":
                case "PROGRESSSPACESIZE:INT":
                case "SATURATION:INT":
                case "TEXTBORDERSIZE:INT":
                case "ALPHATHERSHOLD:INT":
                case "WIDTH:INT":
                case "HEIGHT:INT":
                case "GLYPHINDEX:INT":
                case "TRUESIZESTRETCHMARK:INT":
                case "MINDPI1:INT":
                case "MINDPI2:INT":
                case "MINDPI3:INT":
                case "MINDPI4:INT":
                case "MINDPI5:INT":
                case "TEXTGLOWSIZE:INT":
                case "FRAMESPERSECOND:INT":
                case "PIXELSPERFRAME:INT":
                case "ANIMATIONDELAY:INT":
                case "GLOWINTENSITY:INT":
                case "OPACITY:INT":
                case "COLORIZATIONCOLOR:INT":
                case "COLORIZATIONOPACITY:INT":
                    //convert string into int
                    int number;
                    bool isInt = Int32.TryParse(e.Label, out number);
                    if (isInt)
                    {
                        //convert to byte
                        byte[] tint = BitConverter.GetBytes((Convert.ToInt32(e.Label)));
                        // 36 bytes in total: 32 bytes of old key and ids, and 4 value bytes at 32.
                        // For example, 300 writes 2C 01 00 00.
                        byte[] newheaderhex = new byte[36];
                        Buffer.BlockCopy(oldheaderhex, 0, newheaderhex, 0, 32);
                        //append it to original hex
                        Buffer.BlockCopy(tint, 0, newheaderhex, 32, tint.Length);

                        ReplacePropertyValue(oldheaderhex, newheaderhex, whex);
                    }
                    else
                    {
                        e.CancelEdit = true;
                        item.BackColor = System.Drawing.Color.White;
                        MessageBox.Show("Wrong value has been inserted. INT type can only take number as value.");
                    }
                    break;
                case "SIZINGBORDERWIDTH:SIZE":
                case "SCROLLBARWIDTH:SIZE":
                case "SCROLLBARHEIGHT:SIZE":
                case "CAPTIONBARWIDTH:SIZE":
                case "CAPTIONBARHEIGHT:SIZE":
                case "SMCAPTIONBARWIDTH:SIZE":
                case "SMCAPTIONBARHEIGHT:SIZE":
                case "MENUBARWIDTH:SIZE":
                case "MENUBARHEIGHT:SIZE":
                case "PADDEDBORDERWIDTH:SIZE":
                    //convert string into int
                    bool isSize = Int16.TryParse(e.Label, out val);
                    if (isSize)
                    {
                        //convert to byte
                        byte[] tsize = BitConverter.GetBytes((Convert.ToInt32(e.Label)));
                        byte[] newheaderhex = new byte[36];
                        Buffer.BlockCopy(oldheaderhex, 0, newheaderhex, 0, 32);
                        //append it to original hex
                        Buffer.BlockCopy(tsize, 0, newheaderhex, 32, tsize.Length);

                        ReplacePropertyValue(oldheaderhex, newheaderhex, whex);
                    }
                    else
                    {
                        e.CancelEdit = true;
                        item.BackColor = System.Drawing.Color.White;
                        MessageBox.Show("Wrong value has been inserted. SIZE type can only take number as value.");
                    }
                    break;
                case "FLATMENUS:BOOL":
                case "TRANSPARENT:BOOL":
                case "AUTOSIZE:BOOL":
                case "BORDERONLY:BOOL":
                case "COMPOSITED:BOOL":
                case "BGFILL:BOOL":
                case "GLYPHTRANSPARENT:BOOL":
                case "GLYPHONLY:BOOL":
                case "ALWAYSHOWSIZINGBAR:BOOL":
                case "MIRRORIMAGE:BOOL":
                case "UNIFORMSIZING:BOOL":
                case "INTEGRALSIZING:BOOL":
                case "SOURCEGROW:BOOL":
                case "SOURCESHRINK:BOOL":
                case "DRAWBORDERS:BOOL":
                case "NOETICHEDEFFECT:BOOL":
                case "TEXTAPPLYOVERLAY:BOOL":
                case "TEXTGLOW:BOOL":
                case "TEXTITALIC:BOOL":
                case "COMPOSITEDOPAQUE:BOOL":
                case "LOCALIZEDMIRRORIMAGE:BOOL":
                case "USERPICTURE:BOOL":
                case "BLENDCOLOR:BOOL":
                case "ANIMATIONDURATION:BOOL":
                    // ToUpper makes the keyword case-insensitive, so "true" and "True" are both
                    // accepted. TRUE is written as 01 00 and FALSE as 00 00 at offset 32.
                    switch (e.Label.ToUpper())
                    {
                        case "TRUE":
                            byte[] tboolt = BitConverter.GetBytes((Convert.ToInt16(1)));
                            byte[] newbooltheaderhex = new byte[36];
                            Buffer.BlockCopy(oldheaderhex, 0, newbooltheaderhex, 0, 32);
                            //append it to original hex
                            Buffer.BlockCopy(tboolt, 0, newbooltheaderhex, 32, tboolt.Length);

                            ReplacePropertyValue(oldheaderhex, newbooltheaderhex, whex);
                            break;
                        case "FALSE":
                            byte[] tboolf = BitConverter.GetBytes((Convert.ToInt16(0)));
                            byte[] newboolfheaderhex = new byte[36];
                            Buffer.BlockCopy(oldheaderhex, 0, newboolfheaderhex, 0, 32);
                            //append it to original hex
                            Buffer.BlockCopy(tboolf, 0, newboolfheaderhex, 32, tboolf.Length);

                            ReplacePropertyValue(oldheaderhex, newboolfheaderhex, whex);
                            break;
                        default:
                            e.CancelEdit = true;
                            item.BackColor = System.Drawing.Color.White;
                            MessageBox.Show("Wrong value has been inserted. Possible Values for Property Type BOOL: TRUE or FALSE");
                            break;
                    }
                    break;
                case "SCROLLBAR:COLOR":
                case "BACKGROUND:COLOR":
                case "ACTIVECAPTION:COLOR":
                case "INACTIVECAPTION:COLOR":
                case "MENU:COLOR":
                case "WINDOW:COLOR":
                case "WINDOWFRAME:COLOR":
                case "MENUTEXT:COLOR":
                case "WINDOWTEXT:COLOR":
                case "CAPTIONTEXT:COLOR":
                case "ACTIVEBORDER:COLOR":
                case "INACTIVEBORDER:COLOR":
                case "APPWORKSPACE:COLOR":
                case "HIGHLIGHT:COLOR":
                case "HIGHLIGHTTEXT:COLOR":
                case "BTNFACE:COLOR":
                case "BTNSHADOW:COLOR":
                case "GRAYTEXT:COLOR":
                case "BTNTEXT:COLOR":
                case "INACTIVECAPTIONTEXT:COLOR":
                case "BTNHIGHLIGHT:COLOR":
                case "DKSHADOW3D:COLOR":
                case "LIGHT3D:COLOR":
                case "INFOTEXT:COLOR":
                case "INFOBK:COLOR":
                case "BUTTONALTERNATEFACE:COLOR":
                case "HOTTRACKNG:COLOR":
                case "GARDIENTACTIVECAPTION:COLOR":
                case "GARDIENTINACTIVECAPTION:COLOR":
                case "MENUHIGHLIGHT:COLOR":
                case "MENUBAR:COLOR":
                case "FROMCOLOR1:COLOR":
                case "FROMCOLOR2:COLOR":
                case "FROMCOLOR3:COLOR":
                case "FROMCOLOR4:COLOR":
                case "FROMCOLOR5:COLOR":
                case "TOCOLOR1:COLOR":
                case "TOCOLOR2:COLOR":
                case "TOCOLOR3:COLOR":
                case "TOCOLOR4:COLOR":
                case "TOCOLOR5:COLOR":
                case "BORDERCOLOR:COLOR":
                case "FILLCOLOR:COLOR":
                case "TEXTCOLOR:COLOR":
                case "EDGELIGHTCOLOR:COLOR":
                case "EDGEHIGHLIGHTCOLOR:COLOR":
                case "EDGESHADOWCOLOR:COLOR":
                case "EDGEDKSHADOWCOLOR:COLOR":
                case "EDGEFILLCOLOR:COLOR":
                case "TRANSPARENTCOLOR:COLOR":
                case "GARDIENTCOLOR1:COLOR":
                case "GARDIENTCOLOR2:COLOR":
                case "GARDIENTCOLOR3:COLOR":
                case "GARDIENTCOLOR4:COLOR":
                case "GARDIENTCOLOR5:COLOR":
                case "SHADOWCOLOR:COLOR":
                case "GLOWCOLOR:COLOR":
                case "TEXTBORDERCOLOR:COLOR":
                case "TEXTSHADOWCOLOR:COLOR":
                case "GLYPHTEXTCOLOR:COLOR":
                case "GLYPHTRANSPARENTCOLOR:COLOR":
                case "FILLCOLORHINT:COLOR":
                case "BORDERCOLORHINT:COLOR":
                case "ACCENTCOLORHINT:COLOR":
                case "TEXTCOLORHINT:COLOR":
                case "HEADING1TEXTCOLOR:COLOR":
                case "HEADING2TEXTCOLOR:COLOR":
                case "BODYTEXTCOLOR:COLOR":
                    // Input is comma-separated. Int16.TryParse and Convert.ToInt16 both allow
                    // leading and trailing spaces, so "10, 20, 30" is accepted. A trailing comma
                    // adds an empty fourth part, and the input is rejected.
                    string[] rgbstrs = e.Label.Split(new char[] { ',' });
                    if (rgbstrs.Count() == 3)
                    {
                        bool isRed = Int16.TryParse(rgbstrs[0], out val);
                        bool isGreen = Int16.TryParse(rgbstrs[1], out val);
                        bool isBlue = Int16.TryParse(rgbstrs[2], out val);

                        if (isRed != false && isGreen != false && isBlue != false)
                        {
                            int r = Convert.ToInt16(rgbstrs[0]);
                            int g = Convert.ToInt16(rgbstrs[1]);
                            int b = Convert.ToInt16(rgbstrs[2]);

                            //checking to make sure user inputs value between 0 - 255
                            if (r > 255 || r < 0 || g > 255 || g < 0 || b > 255 || b < 0)
                            {
                                MessageBox.Show("Wrong value has been inserted. Possible values for property type COLOR: 0-255, 0-255, 0-255");
                                e.CancelEdit = true;
                                item.BackColor = System.Drawing.Color.White;
                            }
                            else
                            {
                                //convert to byte
                                byte[] newheaderhex = new byte[40];
                                byte[] tred = BitConverter.GetBytes(Convert.ToInt16(r));
                                byte[] tgreen = BitConverter.GetBytes(Convert.ToInt16(g));
                                byte[] tblue = BitConverter.GetBytes(Convert.ToInt16(b));

                                Buffer.BlockCopy(oldheaderhex, 0, newheaderhex, 0, 32);
                                //append it to original hex
                                Buffer.BlockCopy(tred, 0, newheaderhex, 32, 1);
                                Buffer.BlockCopy(tgreen, 0, newheaderhex, 33, 1);
                                Buffer.BlockCopy(tblue, 0, newheaderhex, 34, 1);

                                ReplacePropertyValue(oldheaderhex, newheaderhex, whex);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Wrong value has been inserted. Possible values for property type COLOR: 0-255, 0-255, 0-255");
                            e.CancelEdit = true;
                            item.BackColor = System.Drawing.Color.White;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Wrong value has been inserted. Possible values for property tyte COLOR: 0-255, 0-255, 0-255");
                        e.CancelEdit = true;
                        item.BackColor = System.Drawing.Color.White;
                    }
                    break;
                case "ATLASRECT:RECT":
                case "DEFAULTPANESIZE:RECT":
                case "CUSTOMSPLITRECT:RECT":
                case "ANIMATIONBUTTONRECT:RECT":
                    string[] rectstrs = e.Label.Split(new char[] { ',' });
                    if (rectstrs.Count() == 4)
                    {
                        bool isLeft = Int16.TryParse(rectstrs[0], out val);
                        bool isRight = Int16.TryParse(rectstrs[1], out val);
                        bool isTop = Int16.TryParse(rectstrs[2], out val);
                        bool isBottom = Int16.TryParse(rectstrs[3], out val);

                        if (isLeft != false && isRight != false && isTop != false && isBottom != false)
                        {
                            // The four numbers are written in input order to offsets 32, 36, 40
                            // and 44, each as a 4-byte little-endian int. This matches the order
                            // in which GenProperties displays them.
                            int left = Convert.ToInt16(rectstrs[0]);
                            int top = Convert.ToInt16(rectstrs[1]);
                            int right = Convert.ToInt16(rectstrs[2]);
                            int bottom = Convert.ToInt16(rectstrs[3]);
                            //convert to byte
                            byte[] newheaderhex = new byte[48];
                            byte[] tleft = BitConverter.GetBytes(left);
                            byte[] ttop = BitConverter.GetBytes(top);
                            byte[] tright = BitConverter.GetBytes(right);
                            byte[] tbottom = BitConverter.GetBytes(bottom);

                            Buffer.BlockCopy(oldheaderhex, 0, newheaderhex, 0, 32);
                            //append it to original hex
                            Buffer.BlockCopy(tleft, 0, newheaderhex, 32, 4);
                            Buffer.BlockCopy(ttop, 0, newheaderhex, 36, 4);
                            Buffer.BlockCopy(tright, 0, newheaderhex, 40, 4);
                            Buffer.BlockCopy(tbottom, 0, newheaderhex, 44, 4);

                            ReplacePropertyValue(oldheaderhex, newheaderhex, whex);
                        }
                        else
                        {
                            MessageBox.Show("Wrong value has been inserted. Possible values for property tyte RECT: left, right, top, bottom");
                            e.CancelEdit = true;
                            item.BackColor = System.Drawing.Color.White;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Wrong value has been inserted. Possible values for property tyte RECT: left, right, top, bottom");
                        e.CancelEdit = true;
                        item.BackColor = System.Drawing.Color.White;
                    }
                    break;
                case "SIZINGMARGINS:MARGINS":
                case "CONTENTMARGINS:MARGINS":
                case "CAPTIONMARGINS:MARGINS":
                    string[] marginstrs = e.Label.Split(new char[] { ',' });
                    if (marginstrs.Count() == 4)
                    {
                        bool isLeft = Int16.TryParse(marginstrs[0], out val);
                        bool isRight = Int16.TryParse(marginstrs[1], out val);
                        bool isTop = Int16.TryParse(marginstrs[2], out val);
                        bool isBottom = Int16.TryParse(marginstrs[3], out val);

                        if (isLeft != false && isRight != false && isTop != false && isBottom != false)
                        {
                            int left = Convert.ToInt16(marginstrs[0]);
                            int top = Convert.ToInt16(marginstrs[1]);
                            int right = Convert.ToInt16(marginstrs[2]);
                            int bottom = Convert.ToInt16(marginstrs[3]);
                            //convert to byte
                            byte[] newheaderhex = new byte[48];
                            byte[] tleft = BitConverter.GetBytes(left);
                            byte[] ttop = BitConverter.GetBytes(top);
                            byte[] tright = BitConverter.GetBytes(right);
                            byte[] tbottom = BitConverter.GetBytes(bottom);

                            Buffer.BlockCopy(oldheaderhex, 0, newheaderhex, 0, 32);
                            //append it to original hex
                            Buffer.BlockCopy(tleft, 0, newheaderhex, 32, 4);
                            Buffer.BlockCopy(ttop, 0, newheaderhex, 36, 4);
                            Buffer.BlockCopy(tright, 0, newheaderhex, 40, 4);
                            Buffer.BlockCopy(tbottom, 0, newheaderhex, 44, 4);

                            ReplacePropertyValue(oldheaderhex, newheaderhex, whex);
                        }
                        else
                        {
                            MessageBox.Show("Wrong value has been inserted. Possible values for property tyte MARGINS: left, right, top, bottom");
                            e.CancelEdit = true;
                            item.BackColor = System.Drawing.Color.White;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Wrong value has been inserted. Possible values for property tyte MARGINS: left, right, top, bottom");
                        e.CancelEdit = true;
                        item.BackColor = System.Drawing.Color.White;
                    }
                    break;
                // Enum keywords map to the same numbers that GenProperties decodes. The number is
                // written as 2 bytes at offset 32, and bytes 34..39 are zero in the new entry.
                case "BGTYPE:ENUM":
                    switch (e.Label.ToUpper())
                    {
                        case "IMAGEFILE":
                            //convert to byte array
                            byte[] typeimage = BitConverter.GetBytes((Convert.ToInt16(0)));
                            //store value in a temp byte array
                            byte[] newtypeimageheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypeimageheaderhex, 0, 32);
                            Buffer.BlockCopy(typeimage, 0, newtypeimageheaderhex, 32, typeimage.Length);

                            ReplacePropertyValue(oldheaderhex, newtypeimageheaderhex, whex);
                            break;
                        case "BORDERFILL":
                            //convert to byte array
                            byte[] typeborder = BitConverter.GetBytes((Convert.ToInt16(1)));
                            //store value in a temp byte array
                            byte[] newtypeborderheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypeborderheaderhex, 0, 32);
                            Buffer.BlockCopy(typeborder, 0, newtypeborderheaderhex, 32, typeborder.Length);

                            ReplacePropertyValue(oldheaderhex, newtypeborderheaderhex, whex);
                            break;
                        case "NONE":
                            //convert to byte array
                            byte[] typenone = BitConverter.GetBytes((Convert.ToInt16(2)));
                            //store value in a temp byte array
                            byte[] newtypenoneheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypenoneheaderhex, 0, 32);
                            Buffer.BlockCopy(typenone, 0, newtypenoneheaderhex, 32, typenone.Length);

                            ReplacePropertyValue(oldheaderhex, newtypenoneheaderhex, whex);
                            break;
                        default:
                            e.CancelEdit = true;
                            item.BackColor = System.Drawing.Color.White;
                            MessageBox.Show("Wrong value has been inserted. Possible Values for Property Type BGTYPE:ENUM: IMAGEFILE, BORDERFILL or NONE");
                            break;
                    }
                    break;
                case "BORDERTYPE:ENUM":
                    switch (e.Label.ToUpper())
                    {
                        case "RECT":
                            //convert to byte array
                            byte[] typerect = BitConverter.GetBytes((Convert.ToInt16(0)));
                            //store value in a temp byte array
                            byte[] newtyperectheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtyperectheaderhex, 0, 32);
                            Buffer.BlockCopy(typerect, 0, newtyperectheaderhex, 32, typerect.Length);

                            ReplacePropertyValue(oldheaderhex, newtyperectheaderhex, whex);
                            break;
                        case "ROUNDRECT":
                            //convert to byte array
                            byte[] typeroundrect = BitConverter.GetBytes((Convert.ToInt16(1)));
                            //store value in a temp byte array
                            byte[] newtyperoundrectheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtyperoundrectheaderhex, 0, 32);
                            Buffer.BlockCopy(typeroundrect, 0, newtyperoundrectheaderhex, 32, typeroundrect.Length);

                            ReplacePropertyValue(oldheaderhex, newtyperoundrectheaderhex, whex);
                            break;
                        case "ELLIPSE":
                            //convert to byte array
                            byte[] typeellipse = BitConverter.GetBytes((Convert.ToInt16(2)));
                            //store value in a temp byte array
                            byte[] newtypeellipseheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypeellipseheaderhex, 0, 32);
                            Buffer.BlockCopy(typeellipse, 0, newtypeellipseheaderhex, 32, typeellipse.Length);

                            ReplacePropertyValue(oldheaderhex, newtypeellipseheaderhex, whex);
                            break;
                        default:
                            e.CancelEdit = true;
                            item.BackColor = System.Drawing.Color.White;
                            MessageBox.Show("Wrong value has been inserted. Possible Values for Property Type BORDERTYPE:ENUM: RECT, ROUNDRECT or ELLIPSE");
                            break;
                    }
                    break;
                case "FILLTYPE:ENUM":
                    switch (e.Label.ToUpper())
                    {
                        case "SOLID":
                            //convert to byte array
                            byte[] typesolid = BitConverter.GetBytes((Convert.ToInt16(0)));
                            //store value in a temp byte array
                            byte[] newtypesolidheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypesolidheaderhex, 0, 32);
                            Buffer.BlockCopy(typesolid, 0, newtypesolidheaderhex, 32, typesolid.Length);

                            ReplacePropertyValue(oldheaderhex, newtypesolidheaderhex, whex);
                            break;
                        case "VERTGARDIENT":
                            //convert to byte array
                            byte[] typevert = BitConverter.GetBytes((Convert.ToInt16(1)));
                            //store value in a temp byte array
                            byte[] newtypevertheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypevertheaderhex, 0, 32);
                            Buffer.BlockCopy(typevert, 0, newtypevertheaderhex, 32, typevert.Length);

                            ReplacePropertyValue(oldheaderhex, newtypevertheaderhex, whex);
                            break;
                        case "HORZGARDIENT":
                            //convert to byte array
                            byte[] typehorz = BitConverter.GetBytes((Convert.ToInt16(2)));
                            //store value in a temp byte array
                            byte[] newtypehorzheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypehorzheaderhex, 0, 32);
                            Buffer.BlockCopy(typehorz, 0, newtypehorzheaderhex, 32, typehorz.Length);

                            ReplacePropertyValue(oldheaderhex, newtypehorzheaderhex, whex);
                            break;
                        case "RADIALGARDIENT":
                            //convert to byte array
                            byte[] typeradial = BitConverter.GetBytes((Convert.ToInt16(3)));
                            //store value in a temp byte array
                            byte[] newtyperadialheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtyperadialheaderhex, 0, 32);
                            Buffer.BlockCopy(typeradial, 0, newtyperadialheaderhex, 32, typeradial.Length);

                            ReplacePropertyValue(oldheaderhex, newtyperadialheaderhex, whex);
                            break;
                        case "TILEIMAGE":
                            //convert to byte array
                            byte[] typetile = BitConverter.GetBytes((Convert.ToInt16(4)));
                            //store value in a temp byte array
                            byte[] newtypetileheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypetileheaderhex, 0, 32);
                            Buffer.BlockCopy(typetile, 0, newtypetileheaderhex, 32, typetile.Length);

                            ReplacePropertyValue(oldheaderhex, newtypetileheaderhex, whex);
                            break;
                        default:
                            e.CancelEdit = true;
                            item.BackColor = System.Drawing.Color.White;
                            MessageBox.Show("Wrong value has been inserted. Possible Values for Property Type FILLTYPE:ENUM: SOLID, VERTGARDIENT, HORZGARDIENT, RADIALGARDIENT or TILEIMAGE");
                            break;
                    }
                    break;
                case "SIZINGTYPE:ENUM":
                    switch (e.Label.ToUpper())
                    {
                        case "TRUESIZE":
                            //convert to byte array
                            byte[] typetrue = BitConverter.GetBytes((Convert.ToInt16(0)));
                            //store value in a temp byte array
                            byte[] newtypetrueheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypetrueheaderhex, 0, 32);
                            Buffer.BlockCopy(typetrue, 0, newtypetrueheaderhex, 32, typetrue.Length);

                            ReplacePropertyValue(oldheaderhex, newtypetrueheaderhex, whex);
                            break;
                        case "STRETCH":
                            //convert to byte array
                            byte[] typestretch = BitConverter.GetBytes((Convert.ToInt16(1)));
                            //store value in a temp byte array
                            byte[] newtypestretchheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypestretchheaderhex, 0, 32);
                            Buffer.BlockCopy(typestretch, 0, newtypestretchheaderhex, 32, typestretch.Length);

                            ReplacePropertyValue(oldheaderhex, newtypestretchheaderhex, whex);
                            break;
                        case "TILE":
                            //convert to byte array
                            byte[] typetile = BitConverter.GetBytes((Convert.ToInt16(2)));
                            //store value in a temp byte array
                            byte[] newtypetileheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypetileheaderhex, 0, 32);
                            Buffer.BlockCopy(typetile, 0, newtypetileheaderhex, 32, typetile.Length);

                            ReplacePropertyValue(oldheaderhex, newtypetileheaderhex, whex);
                            break;
                        default:
                            e.CancelEdit = true;
                            item.BackColor = System.Drawing.Color.White;
                            MessageBox.Show("Wrong value has been inserted. Possible Values for Property Type SIZINGTYPE:ENUM: TRUESIZE, STRETCH or TILE");
                            break;
                    }
                    break;
                case "CONTENTALIGNMENT:ENUM":
                case "VALIGN:ENUM":
                case "HALIGN:ENUM":
                    switch (e.Label.ToUpper())
                    {
                        case "LEFT":
                            //convert to byte array
                            byte[] typeleft = BitConverter.GetBytes((Convert.ToInt16(0)));
                            //store value in a temp byte array
                            byte[] newtypeleftheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypeleftheaderhex, 0, 32);
                            Buffer.BlockCopy(typeleft, 0, newtypeleftheaderhex, 32, typeleft.Length);

                            ReplacePropertyValue(oldheaderhex, newtypeleftheaderhex, whex);
                            break;
                        case "CENTER":
                            //convert to byte array
                            byte[] typecenter = BitConverter.GetBytes((Convert.ToInt16(1)));
                            //store value in a temp byte array
                            byte[] newtypecenterheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypecenterheaderhex, 0, 32);
                            Buffer.BlockCopy(typecenter, 0, newtypecenterheaderhex, 32, typecenter.Length);

                            ReplacePropertyValue(oldheaderhex, newtypecenterheaderhex, whex);
                            break;
                        case "RIGHT":
                            //convert to byte array
                            byte[] typeright = BitConverter.GetBytes((Convert.ToInt16(2)));
                            //store value in a temp byte array
                            byte[] newtyperightheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtyperightheaderhex, 0, 32);
                            Buffer.BlockCopy(typeright, 0, newtyperightheaderhex, 32, typeright.Length);

                            ReplacePropertyValue(oldheaderhex, newtyperightheaderhex, whex);
                            break;
                        default:
                            e.CancelEdit = true;
                            item.BackColor = System.Drawing.Color.White;
                            MessageBox.Show("Wrong value has been inserted. Possible Values for Property Type HALIGN:ENUM, VALIGN OR CONTENTALIGNMENT: LEFT, CENTER or RIGHT");
                            break;
                    }
                    break;
                case "OFFSETTYPE:ENUM":
                    switch (e.Label.ToUpper())
                    {
                        case "TOPLEFT":
                            //convert to byte array
                            byte[] typetopleft = BitConverter.GetBytes((Convert.ToInt16(0)));
                            //store value in a temp byte array
                            byte[] newtypetopleftheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypetopleftheaderhex, 0, 32);
                            Buffer.BlockCopy(typetopleft, 0, newtypetopleftheaderhex, 32, typetopleft.Length);

                            ReplacePropertyValue(oldheaderhex, newtypetopleftheaderhex, whex);
                            break;
                        case "TOPRIGHT":
                            //convert to byte array
                            byte[] typetopright = BitConverter.GetBytes((Convert.ToInt16(1)));
                            //store value in a temp byte array
                            byte[] newtypetoprightheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypetoprightheaderhex, 0, 32);
                            Buffer.BlockCopy(typetopright, 0, newtypetoprightheaderhex, 32, typetopright.Length);

                            ReplacePropertyValue(oldheaderhex, newtypetoprightheaderhex, whex);
                            break;
                        case "TOPMIDDLE":
                            //convert to byte array
                            byte[] typetopmiddle = BitConverter.GetBytes((Convert.ToInt16(2)));
                            //store value in a temp byte array
                            byte[] newtypetopmiddleheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypetopmiddleheaderhex, 0, 32);
                            Buffer.BlockCopy(typetopmiddle, 0, newtypetopmiddleheaderhex, 32, typetopmiddle.Length);

                            ReplacePropertyValue(oldheaderhex, newtypetopmiddleheaderhex, whex);
                            break;
                        case "BOTTOMLEFT":
                            //convert to byte array
                            byte[] typebottomleft = BitConverter.GetBytes((Convert.ToInt16(3)));
                            //store value in a temp byte array
                            byte[] newtypebottomleftheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypebottomleftheaderhex, 0, 32);
                            Buffer.BlockCopy(typebottomleft, 0, newtypebottomleftheaderhex, 32, typebottomleft.Length);

                            ReplacePropertyValue(oldheaderhex, newtypebottomleftheaderhex, whex);
                            break;
                        case "BOTTOMRIGHT":
                            //convert to byte array
                            byte[] typebottomright = BitConverter.GetBytes((Convert.ToInt16(4)));
                            //store value in a temp byte array
                            byte[] newtypebottomrightheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypebottomrightheaderhex, 0, 32);
                            Buffer.BlockCopy(typebottomright, 0, newtypebottomrightheaderhex, 32, typebottomright.Length);

                            ReplacePropertyValue(oldheaderhex, newtypebottomrightheaderhex, whex);
                            break;
                        case "BOTTOMMIDDLE":
                            //convert to byte array
                            byte[] typebottommiddle = BitConverter.GetBytes((Convert.ToInt16(5)));
                            //store value in a temp byte array
                            byte[] newtypebottommiddleheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypebottommiddleheaderhex, 0, 32);
                            Buffer.BlockCopy(typebottommiddle, 0, newtypebottommiddleheaderhex, 32, typebottommiddle.Length);

                            ReplacePropertyValue(oldheaderhex, newtypebottommiddleheaderhex, whex);
                            break;
                        case "MIDDLELEFT":
                            //convert to byte array
                            byte[] typemiddleleft = BitConverter.GetBytes((Convert.ToInt16(6)));
                            //store value in a temp byte array
                            byte[] newtypemiddleleftheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypemiddleleftheaderhex, 0, 32);
                            Buffer.BlockCopy(typemiddleleft, 0, newtypemiddleleftheaderhex, 32, typemiddleleft.Length);

                            ReplacePropertyValue(oldheaderhex, newtypemiddleleftheaderhex, whex);
                            break;
                        case "MIDDLERIGHT":
                            //convert to byte array
                            byte[] typemiddleright = BitConverter.GetBytes((Convert.ToInt16(7)));
                            //store value in a temp byte array
                            byte[] newtypemiddlerightheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypemiddlerightheaderhex, 0, 32);
                            Buffer.BlockCopy(typemiddleright, 0, newtypemiddlerightheaderhex, 32, typemiddleright.Length);

                            ReplacePropertyValue(oldheaderhex, newtypemiddlerightheaderhex, whex);
                            break;
                        case "LEFTOFCAPTION":
                            //convert to byte array
                            byte[] typeleftofcap = BitConverter.GetBytes((Convert.ToInt16(8)));
                            //store value in a temp byte array
                            byte[] newtypeleftofcapheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypeleftofcapheaderhex, 0, 32);
                            Buffer.BlockCopy(typeleftofcap, 0, newtypeleftofcapheaderhex, 32, typeleftofcap.Length);

                            ReplacePropertyValue(oldheaderhex, newtypeleftofcapheaderhex, whex);
                            break;
                        case "RIGHTOFCAPTION":
                            //convert to byte array
                            byte[] typerightofcap = BitConverter.GetBytes((Convert.ToInt16(9)));
                            //store value in a temp byte array
                            byte[] newtyperightofcapheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtyperightofcapheaderhex, 0, 32);
                            Buffer.BlockCopy(typerightofcap, 0, newtyperightofcapheaderhex, 32, typerightofcap.Length);

                            ReplacePropertyValue(oldheaderhex, newtyperightofcapheaderhex, whex);
                            break;
                        case "LEFTOFLASTBUTTON":
                            //convert to byte array
                            byte[] typeleftoflb = BitConverter.GetBytes((Convert.ToInt16(10)));
                            //store value in a temp byte array
                            byte[] newtypeleftoflbheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypeleftoflbheaderhex, 0, 32);
                            Buffer.BlockCopy(typeleftoflb, 0, newtypeleftoflbheaderhex, 32, typeleftoflb.Length);

                            ReplacePropertyValue(oldheaderhex, newtypeleftoflbheaderhex, whex);
                            break;
                        case "RIGHTOFLASTBUTTON":
                            //convert to byte array
                            byte[] typerightoflb = BitConverter.GetBytes((Convert.ToInt16(11)));
                            //store value in a temp byte array
                            byte[] newtyperightoflbheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtyperightoflbheaderhex, 0, 32);
                            Buffer.BlockCopy(typerightoflb, 0, newtyperightoflbheaderhex, 32, typerightoflb.Length);

                            ReplacePropertyValue(oldheaderhex, newtyperightoflbheaderhex, whex);
                            break;
                        case "ABOVELASTBUTTON":
                            //convert to byte array
                            byte[] typeaboveoflb = BitConverter.GetBytes((Convert.ToInt16(12)));
                            //store value in a temp byte array
                            byte[] newtypeaboveoflbheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypeaboveoflbheaderhex, 0, 32);
                            Buffer.BlockCopy(typeaboveoflb, 0, newtypeaboveoflbheaderhex, 32, typeaboveoflb.Length);

                            ReplacePropertyValue(oldheaderhex, newtypeaboveoflbheaderhex, whex);
                            break;
                        case "BELOWLASTBUTTON":
                            //convert to byte array
                            byte[] typebelowlb = BitConverter.GetBytes((Convert.ToInt16(13)));
                            //store value in a temp byte array
                            byte[] newtypebelowlbheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypebelowlbheaderhex, 0, 32);
                            Buffer.BlockCopy(typebelowlb, 0, newtypebelowlbheaderhex, 32, typebelowlb.Length);

                            ReplacePropertyValue(oldheaderhex, newtypebelowlbheaderhex, whex);
                            break;
                        default:
                            e.CancelEdit = true;
                            item.BackColor = System.Drawing.Color.White;
                            MessageBox.Show("Wrong value has been inserted. Possible Values for Property Type OFFSETTYPE:ENUM: TOPLEFT, TOPRIGHT, TOPMIDDLE, BOTTOMLEFT, BOTTOMRIGHT, BOTTOMMIDDLE, " +
                                "MIDDLELEFT, MIDDLERIGHT, LEFTOFCAPTION, RIGHTOFCAPTION, LEFTOFLASTBUTTON, RIGHTOFLASTBUTTON, ABOVELASTBUTTON or BELOWLASTBUTTON");
                            break;
                    }
                    break;
                case "ICONEFFECT:ENUM":
                    switch (e.Label.ToUpper())
                    {
                        case "NONE":
                            //convert to byte array
                            byte[] typenoneicon = BitConverter.GetBytes((Convert.ToInt16(0)));
                            //store value in a temp byte array
                            byte[] newtypenoneiconheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypenoneiconheaderhex, 0, 32);
                            Buffer.BlockCopy(typenoneicon, 0, newtypenoneiconheaderhex, 32, typenoneicon.Length);

                            ReplacePropertyValue(oldheaderhex, newtypenoneiconheaderhex, whex);
                            break;
                        case "GLOW":
                            //convert to byte array
                            byte[] typeglow = BitConverter.GetBytes((Convert.ToInt16(1)));
                            //store value in a temp byte array
                            byte[] newtypeglowheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypeglowheaderhex, 0, 32);
                            Buffer.BlockCopy(typeglow, 0, newtypeglowheaderhex, 32, typeglow.Length);

                            ReplacePropertyValue(oldheaderhex, newtypeglowheaderhex, whex);
                            break;
                        case "SHADOW":
                            //convert to byte array
                            byte[] typeshadow = BitConverter.GetBytes((Convert.ToInt16(2)));
                            //store value in a temp byte array
                            byte[] newtypeshadowheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypeshadowheaderhex, 0, 32);
                            Buffer.BlockCopy(typeshadow, 0, newtypeshadowheaderhex, 32, typeshadow.Length);

                            ReplacePropertyValue(oldheaderhex, newtypeshadowheaderhex, whex);
                            break;
                        case "PULSE":
                            //convert to byte array
                            byte[] typepulse = BitConverter.GetBytes((Convert.ToInt16(3)));
                            //store value in a temp byte array
                            byte[] newtypepulseheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypepulseheaderhex, 0, 32);
                            Buffer.BlockCopy(typepulse, 0, newtypepulseheaderhex, 32, typepulse.Length);

                            ReplacePropertyValue(oldheaderhex, newtypepulseheaderhex, whex);
                            break;
                        case "ALPHA":
                            //convert to byte array
                            byte[] typealpha = BitConverter.GetBytes((Convert.ToInt16(4)));
                            //store value in a temp byte array
                            byte[] newtypealphaheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypealphaheaderhex, 0, 32);
                            Buffer.BlockCopy(typealpha, 0, newtypealphaheaderhex, 32, typealpha.Length);

                            ReplacePropertyValue(oldheaderhex, newtypealphaheaderhex, whex);
                            break;
                        default:
                            e.CancelEdit = true;
                            item.BackColor = System.Drawing.Color.White;
                            MessageBox.Show("Wrong value has been inserted. Possible Values for Property Type ICONEFFECT:ENUM: NONE, GLOW, SHADOW, PULSE or ALPHA");
                            break;
                    }
                    break;
                case "TEXTSHADOWTYPE:ENUM":
                    switch (e.Label.ToUpper())
                    {
                        case "NONE":
                            //convert to byte array
                            byte[] typenoneshadow = BitConverter.GetBytes((Convert.ToInt16(0)));
                            //store value in a temp byte array
                            byte[] newtypenoneshadowheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypenoneshadowheaderhex, 0, 32);
                            Buffer.BlockCopy(typenoneshadow, 0, newtypenoneshadowheaderhex, 32, typenoneshadow.Length);

                            ReplacePropertyValue(oldheaderhex, newtypenoneshadowheaderhex, whex);
                            break;
                        case "SINGLE":
                            //convert to byte array
                            byte[] typesingle = BitConverter.GetBytes((Convert.ToInt16(1)));
                            //store value in a temp byte array
                            byte[] newtypesingleheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypesingleheaderhex, 0, 32);
                            Buffer.BlockCopy(typesingle, 0, newtypesingleheaderhex, 32, typesingle.Length);

                            ReplacePropertyValue(oldheaderhex, newtypesingleheaderhex, whex);
                            break;
                        case "CONTINUOUS":
                            //convert to byte array
                            byte[] typecont = BitConverter.GetBytes((Convert.ToInt16(2)));
                            //store value in a temp byte array
                            byte[] newtypecontheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypecontheaderhex, 0, 32);
                            Buffer.BlockCopy(typecont, 0, newtypecontheaderhex, 32, typecont.Length);

                            ReplacePropertyValue(oldheaderhex, newtypecontheaderhex, whex);
                            break;
                        default:
                            e.CancelEdit = true;
                            item.BackColor = System.Drawing.Color.White;
                            MessageBox.Show("Wrong value has been inserted. Possible Values for Property Type TEXTSHADOWTYPE:ENUM: NONE, SINGLE or CONTINUOUS");
                            break;
                    }
                    break;
                case "IMAGELAYOUT:ENUM":
                    switch (e.Label.ToUpper())
                    {
                        case "VERTICAL":
                            //convert to byte array
                            byte[] typevertical = BitConverter.GetBytes((Convert.ToInt16(0)));
                            //store value in a temp byte array
                            byte[] newtypeverticalheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypeverticalheaderhex, 0, 32);
                            Buffer.BlockCopy(typevertical, 0, newtypeverticalheaderhex, 32, typevertical.Length);

                            ReplacePropertyValue(oldheaderhex, newtypeverticalheaderhex, whex);
                            break;
                        case "HORIZONTAL":
                            //convert to byte array
                            byte[] typehori = BitConverter.GetBytes((Convert.ToInt16(1)));
                            //store value in a temp byte array
                            byte[] newtypehoriheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypehoriheaderhex, 0, 32);
                            Buffer.BlockCopy(typehori, 0, newtypehoriheaderhex, 32, typehori.Length);

                            ReplacePropertyValue(oldheaderhex, newtypehoriheaderhex, whex);
                            break;
                        default:
                            e.CancelEdit = true;
                            item.BackColor = System.Drawing.Color.White;
                            MessageBox.Show("Wrong value has been inserted. Possible Values for Property Type TEXTSHADOWTYPE:ENUM: VERTICAL or HORIZONTAL");
                            break;
                    }
                    break;
                case "GLYPHTYPE:ENUM":
                    switch (e.Label.ToUpper())
                    {
                        case "NONE":
                            //convert to byte array
                            byte[] typenoneglyph = BitConverter.GetBytes((Convert.ToInt16(0)));
                            //store value in a temp byte array
                            byte[] newtypenoneglyphheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypenoneglyphheaderhex, 0, 32);
                            Buffer.BlockCopy(typenoneglyph, 0, newtypenoneglyphheaderhex, 32, typenoneglyph.Length);

                            ReplacePropertyValue(oldheaderhex, newtypenoneglyphheaderhex, whex);
                            break;
                        case "IMAGEGLYPH":
                            //convert to byte array
                            byte[] typeimageglyph = BitConverter.GetBytes((Convert.ToInt16(1)));
                            //store value in a temp byte array
                            byte[] newtypeimageglyphheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypeimageglyphheaderhex, 0, 32);
                            Buffer.BlockCopy(typeimageglyph, 0, newtypeimageglyphheaderhex, 32, typeimageglyph.Length);

                            ReplacePropertyValue(oldheaderhex, newtypeimageglyphheaderhex, whex);
                            break;
                        case "FONTGLYPH":
                            //convert to byte array
                            byte[] typefontglyph = BitConverter.GetBytes((Convert.ToInt16(2)));
                            //store value in a temp byte array
                            byte[] newtypefontglyphheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypefontglyphheaderhex, 0, 32);
                            Buffer.BlockCopy(typefontglyph, 0, newtypefontglyphheaderhex, 32, typefontglyph.Length);

                            ReplacePropertyValue(oldheaderhex, newtypefontglyphheaderhex, whex);
                            break;
                        default:
                            e.CancelEdit = true;
                            item.BackColor = System.Drawing.Color.White;
                            MessageBox.Show("Wrong value has been inserted. Possible Values for Property Type TEXTSHADOWTYPE:ENUM: NONE, IMAGEGLYPH or FONTGLYPH");
                            break;
                    }
                    break;
                case "IMAGESELECTTYPE:ENUM":
                case "GLYPHFONTSIZINGTYPE:ENUM":
                case "TRUESIZESCALING:ENUM":
                    switch (e.Label.ToUpper())
                    {
                        case "NONE":
                            //convert to byte array
                            byte[] typenoneselect = BitConverter.GetBytes((Convert.ToInt16(0)));
                            //store value in a temp byte array
                            byte[] newtypenoneselectheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypenoneselectheaderhex, 0, 32);
                            Buffer.BlockCopy(typenoneselect, 0, newtypenoneselectheaderhex, 32, typenoneselect.Length);

                            ReplacePropertyValue(oldheaderhex, newtypenoneselectheaderhex, whex);
                            break;
                        case "SIZE":
                            //convert to byte array
                            byte[] typesize = BitConverter.GetBytes((Convert.ToInt16(1)));
                            //store value in a temp byte array
                            byte[] newtypesizeheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypesizeheaderhex, 0, 32);
                            Buffer.BlockCopy(typesize, 0, newtypesizeheaderhex, 32, typesize.Length);

                            ReplacePropertyValue(oldheaderhex, newtypesizeheaderhex, whex);
                            break;
                        case "DPI":
                            //convert to byte array
                            byte[] typedpi = BitConverter.GetBytes((Convert.ToInt16(2)));
                            //store value in a temp byte array
                            byte[] newtypedpiheaderhex = new byte[40];
                            //append it to original hex
                            Buffer.BlockCopy(oldheaderhex, 0, newtypedpiheaderhex, 0, 32);
                            Buffer.BlockCopy(typedpi, 0, newtypedpiheaderhex, 32, typedpi.Length);

                            ReplacePropertyValue(oldheaderhex, newtypedpiheaderhex, whex);
                            break;
                        default:
                            e.CancelEdit = true;
                            item.BackColor = System.Drawing.Color.White;
                            MessageBox.Show("Wrong value has been inserted. Possible Values for Property Type TEXTSHADOWTYPE:ENUM: NONE, SIZE or DPI");
                            break;
                    }
                    break;
                case "OFFSET:POSITION":
                case "TEXTSHADOWOFFSET:POSITION":
                case "MINSIZE:POSITION":
                case "MINSIZE1:POSITION":
                case "MINSIZE2:POSITION":
                case "MINSIZE3:POSITION":
                case "MINSIZE4:POSITION":
                case "MINSIZE5:POSITION":
                case "NORMALSIZE:POSITION":
                    // Two comma-separated numbers: x is written to offset 32 and y to 36, each as
                    // 4 bytes, after passing through Convert.ToInt16.
                    string[] posstrs = e.Label.Split(new char[] { ',' });
                    if (posstrs.Count() == 2)
                    {
                        bool isLeft = Int16.TryParse(posstrs[0], out val);
                        bool isTop = Int16.TryParse(posstrs[1], out val);
                        if (isLeft != false && isTop != false)
                        {
                            int left = Convert.ToInt16(posstrs[0]);
                            int top = Convert.ToInt16(posstrs[1]);
                            //convert to byte
                            byte[] newheaderhex = new byte[40];
                            byte[] pleft = BitConverter.GetBytes(left);
                            byte[] ptop = BitConverter.GetBytes(top);

                            Buffer.BlockCopy(oldheaderhex, 0, newheaderhex, 0, 32);
                            //append it to original hex
                            Buffer.BlockCopy(pleft, 0, newheaderhex, 32, 4);
                            Buffer.BlockCopy(ptop, 0, newheaderhex, 36, 4);

                            ReplacePropertyValue(oldheaderhex, newheaderhex, whex);
                        }
                        else
                        {
                            MessageBox.Show("Wrong value has been inserted. Possible values for property tyte POSITION: x, y");
                            e.CancelEdit = true;
                            item.BackColor = System.Drawing.Color.White;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Wrong value has been inserted. Possible values for property tyte POSITION: x, y");
                        e.CancelEdit = true;
                        item.BackColor = System.Drawing.Color.White;
                    }
                    break;
                // Types with no case here leave the bytes unchanged and do not cancel the label
                // edit.
                default:
                    return;
            }
            #endregion
        }

        //replacing the old property value with the new one
        private static void ReplacePropertyValue(byte[] oldval, byte[] newval, byte[] whex)
        {
            // The search pattern is the first newval.Length bytes of the old entry, so key, ids
            // and old value must all match. Every matching spot in whex is overwritten in place,
            // and its length never changes.
            byte[] b = new byte[newval.Length];
            Buffer.BlockCopy(oldval, 0, b, 0, newval.Length);
            SearchPattern(b, whex);
            // This reuses the shared positions list, which SearchPattern has just refilled. Each
            // occurrence is overwritten once.
            foreach (int p in positions)
            {
                //value starts at "p"
                Buffer.BlockCopy(newval, 0, whex, p, newval.Length);
            }
            // oldval is the row's entry in hexvals; it takes the new bytes, so that a later edit of
            // the same row finds them in whex.
            Buffer.BlockCopy(newval, 0, oldval, 0, newval.Length);
        }

        //find the indexes of old properties and values in the hexadecimal mode
        private static void SearchPattern(byte[] pattern, byte[] stream)
        {
            // positions is shared static state, and clearing it here means each search replaces
            // the results of the previous one. pattern must hold at least one byte, or pattern[0]
            // throws.
            positions.Clear();
            //a simple loop with a byte block copy is enough here
            //length of the search pattern
            int m = pattern.Length;
            //length of the hex stream
            int n = stream.Length;
            //first byte of the pattern
            byte first = pattern[0];
            // A start index is tried only while m bytes still remain. For example, with m = 8 and
            // n = 20, starts 0..12 are checked.
            for (int i = 0; i < n; i++)
            {
                //if the first byte matches what we are looking for - compare the bytes. If not, then skip this bit.
                //the second condition makes sure that trailing bytes are not compared if they exceed stream search bounds
                if (first == stream[i] && n - i >= m)
                {
                    //we need to extract the byte block to match & compare it using SequenceEqual
                    //and get all varying indexes
                    //so we need the byte block first
                    byte[] match = new byte[m];
                    Buffer.BlockCopy(stream, i, match, 0, m);
                    //if a match found then we should store the array index (includes the position where property value begins)
                    if (match.SequenceEqual(pattern))
                    {
                        // After a hit, the scan resumes past the match, so matches never overlap.
                        // For example, a match at 4 with m = 8 resumes at 12.
                        positions.Add(i);
                        //jump the byte pattern so that we don't run into searching same bytes again
                        i += m - 1;
                    }
                }
            }
        }
    }
}
