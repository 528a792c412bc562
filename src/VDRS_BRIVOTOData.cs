/*
 * Reads the last plate detection a BRIVOTO camera wrote to a text file and turns it into a
 * PlateData. GetLastPlate maps a gate and direction to a camera setting through GetCamForGate,
 * reads that camera's file with ReadDataFromFile, and rebuilds the snapshot paths with
 * GetCamSnapshot and GetPlateSnapshot, all rooted at DATA_PATH from the settings.
 * GetPlateFromImage crops a box out of an image file, and levenshtein gives the edit distance
 * between two strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using log4net;
using ElbeRel;
using ElbeRel.Properties;

namespace ElbeRel
{
    internal class VDRS_BRIVOTOData
    {
        #region Structs

        /// <summary>
        /// One detection: CamNo is the zero-based camera index used in the file name, and both
        /// snapshot fields hold file paths.
        /// </summary>
        public class PlateData
        {
            public short CamNo;
            public string Plate;
            public DateTime Time;
            public short[] PlateXY;
            public string CamSnapshot;
            public string PlateSnapshot;
        }

        #endregion
        
        /// <summary>
        /// Logger
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(VDRS_BRIVOTOData));

        /// <summary>
        /// Lokalizacja plików
        /// </summary>
        private readonly string DATA_PATH;

        #region Constructor
        /// <summary>
        /// When the BRIVOTODataPath setting is null or empty, DATA_PATH stays null.
        /// </summary>
        public VDRS_BRIVOTOData()
        {
            if(string.IsNullOrEmpty(Properties.Settings.Default.BRIVOTODataPath))
                return;

            DATA_PATH = Properties.Settings.Default.BRIVOTODataPath;
        }

        #endregion

        #region Public methods

        public enum ActionType { In = 1, Out = 2 };
        /// <summary>
        /// Pobiera ostatni plik odczytu
        /// </summary>
        /// <returns>struct</returns>
        public PlateData GetLastPlate(int _gateNo, ActionType inout)
        {
            var pData = new PlateData();
            var _gateCamNo = GetCamForGate(_gateNo, inout);

            // Settings number cameras from 1 and file names from 0: a setting of 2 gives CamNo 1
            // and the file C1_last_detection.txt.
            pData.CamNo = Convert.ToInt16(_gateCamNo-1);

            string[] plateRaw = ReadDataFromFile(pData.CamNo);
            // A null array means the file could not be read, so the caller gets null instead of an
            // empty PlateData.
            if (plateRaw != null)
            {
                // Field 1 is the plate text, field 2 the time and field 8 the camera snapshot
                // path; the plate snapshot path is derived from the rebuilt camera path.
                if (plateRaw[1] != null)
                    pData.Plate = plateRaw[1];
                if (plateRaw[2] != null)
                    pData.Time = DateTime.Parse(plateRaw[2]);
                if (plateRaw[8] != null)
                    pData.CamSnapshot = GetCamSnapshot(plateRaw[8]);
                pData.PlateSnapshot = GetPlateSnapshot(pData.CamSnapshot);

                return pData;
            }
            return null;
        }

        #endregion

        #region private methods
        /// <summary>
        /// Odczytuje plik z BRIVOTO
        /// </summary>
        /// <param name="CamNo">Kameta na bramie sprzętowej</param>
        /// <returns>Odczytany plik jako array string</returns>
        private string[] ReadDataFromFile( short CamNo )
        {
            var fileContent = String.Empty;
            try
            {
                // Only the first line counts. An empty file gives a null line, so Split throws;
                // that and any open error land in the catch, are logged and give null.
                TextReader tr = File.OpenText(DATA_PATH +"\\C"+CamNo+ "_last_detection.txt");
                fileContent = tr.ReadLine();
                tr.Close();
                return fileContent.Split(',');
            }
            catch (Exception e)
            {
                _logger.Error(e.Message);
                return null;
            }
        }

        /// <summary>
        /// Reads fields 4 to 7 as the four box values GetPlateFromImage takes (left, top, right,
        /// bottom); a null array gives four zeros.
        /// </summary>
        private int[] GetPlateCoordinates(string[] pData)
        {
            var pSize = new int[4];
            if (pData != null)
            {
                pSize[0] = Convert.ToInt32(pData[4]);
                pSize[1] = Convert.ToInt32(pData[5]);
                pSize[2] = Convert.ToInt32(pData[6]);
                pSize[3] = Convert.ToInt32(pData[7]);
            }
            return pSize;
        }

        /// <summary>
        /// Replaces the first path segment with DATA_PATH and drops a second segment named
        /// svrSnapshots: "X:\svrSnapshots\a\b.jpg" becomes DATA_PATH + "\a\b.jpg".
        /// </summary>
        private string GetCamSnapshot(string fPath)
        {
            List<string> path = fPath.Split('\\').ToList();
            path[0] = DATA_PATH;
            if (path[1] == "svrSnapshots")
            {
                path.RemoveAt(1);

            }
            return string.Join("\\", path.ToArray());
            
        }

        /// <summary>
        /// Sets the eighth character from the end to '4': for a path ending "_0001.jpg" the last
        /// eight characters are "0001.jpg", so it becomes "_4001.jpg".
        /// </summary>
        private string GetPlateSnapshot(string camSnapshot)
        {
            char[] characters = camSnapshot.ToCharArray();
            characters[characters.Count() - 8] = '4';
           return new string(characters);
        }

        public Image GetPlateFromImage(string ImgPath, int[] XY)
        {
            Image srcImage;
            // The bitmap takes the box size: XY = {100, 50, 300, 110} gives 200 x 60 pixels copied
            // from (100, 50) of the source. If the file is missing, the blank bitmap is returned.
            Bitmap croppedImage = new Bitmap(XY[2] - XY[0], XY[3] - XY[1]);

            if (File.Exists(ImgPath))
            {
                using (srcImage = Image.FromFile(ImgPath))
                using (Graphics g = Graphics.FromImage(croppedImage))
                {
                    // The plate box (XY[0], XY[1]) - (XY[2], XY[3]) of the snapshot is copied as it is.
                    g.DrawImage(srcImage, new Rectangle(0, 0, croppedImage.Width, croppedImage.Height), new Rectangle(XY[0], XY[1], croppedImage.Width, croppedImage.Height), GraphicsUnit.Pixel);
                }
            }

            return croppedImage;
        }

        /// <summary>
        /// Any gate number other than 1 uses the gate 2 settings; a value outside ActionType gives
        /// 0, which GetLastPlate turns into camera index -1.
        /// </summary>
        public int GetCamForGate(int gateNo, ActionType inout)
        {
            switch (inout)
            {
                
                case ActionType.In:
                    if (gateNo == 1)
                        return Properties.Settings.Default.G1INCam;
                    else
                        return Properties.Settings.Default.G2INCam;

                case ActionType.Out:
                    if (gateNo == 1)
                        return Properties.Settings.Default.G1OUTCam;
                    else
                        return Properties.Settings.Default.G2OUTCam;
                    
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Dynamic-programming edit distance: d[i, j] is the fewest single-character inserts,
        /// removes or replacements turning the first i characters of s into the first j of t.
        /// "WA123" against "WA128" gives 1, "ab" against "ba" gives 2.
        /// </summary>
        private static int levenshtein(string s, string t)
        {
            int i, j;

            int n = s.Length;      //length of s
            int m = t.Length;     //length of t

            int cost;                     //cost

            int[,] d = new int[n + 1, m + 1];// matrix

            for (i = 0; i <= n; i++) d[i, 0] = i;

            for (j = 1; j <= m; j++) d[0, j] = j;

            for (i = 1; i <= n; i++)
            {
                for (j = 1; j <= m; j++)
                {
                    if (s[i - 1] == t[j - 1]) cost = 0;
                    else cost = 1;

                    d[i, j] = Math.Min(
                              d[i - 1, j] + 1,        //remove
                              Math.Min(d[i, j - 1] + 1,  //insert
                              d[i - 1, j - 1] + cost)); //replace
                }
            }

            return d[n, m];
        }
        #endregion
    }
}
