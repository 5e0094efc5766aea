/*
 * Writes a validation report, validation.txt in the participant's folder, for one participant's
 * loaded pictures. All the work happens in the constructor: it writes a header, runs each check
 * enabled by the static Rule settings, writes a footer and closes the file. Each check appends one
 * translated line per finding, using the translation as a format string filled with file names,
 * counts or dates.
 */
using System;
using System.IO;

namespace PhotoMarathon
{
	class Validation
	{
		Participant pLink;
		TextWriter validationFile;

		public Validation(Participant pLink)
		{
			this.pLink = pLink;
			// StreamWriter replaces any existing report at this path.
			validationFile = new StreamWriter(pLink.ParticipantPath + "validation.txt");
			validationFile.WriteLine(Shared.Translate("Validation.ParticipantNumber"), pLink.participantNumber);
			validationFile.WriteLine(Shared.Translate("Validation.Started"), DateTime.Now, pLink.actualDateTime);
			validationFile.WriteLine(new String('-', 120));

			try
			{
				ValidatePictures();

				validationFile.WriteLine(new String('-', 120));
				validationFile.WriteLine(Shared.Translate("Validation.Ended"), DateTime.Now);
			}
			finally
			{
				// Closed also when a check fails, so what was written is kept.
				validationFile.Close();
			}
		}

		private void ValidatePictures()
		{
			// ListOrderChanged is set by the participant when sorting changed the card's order.
			if (pLink.ListOrderChanged && Rule.sortByDateTime)
			{
				validationFile.WriteLine(new String('*', 120));
				validationFile.WriteLine(Shared.Translate("Validation.OrderChanged"));
				validationFile.WriteLine(new String('*', 120));
			}
			// Both count checks write only when WarningNumberOfPictures is on and the count is
			// outside the bound.
			if (pLink.ParticipantPictures.Count < Rule.minPictures && Rule.WarningNumberOfPictures)
				validationFile.WriteLine(Shared.Translate("Validation.MinPictures"), pLink.ParticipantPictures.Count);

			if (pLink.ParticipantPictures.Count > Rule.maxPictures && Rule.WarningNumberOfPictures)
				validationFile.WriteLine(Shared.Translate("Validation.MaxPictures"), pLink.ParticipantPictures.Count, Rule.maxPictures);

			if (Rule.SuspiciousSoftware)
				ValidateSoftware();

			if (Rule.SuspiciousDates)
				ValidateDates();

			if (Rule.DateRange)
				ValidateDateRange();

			if (Rule.validateCamera && !ValidateCameraModel())
				validationFile.WriteLine(Shared.Translate("Validation.Camera"), pLink.ParticipantPictures.Count);

			if (Rule.validateThemeBeforeAfter)
				ValidateEachPicture();
		}
		private void ValidateSoftware()
		{
			// Trimmed Software values not in this list, which includes an empty value, are
			// reported together with the value found.
			string[] knowSoftware = { "COOLPIX S3000V1.1", "v1.00", "Ver.1.0", "Ver 1.00", "Ver.1.00", "Ver.1.01", "Ver.1.02", "Ver.1.03", "Ver.1.10", "Version 1.0", "Version 1.1", "DSLR-A380 v1.00", "K-r Ver 1.00", "" };

			foreach (Picture picture in pLink.ParticipantPictures)
			{
				if (Array.IndexOf(knowSoftware, picture.PictureExif.Software.Trim()) == -1)
					validationFile.WriteLine(Shared.Translate("Validation.Software"), picture.NewFileName, picture.PictureExif.Software);
			}
		}
		private void ValidateDates()
		{
			foreach (Picture picture in pLink.ParticipantPictures)
			{
				// A picture passes only when DateTime, DateTimeDigitized and DateTimeOriginal are
				// all equal.
				if (!((picture.PictureExif.DateTime == picture.PictureExif.DateTimeDigitized)
					&& (picture.PictureExif.DateTime == picture.PictureExif.DateTimeOriginal)
					&& (picture.PictureExif.DateTimeOriginal == picture.PictureExif.DateTimeDigitized)))
					validationFile.WriteLine(Shared.Translate("Validation.DateDifference"), picture.NewFileName);
			}
		}
		private void ValidateDateRange()
		{
			foreach (Picture picture in pLink.ParticipantPictures)
			{
				// Both ends of the range are inclusive.
				if (!((picture.PictureExif.DateTime >= Rule.startDateTime) && (picture.PictureExif.DateTime <= Rule.endDateTime)))
					validationFile.WriteLine(Shared.Translate("Validation.DateRange"), picture.NewFileName, picture.PictureExif.DateTime);
			}
		}
		private bool ValidateCameraModel()
		{
			// Needs at least one picture, since the first one is the reference; any picture whose
			// Make or Model differs from it fails the whole check.
			Picture samplePicture = (Picture)pLink.ParticipantPictures[0];

			foreach (Picture picture in pLink.ParticipantPictures)
			{
				if (!((samplePicture.PictureExif.Model == picture.PictureExif.Model) && samplePicture.PictureExif.Make == picture.PictureExif.Make))
					return false;
			}

			return true;
		}
		private void ValidateEachPicture()
		{
			int counter = 0;
			// Pictures are matched to themes by position, in the order of the participant's list
			// and of the theme value list: the first picture to the first theme, and so on. With
			// three themes and five pictures, the fourth and fifth pictures are not checked;
			// counter still advances for every picture.
			var themes = Shared.Themes.GetValueList();

			foreach (Picture picture in pLink.ParticipantPictures)
			{
				if (themes.Count > counter)
				{
					if (!(picture.PictureExif.DateTime >= ((Shared.ThemeStruct)themes[counter]).ThemeAfter &&
						picture.PictureExif.DateTime <= ((Shared.ThemeStruct)themes[counter]).ThemeBefore))
					{
						validationFile.WriteLine(
							Shared.Translate("Validation.ThemeDateRange"),
							picture.NewFileName,
							picture.PictureExif.DateTime,
							((Shared.ThemeStruct)themes[counter]).ThemeAfter,
							((Shared.ThemeStruct)themes[counter]).ThemeBefore);
					}
				}
				counter++;
			}
		}
	}
}
