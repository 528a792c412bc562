/*
 * Checks how camera detection files are read. A test writes a one-line, comma-separated detection
 * into a temporary folder that the constructor sets as BRIVOTODataPath, and GetLastPlate picks the
 * file that belongs to the requested gate and direction. The constructor saves that global setting
 * and Dispose restores it, then deletes the folder, so each test starts with an empty folder of
 * its own. GetPlateFromImage is checked separately, on a snapshot the test draws itself.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace ElbeRel.Tests
{
    /// <summary>
    /// The camera server writes C&lt;n&gt;_last_detection.txt into the folder of the
    /// BRIVOTODataPath setting; the program reads the plate and the snapshot paths from it.
    /// </summary>
    public class PlateReaderTests : IDisposable
    {
        private readonly string _dir;
        private readonly string _oldPath;

        public PlateReaderTests()
        {
            // A GUID in the folder name keeps instances apart; xUnit builds a new instance for
            // each test.
            _dir = Path.Combine(Path.GetTempPath(), "brivoto-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            _oldPath = Properties.Settings.Default.BRIVOTODataPath;
            Properties.Settings.Default.BRIVOTODataPath = _dir;
        }

        public void Dispose()
        {
            Properties.Settings.Default.BRIVOTODataPath = _oldPath;
            // The recursive delete also removes any snapshot or detection files that the test
            // wrote.
            Directory.Delete(_dir, true);
        }

        private void WriteDetection(int camFile, string plate)
        {
            // The test below expects the plate from the second field, the time from the third, and
            // both snapshot paths from the last field.
            File.WriteAllText(Path.Combine(_dir, "C" + camFile + "_last_detection.txt"),
                "7," + plate + ",2026-12-13 10:15:00,95,10,20,110,60,D:\\svrSnapshots\\2026\\cam0001.jpg\r\n");
        }

        [Fact]
        public void ReadsThePlateOfTheGatesCameraAndRewritesTheSnapshotPaths()
        {
            // Gate 2 entry uses camera G2INCam (3), whose file is numbered from 0.
            WriteDetection(Properties.Settings.Default.G2INCam - 1, "WE12345");
            // A detection for gate 1's entry camera is written as well, so reading the wrong
            // camera's file would return a different plate.
            WriteDetection(Properties.Settings.Default.G1INCam - 1, "KR00001");

            var data = new VDRS_BRIVOTOData().GetLastPlate(2, VDRS_BRIVOTOData.ActionType.In);

            Assert.Equal("WE12345", data.Plate);
            Assert.Equal(new DateTime(2026, 12, 13, 10, 15, 0), data.Time);
            // The server's prefix before the year folder is replaced by the configured folder. The
            // plate snapshot path differs from the camera snapshot path only in the digit after
            // "cam", which is 0 for the camera and 4 for the plate.
            Assert.Equal(_dir + "\\2026\\cam0001.jpg", data.CamSnapshot);
            Assert.Equal(_dir + "\\2026\\cam4001.jpg", data.PlateSnapshot);
        }

        [Fact]
        public void ExitUsesTheExitCamera()
        {
            WriteDetection(Properties.Settings.Default.G1OUTCam - 1, "PO777");

            var data = new VDRS_BRIVOTOData().GetLastPlate(1, VDRS_BRIVOTOData.ActionType.Out);

            Assert.Equal("PO777", data.Plate);
        }

        [Fact]
        public void PlateImageIsCutFromTheSnapshotsPlateBox()
        {
            // A white snapshot with a red plate box from (50, 20) to (100, 60), as fields 4 to 7 give it.
            string file = Path.Combine(_dir, "cam0001.png");
            using (var snapshot = new Bitmap(200, 100))
            {
                using (var g = Graphics.FromImage(snapshot))
                {
                    g.Clear(Color.White);
                    g.FillRectangle(Brushes.Red, 50, 20, 50, 40);
                }
                snapshot.Save(file, ImageFormat.Png);
            }

            // Worked numbers: the box from (50, 20) to (100, 60) gives 100-50 = 50 by 60-20 = 40.
            // Crop pixel (5, 5) is snapshot pixel (55, 25), inside the red box, and the three
            // checked pixels sample near the top-left, the middle and the bottom-right.
            using (var plate = (Bitmap)new VDRS_BRIVOTOData().GetPlateFromImage(file, new[] { 50, 20, 100, 60 }))
            {
                Assert.Equal(new Size(50, 40), plate.Size);
                Assert.Equal(Color.Red.ToArgb(), plate.GetPixel(5, 5).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), plate.GetPixel(25, 20).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), plate.GetPixel(45, 35).ToArgb());
            }
        }

        [Fact]
        public void MissingFileGivesNoPlate()
        {
            // The constructor's folder is empty, so no detection file exists, and the test expects
            // null rather than an exception.
            Assert.Null(new VDRS_BRIVOTOData().GetLastPlate(1, VDRS_BRIVOTOData.ActionType.In));
        }
    }
}
