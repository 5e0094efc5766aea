/*
 * Loads fixture pictures through the real main window with the harness's LoadCard, then checks the
 * renamed files, the validation report and the thumbnails. Tests change Rule fields or settings
 * first; the harness restores both after each test.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace PhotoMarathon.Tests
{
    /// <summary>
    /// Card/1-4.jpg: one camera, EXIF dates 06-06-2026 11:00, 15:00, 19:00 and 20:00, inside the
    /// shipped rules and themes; 4.jpg has orientation 6. Card/5.jpg: another camera, unknown
    /// software, dates differing, DateTime on 07-06-2026.
    /// </summary>
    public class CardTests : Harness
    {
        /// <summary>
        /// Participant 7's report; the tests expect that participant's folder to be named 0007.
        /// </summary>
        private string Report()
        {
            return File.ReadAllText(Pictures + "0007/validation.txt");
        }

        [Fact]
        public void PicturesAreSortedByExifDateAndRenamed()
        {
            // The card's a to d hold fixtures 2, 1, 4, 3; sorting by EXIF date puts fixture i at
            // 007_00i, and equal bytes show the files were only renamed.
            LoadCard(Card(2, 1, 4, 3), "7").Dispose();
            for (int i = 1; i <= 4; i++)
                Assert.Equal(File.ReadAllBytes(Fixture(i)), File.ReadAllBytes(Pictures + "0007/007_00" + i + ".jpg"));
            Assert.Contains("The order of the pictures was changed", Report());
        }

        [Fact]
        public void ACardAlreadyInOrderIsNotReportedAsReordered()
        {
            LoadCard(Card(1, 2, 3, 4), "7").Dispose();
            Assert.DoesNotContain("The order of the pictures was changed", Report());
        }

        [Fact]
        public void RenamePatternTakesYearMonthAndKeepsUnknownCodes()
        {
            // Year and month come from the load time, not from EXIF; $Q is left as written, $P(2)
            // gives 07 and $S(1) gives 1, so the first file is x, then year and month, then
            // $Q07_1.jpg.
            WriteSettings(renameTo: "x$Y$M$Q$P(2)_$S(1)");
            // Without sorting the card order stands: a (fixture 2) becomes 1 and b (fixture 1)
            // becomes 2.
            Rule.sortByDateTime = false;
            LoadCard(Card(2, 1), "7").Dispose();
            string prefix = Pictures + "0007/x" + DateTime.Now.ToString("yyyyMM") + "$Q07_";
            Assert.Equal(File.ReadAllBytes(Fixture(2)), File.ReadAllBytes(prefix + "1.jpg"));
            Assert.Equal(File.ReadAllBytes(Fixture(1)), File.ReadAllBytes(prefix + "2.jpg"));
            Assert.DoesNotContain("The order of the pictures was changed", Report());
        }

        [Fact]
        public void ValidationReportNamesEachBrokenRule()
        {
            // Theme windows are read the same way under a culture with another calendar.
            UseCulture("th-TH");
            // A minimum above the maximum lets one card of 2 pictures break both limits, since 2 <
            // 3 and 2 > 1.
            Rule.minPictures = 3;
            Rule.maxPictures = 1;
            LoadCard(Card(1, 5), "7").Dispose();
            string report = Report();
            Assert.StartsWith("Validation of participant 7", report);
            Assert.Contains("Too few pictures: 2", report);
            Assert.Contains("Too many pictures: 2, the maximum is 1", report);
            Assert.Contains("007_002.jpg: unknown software 'Adobe Photoshop CS5'", report);
            Assert.Contains("007_002.jpg: the EXIF dates differ", report);
            // The expected date is formatted in the current th-TH culture, so the report must
            // format its dates the same way.
            Assert.Contains("007_002.jpg: taken " + new DateTime(2026, 6, 7, 9, 0, 0) + ", outside the start and end", report);
            Assert.Contains("The 2 pictures are not all from the same camera", report);
            Assert.Contains("007_002.jpg: taken " + new DateTime(2026, 6, 7, 9, 0, 0) + ", outside its theme's window", report);
            // Fixture 1 breaks no rule, so its file is never named in the report.
            Assert.DoesNotContain("007_001.jpg", report);
            Assert.Contains("Ended ", report);
        }

        [Fact]
        public void InactiveRulesAddNoLines()
        {
            Rule.WarningNumberOfPictures = Rule.SuspiciousSoftware = Rule.SuspiciousDates = false;
            Rule.DateRange = Rule.validateCamera = Rule.validateThemeBeforeAfter = false;
            Rule.minPictures = 3;
            LoadCard(Card(1, 5), "7").Dispose();
            // With the checks off, minPictures 3 adds no line either, leaving the report at 5
            // lines.
            Assert.Equal(5, File.ReadAllLines(Pictures + "0007/validation.txt").Length);
        }

        [Fact]
        public void ThumbnailsAreJpegsUprightWithTheirLongerSideThumbsize()
        {
            WriteSettings(thumbSize: "30");
            LoadCard(Card(1, 4), "7").Dispose();
            using (Image landscape = new Bitmap(Galleries + "0007/007_001.jpg"))
            using (Image turned = new Bitmap(Galleries + "0007/007_002.jpg"))
            {
                Assert.Equal(ImageFormat.Jpeg, landscape.RawFormat);
                // Fixture 1 is landscape, so its longer side becomes 30 and the other scales to
                // 20; fixture 4, stored the same way but with orientation 6, comes out as 20x30.
                Assert.Equal(new Size(30, 20), landscape.Size);
                Assert.Equal(new Size(20, 30), turned.Size);
            }

            // Without the rule the thumbnail keeps the stored orientation; without createThumbs
            // none is made.
            Rule.automaticRotation = false;
            LoadCard(Card(4), "8").Dispose();
            using (Image kept = new Bitmap(Galleries + "0008/008_001.jpg"))
                Assert.Equal(new Size(30, 20), kept.Size);
            Rule.createThumbs = false;
            LoadCard(Card(4), "9").Dispose();
            Assert.False(Directory.Exists(Galleries + "0009"));
        }
    }
}
